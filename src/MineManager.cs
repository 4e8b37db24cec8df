/*
 * Runs a timed mine. Once CountDown whole seconds have passed since Awake, it shows Fire, throws
 * nearby tagged objects and broadcasts showGameOver false. A Player who stays in its trigger for
 * TimeForDismantle seconds fills the UIGameIn slider and broadcasts showGameOver true instead.
 * Either outcome deactivates the object, which ends both the countdown and the trigger callbacks.
 */
using UnityEngine;

public class MineManager : MonoBehaviour
{
	
	private float CountDownStartTime;
	
	public  int     CountDown;
	
	private int      CountDownTime;
	
	public  float   TimeForDismantle;  
	
	private float TheSliderValue ;      
	
	private float PeopleStartTime ;
	
	private float PeopleStayTime ;
	
	public GameObject Fire ;
	
	public static MineManager _instance ;
	
	// Use this for initialization
	void Awake ()
	{
		_instance = this;
		CountDownStartTime = Time.time ;
	}
	
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The elapsed time is cut to whole seconds, so with CountDown 30 the mine goes off on the
		// first frame at or past 30.0 seconds.
		CountDownTime =(int)(Time.time - CountDownStartTime);
		if (CountDownTime >= CountDown)
		{
			Fire.SetActive (true);
			MineBomb ();
			Messenger<bool>.Broadcast("showGameOver",false);
			// Deactivating stops Update, so the blast and the broadcast happen once.
			gameObject.SetActive (false);
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			// The slider empties and the start time resets on each entry, so an interrupted hold
			// starts over from zero.
			UIGameIn.instance.MineDesmantle.GetComponent<UISlider> ().value = 0f ;
			UIGameIn.instance.MineDesmantle.SetActive (true);
		    PeopleStartTime = Time.time ; 
		}
	}
	
	void OnTriggerStay (Collider other)
	{
		if (other.tag == "Player")
		{
			 PeopleStayTime = Time.time - PeopleStartTime ;
		     // This is the fraction of the hold time: with TimeForDismantle 4 and 2 seconds
		     // inside, the slider reads 0.5.
		     TheSliderValue = PeopleStayTime / TimeForDismantle ;
		     UIGameIn.instance.MineDesmantle.GetComponent<UISlider> ().value = TheSliderValue ;
			
		     if (TheSliderValue >= 1f)
			{
				Messenger<bool>.Broadcast("showGameOver",true);
				gameObject.SetActive (false);
				UIGameIn.instance.MineDesmantle.SetActive (false);
			}
		}
	}
	
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "Player")
		{
			UIGameIn.instance.MineDesmantle.GetComponent<UISlider> ().value = 0f ;
			UIGameIn.instance.MineDesmantle.SetActive (false);
		}
	}
	
	void MineBomb ()
	{
		GameObject[] gos = GameObject.FindGameObjectsWithTag ("Gangsters");
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		
		for (int i = 0; i< gos.Length; i++)
		{
			GameObject gangster=gos[i];
			float dist = Vector3.Distance(gangster.transform.position,transform.position);
			if(dist <= 5.0f)
			{
				// The up component is replaced by the larger horizontal component, so an offset of
				// (3,0,4) gives (0.6,0.8,0.8) and the push also lifts the target.
				Vector3 dir=Vector3.Normalize(gangster.transform.position - transform.position);
				if(Mathf.Abs(dir.z)>Mathf.Abs(dir.x))
				{
					dir.y=Mathf.Abs (dir.z);
				}
				else
				{
					dir.y=Mathf.Abs(dir.x);
				}
				gangster.SendMessage("ApplyDamage",false);	
				Rigidbody rbc = gangster.AddComponent ("Rigidbody")as Rigidbody;
				rbc.mass =10;
				// The force falls linearly with distance: 5000 times dir at the centre, 4000 at
				// distance 2 and 2500 at the 5-unit edge.
				gangster.rigidbody.AddForce(dir*5000*(10.0f-dist)*0.1f);
			}
		}
		
		float pdist = Vector3.Distance(player.transform.position,transform.position);
		if(pdist <=5.0f)
		{
			Vector3 dir=Vector3.Normalize(player.transform.position - transform.position);
			if(Mathf.Abs(dir.z)>Mathf.Abs(dir.x))
			{
				dir.y=Mathf.Abs(dir.z);
			}
			else
			{
				dir.y=Mathf.Abs(dir.x);
			}
			
			Player.CurLifeValue = 0 ;
			Rigidbody rb = player.AddComponent ("Rigidbody") as Rigidbody;
			rb.mass =10;
			player.rigidbody.AddForce(dir*5000*(10.0f-pdist)*0.1f);
		}
	}
}
