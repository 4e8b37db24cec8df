using System;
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
}
