/*
 * Drives the same saved tutorial steps as TutorialManager, with its own static TutorialIndex read
 * from the same TUTORIAL preference and rewound the same way in Awake. Steps 5 to 9 and 13 to 15
 * wait for SimpleTutorial to be hidden rather than shown. Highlighted controls are raised only to
 * depth 11 or 12 instead of 51–54, and no button is ever enabled or disabled. Update never moves
 * the index forward.
 */
using UnityEngine;



public class TutorialManager1 : MonoBehaviour
{

	public GameObject[] Tutorials;
	
	public static int TutorialIndex;
	
	public GameObject SelectMode ; // 选择模式的按钮

	public GameObject SelectLevelBox ;  // 选择关卡的box
	
	public GameObject SelectLevel ;  // 第一关按钮
	
	public GameObject GameStart ;    // 开始游戏的按钮
	
	public GameObject GameBegin;  //GameUI中的的起始游戏的按钮 
	
	public GameObject ChangeGun;  // 换枪的按钮
	
	public GameObject SlightBtn; // 瞄准按钮
	
	public GameObject FireBtn;   // 开火按钮
	
	public GameObject BloodBtn;  // 补血按钮
	
	public GameObject GrenadeBtn; // 手雷按钮
	
	public GameObject ReloadBtn;  // 换弹按钮
	
	public UISprite BackGround; //  血管框
	
	public UISprite ForeGround ; // 血管内部
	
	public UILabel BloodValue ; // 解血管上的血量
	
	
	void Awake ()
	{
		// A saved 11 restarts at 9, a 4 at 3 with descCount cleared, a 6 or 7 at 5, and a 14 or 15
		// at 13.
		TutorialIndex = PlayerPrefs.GetInt ("TUTORIAL",0);
		
		if(TutorialIndex == 10 || TutorialIndex == 9 || TutorialIndex == 11 || TutorialIndex == 12)
		{
			TutorialIndex = 9 ; 
		}
		
		if(TutorialIndex == 4)
		{
			TutorialIndex = 3 ; 
			Data.descCount =0 ;
		}
		
		if(TutorialIndex == 6 || TutorialIndex ==7)
		{
			TutorialIndex = 5 ; 
		}
		
		// This is checked before the 14/15 rewind, so only a directly saved 13 hides overlay 12
		// during Awake.
		if(TutorialIndex == 13 && UIMenuBase.CurrentSelectLevel == 2)
		{
			Tutorials[12].SetActive (false) ;
			FireBtn.GetComponent<UISprite>().depth = 3 ;
		}
		
		if(TutorialIndex == 14 || TutorialIndex == 15 )
		{
			TutorialIndex  =13 ;
		}
	}
	
    void Start()
    {
		
    }
	
	
	void Update ()
	{  
		
		// Here steps 5 to 9 also need SimpleTutorial hidden, so this 60-of-100 pin can act on the
		// same frames as those steps; at step 8 it keeps CurLifeValue below 100, as that step
		// requires.
		if(TutorialIndex <= 8 && !GameBegin.activeSelf && !UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf 
			&& UIMenuBase.CurrentSelectLevel == 1  && Data.MoShi == MoShi.MoShi_NeiBu)
		{
			Player.CurLifeValue = 60 ;
		    BloodValue.text = "60"+"/"+"100" ;
		    UIGameIn.instance.BloodSlider.value = 0.6f;
		}
		
		 if(TutorialIndex < Tutorials.Length)
		{
			
			if(Data.MoShi == MoShi.MoShi_NeiBu)
			{
				
				// Step 0 raises the mode button and its tileLabel to 11 and 12 while descCount is
				// below 1 and the map UI is active.
				if(TutorialIndex == 0 &&  Data.descCount <1 && UIMapSelect._instance.MapUI.activeSelf) // 判断教程1 
				{
				    SelectMode.GetComponent<UISprite>().depth = 11 ;
				    SelectMode.transform.FindChild("tileLabel").transform.GetComponent<UILabel>().depth = 12 ;
				    Tutorials[TutorialIndex].SetActive (true);
				}
				
				
				else if(TutorialIndex == 1 && SelectLevel.activeInHierarchy ) // 判断教程2
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					SelectLevel.GetComponent<UISprite>().depth =11 ;
					SelectLevel.transform.FindChild("Num").transform.GetComponent<UILabel>().depth =12 ;
					Tutorials[TutorialIndex].SetActive (true);
				}
				
				else if(TutorialIndex ==2 && GameStart.activeInHierarchy && SelectLevel.activeInHierarchy ) // 判断教程3
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					// Step 2 puts the level box at 8 and the level button at 3/4, while the start
					// button gets 11/12.
					SelectLevelBox.GetComponent<UISprite>().depth = 8 ;
					SelectLevel.GetComponent<UISprite>().depth = 3 ;
					SelectLevel.transform.FindChild("Num").transform.GetComponent<UILabel>().depth =4 ;
					GameStart.GetComponent<UISprite>().depth = 11 ;
					GameStart.transform.FindChild("label").transform.GetComponent<UILabel>().depth = 12 ;
				}
				else if (TutorialIndex == 3 && GameBegin.activeSelf)
				{
					// Step 3 swaps overlays without changing any depth.
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
				}
				
				
				
				else if (TutorialIndex == 4) // 教程4
				{
					
					// Step 4 only hides overlay 3 each frame and leaves the index at 4, so nothing
					// new is shown until the index changes.
					Tutorials[TutorialIndex-1].SetActive (false);
				} 

				else if (TutorialIndex ==5 && UIGameIn.instance.GameInUI.activeSelf && !GameBegin.activeSelf && !UIGameIn.instance.SimpleTutorial.activeSelf) // 教程 5 

				{
					// Step 5 shows overlay 5 without hiding any earlier overlay.
					Tutorials[TutorialIndex].SetActive (true);
				}

				else if (TutorialIndex ==6 && !GameBegin.activeSelf&&!UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf && Data.ShiYongQiang != 9 && Data.ShiYongQiang != 10)
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					// Only the fire button's own sprite is raised, not a child sprite.
					FireBtn.GetComponent<UISprite>().depth = 11 ;
				} 
				
