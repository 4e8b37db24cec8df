/*
 * Runs MineScene in fixed quarter-second frames and checks the mine's two endings. A player who
 * stands on the mine long enough defuses it for a win. If the countdown runs out instead, the game
 * is lost, the Fire shows, and Rigidbodies go only to those within 5 units. Each test builds its
 * own scene through Start and counts frames to reach a time.
 */
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time, each on a fresh scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MineTests
{
	/// <summary>
	/// Distance 0 from the mine at the origin, well inside the 1-unit radius that MineScene.Physics
	/// counts as standing on it.
	/// </summary>
	static readonly Vector3 OnMine = new Vector3 (0, 0, 0);

	static MineScene Start (Vector3 player)
	{
		MineScene scene = new MineScene (10, 3f, player);
		scene.Awake ();
		return scene;
	}

	static void Frames (MineScene scene, int count)
	{
		for (int i = 0; i < count; i++)
		{
			scene.Frame ();
		}
	}

	[Fact]
	public void StandingOnTheMineDefusesItAndLeavingResetsTheSlider ()
	{
		MineScene scene = Start (OnMine);
		Frames (scene, 7);  // the entry, then 1.5 s on the mine
		// 1.5 s of the 3-second defuse time gives 0.5.
		Assert.Equal (0.5f, scene.Slider.value);
		Assert.True (scene.Slider.gameObject.activeSelf);
		Assert.False (scene.GameOver.GameOverUI.activeSelf);

		scene.Player.transform.position = new Vector3 (0, 0, 3);
		scene.Frame ();
		Assert.Equal (0f, scene.Slider.value);
		Assert.False (scene.Slider.gameObject.activeSelf);

		scene.Player.transform.position = OnMine;
		Frames (scene, 13);  // the entry, then 3 s on the mine
		Assert.True (scene.GameOver.GameOverUI.activeSelf);
		Assert.True (scene.GameOver.IsWin);
		Assert.False (scene.Slider.gameObject.activeSelf);
		Assert.False (scene.Mine.gameObject.activeSelf);
		Assert.False (scene.Mine.Fire.activeSelf);
	}

	[Fact]
	public void TheCountdownSetsTheMineOffAndThrowsWhoIsWithinFiveUnits ()
	{
		MineScene scene = Start (new Vector3 (0, 0, 3));
		// 39 frames of 0.25 s reach 9.75 s, just short of the 10-second countdown.
		Frames (scene, 39);
		Assert.False (scene.Mine.Fire.activeSelf);
		Assert.False (scene.GameOver.GameOverUI.activeSelf);
		Assert.True (scene.Mine.gameObject.activeSelf);

		scene.Frame ();  // 10 s
		Assert.True (scene.Mine.Fire.activeSelf);
		Assert.True (scene.GameOver.GameOverUI.activeSelf);
		Assert.False (scene.GameOver.IsWin);
		Assert.False (scene.Mine.gameObject.activeSelf);
		Rigidbody near = scene.Gangsters[0].rigidbody;  // 4 units along x
		Assert.Equal (10f, near.mass);
		Assert.True (near.force.x > 0 && near.force.y > 0);
		Assert.Null (scene.Gangsters[2].rigidbody);  // 6 units
		// The player stood 3 units away, inside the blast radius, so health falls to 0.
		Assert.Equal (0, Player.CurLifeValue);
		Assert.NotNull (scene.Player.rigidbody);
	}

	[Fact]
	public void TheBlastSparesAPlayerBeyondFiveUnits ()
	{
		MineScene scene = Start (new Vector3 (0, 0, 6));
		Frames (scene, 40);
		Assert.True (scene.Mine.Fire.activeSelf);
		Assert.Equal (100, Player.CurLifeValue);
		Assert.Null (scene.Player.rigidbody);
	}
}
