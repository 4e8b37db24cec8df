/*
 * Walks the player through numbered tutorial steps held in the static TutorialIndex, which Awake
 * restores from the TUTORIAL preference. Each frame, Update runs at most one step of an else-if
 * chain. When that step's UI conditions hold, it hides the previous overlay Tutorials[i-1], shows
 * Tutorials[i], raises the control being taught into the 51–54 depth range and drops the one just
 * taught back to 1–5. Update never moves the index forward except at step 4. The manager switches
 * itself off once the game-over UI shows or health reaches zero.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
	public GameObject[] Tutorials;
	
	/// <summary>
	/// This is the shared step counter; TutorialManager1 keeps its own separate static of the same
	/// name.
	/// </summary>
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
		// Resuming mid-group restarts at that group's first step: a saved 11 becomes 9, 4 becomes
		// 3, 6 or 7 becomes 5, and 14 or 15 becomes 13. Saved values 0–3, 5, 8 and 13 stay as they
		// are.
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
		
		// This runs before the 14/15 rewind below, so only a directly saved 13 hides overlay 12
		// here; it needs at least 13 entries in Tutorials.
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
		
		// During steps 0–8 on level 1 in MoShi_NeiBu, whenever the in-game UI is up but GameBegin
		// and SimpleTutorial are hidden, health and both health displays are pinned to 60 of 100
		// every frame. Steps 5 to 8 below need SimpleTutorial shown, so this pin and those steps
		// never act on the same frame.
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
				
				// Step 0 highlights the mode button only while descCount is below 1 and the map UI
				// is up; it has no previous overlay to hide.
				if(TutorialIndex == 0 &&  Data.descCount <1 && UIMapSelect._instance.MapUI.activeSelf) // 判断教程1 
				{
				    SelectMode.GetComponent<UISprite>().depth = 52 ;
				    SelectMode.transform.FindChild("tileLabel").transform.GetComponent<UILabel>().depth = 53 ;
				    Tutorials[TutorialIndex].SetActive (true);
				}
				
				
				else if(TutorialIndex == 1 && SelectLevel.activeInHierarchy ) // 判断教程2
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					SelectLevel.GetComponent<UISprite>().depth = 52 ;
					SelectLevel.transform.FindChild("Num").transform.GetComponent<UILabel>().depth =53 ;
					Tutorials[TutorialIndex].SetActive (true);
				}
				
				else if(TutorialIndex ==2 && GameStart.activeInHierarchy && SelectLevel.activeInHierarchy ) // 判断教程3
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					SelectLevelBox.GetComponent<UISprite>().depth = 51 ;
					SelectLevel.GetComponent<UISprite>().depth = 51 ;
					SelectLevel.transform.FindChild("Num").transform.GetComponent<UILabel>().depth =52 ;
					GameStart.GetComponent<UISprite>().depth = 52 ;
					GameStart.transform.FindChild("label").transform.GetComponent<UILabel>().depth = 53 ;
				}
				else if (TutorialIndex == 3 && GameBegin.activeSelf)
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					GameBegin.transform.FindChild("okBtn").transform.GetComponent<UISprite>().depth = 52 ;
					GameBegin.transform.FindChild("okBtn").transform.GetComponentInChildren<UILabel>().depth = 53 ;
				}
				
				
				
				else if (TutorialIndex == 4 && !GameBegin.activeSelf) // 教程4
				{
					// This shows overlay 4 and moves straight to 5 in the same frame. Overlay 4
					// stays visible until step 5 hides it once step 5's own conditions hold.
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					TutorialIndex ++ ; 
				} 

				else if (TutorialIndex ==5 ) // 教程5 

				{
					// Step 5 waits for the in-game UI and SimpleTutorial with GameBegin hidden;
					// unlike later steps, it checks neither the gun nor the level.
					if(UIGameIn.instance.GameInUI.activeSelf && !GameBegin.activeSelf && UIGameIn.instance.SimpleTutorial.activeSelf )
					{
					   Tutorials[TutorialIndex-1].SetActive (false);
					   Tutorials[TutorialIndex].SetActive (true);
					}		
				}

				else if (TutorialIndex ==6 &&(UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf && Data.ShiYongQiang != 9 && Data.ShiYongQiang != 10) )
				{
					// Steps 6, 7 and 9 run only when ShiYongQiang is neither 9 nor 10, and steps
					// 10 to 12 only when it is one of them, so that one value decides which part
					// of the chain can act.
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					FireBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 52 ;
					FireBtn.GetComponent<UISprite>().depth = 51 ;
				} 
				
				else if (TutorialIndex ==7 && !GameBegin.activeSelf &&UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf && Data.ShiYongQiang != 9 && Data.ShiYongQiang != 10) // 教 程 7
				{
					FireBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 3 ;
					FireBtn.GetComponent<UISprite>().depth = 1 ;
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					ReloadBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 53 ;
					ReloadBtn.GetComponent<UISprite>().depth = 51 ;
					// Health is set back to 60, which leaves step 8's CurLifeValue < 100 test
					// satisfied.
					Player.CurLifeValue = 60 ;
					ReloadBtn.GetComponent<UIButton>().isEnabled = true ;
				}
				
				else if (TutorialIndex == 8 && Player.CurLifeValue <100 && !GameBegin.activeSelf && UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf
					&& UIMenuBase.CurrentSelectLevel == 1) // 教程 8
				{
					ReloadBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 3 ;
					ReloadBtn.GetComponent<UISprite>().depth = 1 ;
					
					Tutorials[TutorialIndex-1].SetActive (false);
					// Change-gun and reload are disabled while the heal button is enabled and
					// raised together with the health bar widgets.
					ChangeGun.GetComponent<UIButton>().isEnabled = false ;
					ReloadBtn.GetComponent<UIButton>().isEnabled = false ;
					Tutorials[TutorialIndex].SetActive (true);
					BloodBtn.GetComponent<UISprite>().depth = 52 ;
					BloodBtn.transform.FindChild("MedicalCount").transform.GetComponent<UILabel>().depth = 54 ;
					BackGround.depth =53 ;
					ForeGround.depth =53 ;
					BloodValue.depth = 53 ;
					BloodBtn.GetComponent<UIButton>().isEnabled = true ;					
				}
				else if (TutorialIndex == 9 && !GameBegin.activeSelf && UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf && Data.ShiYongQiang != 9 
						&& Data.ShiYongQiang != 10 && UIMenuBase.CurrentSelectLevel == 1)
				{
					// The health bar and heal button go back to low depths before the change-gun
					// button is raised.
					BackGround.depth = 1 ;
				    ForeGround.depth = 5 ;
				    BloodValue.depth = 2 ;
					ReloadBtn.GetComponent<UISprite>().depth = 1 ;
					BloodBtn.GetComponent<UISprite>().depth = 1 ;
					BloodBtn.transform.FindChild("MedicalCount").transform.GetComponent<UILabel>().depth = 2 ;
					
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					ChangeGun.transform.GetChild(0).GetComponent<UISprite>().depth = 53 ;
					ChangeGun.GetComponent<UISprite>().depth = 51 ;
				}
				
				else if (TutorialIndex == 10 && (Data.ShiYongQiang == 9 || Data.ShiYongQiang == 10))
				{
					ChangeGun.transform.GetChild(0).GetComponent<UISprite>().depth =3;
					ChangeGun.GetComponent<UISprite>().depth = 1 ;
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					SlightBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 53 ;
					SlightBtn.GetComponent<UISprite>().depth = 51 ;
				}
				
				else if (TutorialIndex == 11 && (Data.ShiYongQiang == 9 || Data.ShiYongQiang == 10))
				{
					ChangeGun.GetComponent<UISprite>().depth = 1 ;
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					SlightBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 3;
					SlightBtn.GetComponent<UISprite>().depth = 1 ;
				}
				
				else if (TutorialIndex == 12 && (Data.ShiYongQiang == 9 || Data.ShiYongQiang == 10))
				{
					SlightBtn.GetComponent<UISprite>().depth = 1 ;
					Tutorials[TutorialIndex -1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					FireBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 53;
					FireBtn.GetComponent<UISprite>().depth = 51 ;
					// The fire button is enabled here, and again with every other button at step
					// 15.
					FireBtn.GetComponent<UIButton>().isEnabled = true ;
					
				}
				
				else if (TutorialIndex == 13 && !GameBegin.activeSelf && UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf
						&& UIMenuBase.CurrentSelectLevel == 2)
				{
					FireBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 3 ;
					FireBtn.GetComponent<UISprite>().depth = 1 ;
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					GrenadeBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 53 ;
					GrenadeBtn.GetComponent<UISprite>().depth = 51 ;
					GrenadeBtn.GetComponent<UIButton>().isEnabled = true ;
				}
				
				else if (TutorialIndex == 14 && !GameBegin.activeSelf  && UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf )
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					GrenadeBtn.GetComponent<UIButton>().isEnabled = false ;
					GrenadeBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 3 ;
					GrenadeBtn.GetComponent<UISprite>().depth = 1 ;
				}
				
				else if (TutorialIndex == 15   && !GameBegin.activeSelf && UIGameIn.instance.SimpleTutorial.activeSelf && UIGameIn.instance.GameInUI.activeSelf )
				{
					Tutorials[TutorialIndex-1].SetActive (false);
					Tutorials[TutorialIndex].SetActive (true);
					FireBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 53 ;
					FireBtn.GetComponent<UISprite>().depth = 51 ;
					
					// This re-enables every UIButton under the fire button's parent, then the
					// change-gun and grenade buttons and the grenade's collider, lifting the
					// per-button disabling done by earlier steps.
					for(int i = 0 ;i < FireBtn.transform.parent.GetComponentsInChildren<UIButton>().Length ; i++)
					{
						FireBtn.transform.parent.GetComponentsInChildren<UIButton>()[i].isEnabled = true ;
					}
					ChangeGun.GetComponent<UIButton>().isEnabled = true ;
					GrenadeBtn.GetComponent<UIButton>().isEnabled = true ;
					GrenadeBtn.GetComponent<BoxCollider>().enabled =true ;
				}
			}

			// These two exits deactivate the manager, which stops Update; they are checked only
			// while the index is below Tutorials.Length.
			if(UIGameOver._instance.GameOverUI.activeSelf)
            {
                gameObject.SetActive(false);
            }
			
			if (Player.CurLifeValue <= 0)
			{
				gameObject.SetActive (false);
			}
			
			// With level 1 or 2 on step 13, overlay 12 is hidden and the fire button is kept
			// below the grenade overlay every frame, at 3 as Awake sets it.
			if (TutorialIndex == 13 && UIMenuBase.CurrentSelectLevel == 1)
			{
				Tutorials[12].SetActive (false);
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
            // This branch runs only when Tutorials has at most 16 entries, and reading
            // Tutorials[15] needs at least 16, so step 16 works only with exactly 16 overlays.
            Tutorials[TutorialIndex -1].SetActive (false);
			FireBtn.transform.GetChild(0).GetComponent<UISprite>().depth = 3 ;
			FireBtn.GetComponent<UISprite>().depth = 1 ;
        }
    }
}
