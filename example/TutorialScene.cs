using System.Reflection;
using UnityEngine;

/// <summary>
/// The tutorial's scene, built for either manager: the menu's map, the in-game buttons and health
/// bar, the 16 overlays, the UI scripts and the player. The manager's fields are filled from the
/// fields of the same name here, as the inspector does.
/// </summary>
public class TutorialScene : Scene
{
	public GameObject[] Tutorials = new GameObject[16];

	public GameObject SelectMode, SelectLevelBox, SelectLevel, GameStart, GameBegin;

	public GameObject ChangeGun, SlightBtn, FireBtn, BloodBtn, GrenadeBtn, ReloadBtn;

	public UISprite BackGround, ForeGround;

	public UILabel BloodValue;

	public GameObject Root;

	public UIGameIn GameIn;

	public UIMapSelect MapSelect;

	public UIGameOver GameOver;

	public MonoBehaviour Manager;

	/// <summary>
	/// Builds the scene for the manager of that class name, with the tutorial step saved by the last game.
	/// </summary>
	public TutorialScene (string manager, int savedStep)
	{
		Root = Add ("UI Root", null, true);
		GameIn = (UIGameIn)Script (Root, "UIGameIn");
		MapSelect = (UIMapSelect)Script (Root, "UIMapSelect");
		GameOver = (UIGameOver)Script (Root, "UIGameOver");

		GameObject map = MapSelect.MapUI = Add ("MapUI", Root, false);
		SelectMode = Widget<UISprite> ("SelectMode", map).gameObject;
		Widget<UILabel> ("tileLabel", SelectMode);
		SelectLevelBox = Widget<UISprite> ("SelectLevelBox", map).gameObject;
		SelectLevelBox.SetActive (false);
		SelectLevel = Widget<UISprite> ("SelectLevel", SelectLevelBox).gameObject;
		Widget<UILabel> ("Num", SelectLevel);
		GameStart = Widget<UISprite> ("GameStart", SelectLevelBox).gameObject;
		GameStart.SetActive (false);
		Widget<UILabel> ("label", GameStart);
		GameBegin = Add ("GameBegin", Root, false);
		Widget<UILabel> ("okLabel", Widget<UISprite> ("okBtn", GameBegin).gameObject);

		GameObject game = GameIn.GameInUI = Add ("GameInUI", Root, false);
		GameObject buttons = Add ("Buttons", game, true);
		ChangeGun = Button ("ChangeGun", buttons);
		SlightBtn = Button ("SlightBtn", buttons);
		FireBtn = Button ("FireBtn", buttons);
		ReloadBtn = Button ("ReloadBtn", buttons);
		GrenadeBtn = Button ("GrenadeBtn", buttons);
		Widget<UILabel> ("GenageCount", GrenadeBtn);
		GrenadeBtn.AddComponent<BoxCollider> ();
		BloodBtn = Button ("BloodBtn", buttons);
		Widget<UILabel> ("MedicalCount", BloodBtn);
		BackGround = Widget<UISprite> ("BackGround", game);
		ForeGround = Widget<UISprite> ("ForeGround", game);
		BloodValue = Widget<UILabel> ("BloodValue", game);
		BloodValue.text = "100/100";
		GameIn.BloodSlider = Widget<UISlider> ("BloodSlider", game);
		GameIn.BloodSlider.value = 1f;
		GameIn.SimpleTutorial = Add ("SimpleTutorial", Root, false);
		GameOver.GameOverUI = Add ("GameOverUI", Root, false);
		GameObject overlays = Add ("Tutorials", Root, true);
		for (int i = 0; i < Tutorials.Length; i++)
		{
			Tutorials[i] = Add ("Tutorial" + i, overlays, false);
		}

		GameObject player = Add ("Player", null, true);
		player.tag = "Player";
		Script (player, "Player");

		Manager = (MonoBehaviour)Script (Add ("Tutorial", null, true), manager);
		foreach (FieldInfo field in Manager.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			field.SetValue (Manager, GetType ().GetField (field.Name).GetValue (this));
		}
		PlayerPrefs.SetInt ("TUTORIAL", savedStep);
	}

	/// <summary>
	/// The manager's static TutorialIndex.
	/// </summary>
	public int Step
	{
		get { return (int)Manager.GetType ().GetField ("TutorialIndex").GetValue (null); }
		set { Manager.GetType ().GetField ("TutorialIndex").SetValue (null, value); }
	}

	/// <summary>
	/// A button: its sprite, its UIButton and an icon sprite as child 0.
	/// </summary>
	GameObject Button (string name, GameObject parent)
	{
		GameObject button = Widget<UISprite> (name, parent).gameObject;
		button.AddComponent<UIButton> ();
		Widget<UISprite> (name + "Icon", button);
		return button;
	}

	T Widget<T> (string name, GameObject parent) where T : Component, new ()
	{
		return Add (name, parent, true).AddComponent<T> ();
	}
}
