using UnityEngine;

/// <summary>
/// The mine's scene: the mine at the origin with its Fire and a trigger collider, the player, three
/// gangsters (two within 5 units of the mine, one beyond), and the UI that the mine reports to.
/// </summary>
public class MineScene : Scene
{
	public MineManager Mine;

	public GameObject Player;

	public GameObject[] Gangsters = new GameObject[3];

	public UISlider Slider;

	public UIGameOver GameOver;

	bool playerOnMine;

	public MineScene (int countDown, float timeForDismantle, Vector3 playerPosition)
	{
		GameObject mine = Add ("Mine", null, true);
		mine.AddComponent<BoxCollider> ();
		Mine = (MineManager)Script (mine, "MineManager");
		Mine.CountDown = countDown;
		Mine.TimeForDismantle = timeForDismantle;
		Mine.Fire = Add ("Fire", null, false);

		Player = Add ("Player", null, true);
		Player.tag = "Player";
		Player.transform.position = playerPosition;
		Player.AddComponent<BoxCollider> ();
		Script (Player, "Player");

		Vector3[] places = { new Vector3 (4, 0, 0), new Vector3 (0, 0, -2), new Vector3 (6, 0, 0) };
		for (int i = 0; i < Gangsters.Length; i++)
		{
			Gangsters[i] = Add ("Gangster" + i, null, true);
			Gangsters[i].tag = "Gangsters";
			Gangsters[i].transform.position = places[i];
		}

		GameObject ui = Add ("UI Root", null, true);
		UIGameIn gameIn = (UIGameIn)Script (ui, "UIGameIn");
		gameIn.MineDesmantle = Add ("MineDesmantle", ui, false);
		Slider = gameIn.MineDesmantle.AddComponent<UISlider> ();
		GameOver = (UIGameOver)Script (ui, "UIGameOver");
		GameOver.GameOverUI = Add ("GameOverUI", ui, false);
	}

	/// <summary>
	/// The trigger messages for the player, who is on the mine while within 1 unit of it.
	/// </summary>
	protected override void Physics ()
	{
		bool wasOnMine = playerOnMine;
		playerOnMine = Vector3.Distance (Player.transform.position, Mine.transform.position) < 1f;
		string message = playerOnMine ? (wasOnMine ? "OnTriggerStay" : "OnTriggerEnter") : (wasOnMine ? "OnTriggerExit" : null);
		if (message != null && Mine.gameObject.activeInHierarchy)
		{
			Mine.gameObject.SendMessage (message, Player.GetComponent<Collider> ());
		}
	}
}
