using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts a scene by name: mine, tutorial or tutorial1 (with an optional saved step).
/// </summary>
public static class Program
{
	public static int Main (string[] args)
	{
		if (args.Length > 0 && args[0] == "mine")
		{
			PlayMine ();
			return 0;
		}
		if (args.Length > 0 && (args[0] == "tutorial" || args[0] == "tutorial1"))
		{
			PlayTutorial (args[0] == "tutorial" ? "TutorialManager" : "TutorialManager1", args.Length > 1 ? int.Parse (args[1]) : 0);
			return 0;
		}
		Console.WriteLine ("usage: mine | tutorial [step] | tutorial1 [step]");
		return 1;
	}

	static float roundStart;

	/// <summary>
	/// Two rounds, each on a fresh scene: the player defuses the mine, then waits for it to go off.
	/// </summary>
	static void PlayMine ()
	{
		Vector3 onMine = new Vector3 (0, 0, 0);
		Vector3 nearMine = new Vector3 (0, 0, 3);

		Console.WriteLine ("Round 1: the player defuses the mine (countdown 10 s, 3 s to defuse)");
		MineScene scene = StartMine (nearMine);
		MineEvent (scene, onMine, "walks onto the mine");
		for (int i = 0; i < 3; i++)
		{
			MineEvent (scene, onMine, "stays");
		}
		MineEvent (scene, nearMine, "steps off");
		MineEvent (scene, onMine, "steps back");
		while (scene.Mine.gameObject.activeSelf)
		{
			MineEvent (scene, onMine, "stays");
		}
		MineEnd (scene);

		Console.WriteLine ("Round 2: the player waits 3 units away until the countdown ends");
		scene = StartMine (nearMine);
		while (scene.Mine.gameObject.activeSelf)
		{
			scene.Frame ();
		}
		MineEvent (scene, nearMine, "the countdown ends");
		MineEnd (scene);
	}

	static MineScene StartMine (Vector3 player)
	{
		MineScene scene = new MineScene (10, 3f, player);
		scene.Awake ();
		roundStart = Time.time;
		return scene;
	}

	/// <summary>
	/// Moves the player, runs a frame unless the mine is already gone, and prints the slider.
	/// </summary>
	static void MineEvent (MineScene scene, Vector3 player, string text)
	{
		scene.Player.transform.position = player;
		if (scene.Mine.gameObject.activeSelf)
		{
			scene.Frame ();
		}
		Console.WriteLine ("{0,6:F2} s  {1}: slider {2:F2}, {3}", Time.time - roundStart, text, scene.Slider.value,
			scene.Slider.gameObject.activeSelf ? "shown" : "hidden");
	}

	static void MineEnd (MineScene scene)
	{
		Console.WriteLine ("  game over shown: {0}, won: {1}; mine active: {2}, Fire active: {3}", scene.GameOver.GameOverUI.activeSelf,
			scene.GameOver.IsWin, scene.Mine.gameObject.activeSelf, scene.Mine.Fire.activeSelf);
		foreach (GameObject thrown in scene.Gangsters.Append (scene.Player))
		{
			Rigidbody body = thrown.rigidbody;
			Console.WriteLine ("  {0}, {1:F1} units away: {2}", thrown.name, Vector3.Distance (thrown.transform.position, scene.Mine.transform.position),
				body == null ? "no force" : "force " + body.force + ", mass " + body.mass);
		}
		Console.WriteLine ("  player's health: {0}", Player.CurLifeValue);
	}

	static TutorialScene tutorial;

	static Dictionary<string, string> shown;