				else if (TutorialIndex ==7 && !GameBegin.activeSelf  && !UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf && Data.ShiYongQiang != 9 && Data.ShiYongQiang != 10) // 教 程 7
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					FireBtn.GetComponent<UISprite>().depth = 3 ;
					ReloadBtn.GetComponent<UISprite>().depth = 11 ;
					// Setting health to 60 keeps step 8's CurLifeValue < 100 test met.
					Player.CurLifeValue = 60 ;
				}
				
				else if (TutorialIndex == 8 && Player.CurLifeValue <100 && !GameBegin.activeSelf  && !UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf && UIMenuBase.CurrentSelectLevel == 1) // 教程 8
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					ReloadBtn.GetComponent<UISprite>().depth = 3 ;
					BloodBtn.GetComponent<UISprite>().depth = 11 ;
					// At step 8 the heal button, its MedicalCount label and the three health bar
					// widgets all share depth 11.
					BloodBtn.transform.FindChild("MedicalCount").transform.GetComponent<UILabel>().depth = 11 ;
					BackGround.depth =11 ;
					ForeGround.depth =11 ;
					BloodValue.depth = 11 ;
					
				}
				else if (TutorialIndex == 9 && !GameBegin.activeSelf && !UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf  && Data.ShiYongQiang != 9 && Data.ShiYongQiang != 10 && UIMenuBase.CurrentSelectLevel == 1)
				{
					// The health bar goes back to 1/5/2 and the heal button drops to 3 before
					// change-gun is raised.
					BackGround.depth = 1 ;
				    ForeGround.depth = 5 ;
				    BloodValue.depth = 2 ;
					
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					BloodBtn.GetComponent<UISprite>().depth = 3 ;
					BloodBtn.transform.FindChild("MedicalCount").transform.GetComponent<UILabel>().depth = 3 ;
					ChangeGun.GetComponent<UISprite>().depth = 11 ;
				}
				
				else if (TutorialIndex == 10 && (Data.ShiYongQiang == 9 || Data.ShiYongQiang == 10))
				{
					// Steps 10 to 12 depend only on ShiYongQiang being 9 or 10, with no UI checks,
					// so they can act even while GameBegin or SimpleTutorial is visible.
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					ChangeGun.GetComponent<UISprite>().depth = 3 ;
					SlightBtn.GetComponent<UISprite>().depth = 11 ;
				}
				
				else if (TutorialIndex == 11 && (Data.ShiYongQiang == 9 || Data.ShiYongQiang == 10))
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					SlightBtn.GetComponent<UISprite>().depth = 3;
				}
				
				else if (TutorialIndex == 12 && (Data.ShiYongQiang == 9 || Data.ShiYongQiang == 10))
				{
					Tutorials[TutorialIndex -1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					FireBtn.GetComponent<UISprite>().depth = 11 ;
					
				}
				
				else if (TutorialIndex == 13 && !GameBegin.activeSelf && !UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf && UIMenuBase.CurrentSelectLevel == 2)
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					FireBtn.GetComponent<UISprite>().depth = 3 ;
					GrenadeBtn.GetComponent<UISprite>().depth = 11 ;
					// The GenageCount child is raised with the grenade sprite to 11 here and
					// lowered with it to 3 at step 14.
					GrenadeBtn.transform.FindChild("GenageCount").transform.GetComponent<UILabel>().depth = 11 ;
				}
				
				else if (TutorialIndex == 14 && !GameBegin.activeSelf  && !UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf )
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					GrenadeBtn.GetComponent<UISprite>().depth = 3 ;
					GrenadeBtn.transform.FindChild("GenageCount").transform.GetComponent<UILabel>().depth = 3 ;
				}
				
				else if (TutorialIndex == 15   && !GameBegin.activeSelf && !UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf )
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					FireBtn.GetComponent<UISprite>().depth = 11 ;
				}
			}

			// Game over or zero health deactivates this manager, which halts its Update; both
			// tests run only while the index is below Tutorials.Length.
			if(UIGameOver._instance.GameOverUI.activeSelf)
            {
                gameObject.SetActive(false);
            }
			
			if (Player.CurLifeValue <= 0)
			{
				gameObject.SetActive (false);
			}
			if (TutorialIndex == 13 && UIMenuBase.CurrentSelectLevel == 1)
			{
				Tutorials[12].SetActive (false);
				// Both level checks lower the fire button to 3, as TutorialManager does.
				FireBtn.GetComponent<UISprite>().depth = 3 ;
			}
			if (TutorialIndex == 13 && UIMenuBase.CurrentSelectLevel == 2)
			{
				Tutorials[12].SetActive (false);
				FireBtn.GetComponent<UISprite>().depth = 3 ;
			}
		}
		
		else if (TutorialIndex == 16)
        {
            // At 16 only overlay 15 is hidden; the fire button stays at depth 11 from step 15,
            // unlike in TutorialManager.
            Tutorials[TutorialIndex -1].SetActive (false);
        }
    }
}