	/// <summary>
	/// Level 1 from the saved step until it is won, then level 2 from the step saved then, as the
	/// player and the other game scripts would play them.
	/// </summary>
	static void PlayTutorial (string manager, int savedStep)
	{
		// TutorialManager's in-game steps wait for SimpleTutorial to show, TutorialManager1's for it to hide.
		bool simpleTutorial = manager == "TutorialManager";
		StartTutorial (manager, savedStep, 0);
		Act ("opens the map", -1, () => tutorial.MapSelect.MapUI.SetActive (true));
		Act ("picks the mode", 0, () => tutorial.SelectLevelBox.SetActive (true));
		Act ("picks level 1", 1, () => { UIMenuBase.CurrentSelectLevel = 1; tutorial.GameStart.SetActive (true); });
		Act ("starts", 2, () => { tutorial.MapSelect.MapUI.SetActive (false); tutorial.GameBegin.SetActive (true); });
		Act ("presses ok", 3, () => ShowGame (simpleTutorial));
		Act ("reads on", 4, null);
		Act ("reads on", 5, null);
		Act ("fires", 6, null);
		Act ("reloads", 7, null);
		Act ("heals", 8, () => { Player.CurLifeValue = 100; tutorial.BloodValue.text = "100/100"; });
		Act ("changes to gun 9", 9, () => Data.ShiYongQiang = 9);
		Act ("aims", 10, null);
		Act ("fires", 11, null);
		Act ("fires and wins", 12, () => Messenger<bool>.Broadcast ("showGameOver", true));

		StartTutorial (manager, PlayerPrefs.GetInt ("TUTORIAL", 0), 2);
		Act ("starts", -1, () => ShowGame (simpleTutorial));
		Act ("throws a grenade", 13, null);
		Act ("reads on", 14, null);
		Act ("fires", 15, null);
	}

	static void StartTutorial (string manager, int savedStep, int level)
	{
		Console.WriteLine (level == 0 ? "From the menu, saved step {0}:" : "Level {1}, saved step {0}:", savedStep, level);
		UIMenuBase.CurrentSelectLevel = level;
		tutorial = new TutorialScene (manager, savedStep);
		shown = Shown ();
		tutorial.Awake ();
		Print ("wakes");
	}

	static void ShowGame (bool simpleTutorial)
	{
		tutorial.GameBegin.SetActive (false);
		tutorial.GameIn.GameInUI.SetActive (true);
		tutorial.GameIn.SimpleTutorial.SetActive (simpleTutorial);
	}

	/// <summary>
	/// What the player does; the script that sees a step done moves TutorialIndex on and saves it.
	/// Then a frame runs.
	/// </summary>
	static void Act (string text, int step, Action change)
	{
		if (change != null)
		{
			change ();
		}
		if (tutorial.Step == step)
		{
			tutorial.Step = step + 1;
			PlayerPrefs.SetInt ("TUTORIAL", step + 1);
		}
		tutorial.Frame ();
		Print (text);
	}

	/// <summary>
	/// Prints what the frame changed.
	/// </summary>
	static void Print (string text)
	{
		Dictionary<string, string> now = Shown ();
		IEnumerable<string> changes = now.Where (entry => shown[entry.Key] != entry.Value).Select (entry => entry.Key + " " + entry.Value);
		if (changes.Any ())
		{
			Console.WriteLine ("  {0}: {1}", text, string.Join (", ", changes));
		}
		shown = now;
	}

	static Dictionary<string, string> Shown ()
	{
		Dictionary<string, string> state = new Dictionary<string, string> ();
		state["step"] = tutorial.Step.ToString ();
		IEnumerable<int> overlays = Enumerable.Range (0, 16).Where (i => tutorial.Tutorials[i].activeSelf);
		state["overlay"] = overlays.Any () ? string.Join (" ", overlays) : "none";
		Transform root = tutorial.Root.transform;
		foreach (UISprite sprite in root.GetComponentsInChildren<UISprite> ())
		{
			state[sprite.gameObject.name + " depth"] = sprite.depth.ToString ();
		}
		foreach (UILabel label in root.GetComponentsInChildren<UILabel> ())
		{
			state[label.gameObject.name + " depth"] = label.depth.ToString ();
		}
		foreach (UIButton button in root.GetComponentsInChildren<UIButton> ())
		{
			state[button.gameObject.name + " enabled"] = button.isEnabled.ToString ();
		}
		state["health"] = Player.CurLifeValue + " (" + tutorial.BloodValue.text + ")";
		state["game over"] = tutorial.GameOver.GameOverUI.activeSelf.ToString ();
		state["tutorial on"] = tutorial.Manager.gameObject.activeSelf.ToString ();
		return state;
	}
}
