/*
 * Checks both tutorial managers against the same TutorialScene; the class name is passed in so one
 * test body covers each. Start picks the menu level and saves a step, then builds and wakes the
 * scene. InGame stands in for the other scripts: it shows the in-game UI, sets SimpleTutorial and
 * writes the step into the static index, then runs one frame.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static TutorialScene Start (string manager, int savedStep, int level)
	{
		UIMenuBase.CurrentSelectLevel = level;
		TutorialScene scene = new TutorialScene (manager, savedStep);
		scene.Awake ();
		return scene;
	}

	/// <summary>
	/// The in-game UI is up, the other scripts have moved the tutorial to that step, and a frame runs.
	/// </summary>
	static void InGame (TutorialScene scene, int step, bool simpleTutorial)
	{
		scene.GameIn.GameInUI.SetActive (true);
		scene.GameIn.SimpleTutorial.SetActive (simpleTutorial);
		scene.Step = step;
		scene.Frame ();
	}

	/// <summary>
	/// Reads the sprite depth, which the managers raise to lift a widget above its overlay.
	/// </summary>
	static int Depth (GameObject widget)
	{
		return widget.GetComponent<UISprite> ().depth;
	}

	[Theory]
	[InlineData ("TutorialManager")]
	[InlineData ("TutorialManager1")]
	public void AwakeResumesASavedStepAtTheStartOfItsGroup (string manager)
	{
		// A saved 10 resumes at 9, 7 at 5 and 15 at 13, so each saved step rewinds to the first
		// step of its group.
		Assert.Equal (9, Start (manager, 10, 1).Step);
		Assert.Equal (5, Start (manager, 7, 1).Step);
		Assert.Equal (13, Start (manager, 15, 1).Step);
		// With descCount at 2, a saved 4 goes back to 3, and waking resets descCount to 0.
		Data.descCount = 2;
		Assert.Equal (3, Start (manager, 4, 1).Step);
		Assert.Equal (0, Data.descCount);

		// Level 2 is built by hand so that overlay 12 can be switched on before Awake, to check
		// that waking hides it.
		UIMenuBase.CurrentSelectLevel = 2;
		TutorialScene scene = new TutorialScene (manager, 13);
		scene.Tutorials[12].SetActive (true);
		scene.Awake ();
		Assert.False (scene.Tutorials[12].activeSelf);
		Assert.Equal (3, Depth (scene.FireBtn));
	}

	[Theory]
	[InlineData ("TutorialManager", 52, 53)]
	[InlineData ("TutorialManager1", 11, 12)]
	public void StepZeroRaisesTheModeButtonAndItsLabelWhenTheMapOpens (string manager, int depth, int labelDepth)
	{
		TutorialScene scene = Start (manager, 0, 1);
		scene.MapSelect.MapUI.SetActive (true);
		scene.Frame ();
		Assert.Equal (depth, Depth (scene.SelectMode));
		Assert.Equal (labelDepth, scene.SelectMode.transform.FindChild ("tileLabel").GetComponent<UILabel> ().depth);
		Assert.True (scene.Tutorials[0].activeSelf);
	}

	[Fact]
	public void TutorialManagerRaisesEachStepsButtonsAboveItsOverlay ()
	{
		TutorialScene scene = Start ("TutorialManager", 3, 1);
		InGame (scene, 4, true);
		Assert.True (scene.Tutorials[4].activeSelf);
		Assert.Equal (5, scene.Step);

		// With health below 100 and BloodBtn disabled, step 8 should leave only the heal button
		// enabled.
		Player.CurLifeValue = 60;
		scene.BloodBtn.GetComponent<UIButton> ().isEnabled = false;
		InGame (scene, 8, true);
		Assert.False (scene.ChangeGun.GetComponent<UIButton> ().isEnabled);
		Assert.False (scene.ReloadBtn.GetComponent<UIButton> ().isEnabled);
		Assert.True (scene.BloodBtn.GetComponent<UIButton> ().isEnabled);

		UIMenuBase.CurrentSelectLevel = 2;
		InGame (scene, 13, true);
		Assert.Equal (3, Depth (scene.FireBtn));
		Assert.Equal (51, Depth (scene.GrenadeBtn));

		InGame (scene, 15, true);
		Assert.All (scene.FireBtn.transform.parent.GetComponentsInChildren<UIButton> (), button => Assert.True (button.isEnabled));

		// Step 16 is past the last overlay, so overlay 15 hides and FireBtn drops back to depth 1.
		InGame (scene, 16, true);
		Assert.False (scene.Tutorials[15].activeSelf);
		Assert.Equal (1, Depth (scene.FireBtn));
	}

	[Theory]
	[InlineData ("TutorialManager")]
	[InlineData ("TutorialManager1")]
	public void HealthIsPinnedAtSixtyOnLevelOneWhileSimpleTutorialIsHidden (string manager)
	{
		TutorialScene scene = Start (manager, 5, 1);
		InGame (scene, 5, false);
		Assert.Equal (60, Player.CurLifeValue);
		Assert.Equal ("60/100", scene.BloodValue.text);
		Assert.Equal (0.6f, scene.GameIn.BloodSlider.value);

		scene = Start (manager, 5, 2);
		InGame (scene, 5, false);
		Assert.Equal (100, Player.CurLifeValue);
	}

	[Fact]
	public void TutorialManager1StaysAtStepFourAndWaitsWhileSimpleTutorialShows ()
	{
		TutorialScene scene = Start ("TutorialManager1", 3, 1);
		scene.Tutorials[3].SetActive (true);
		InGame (scene, 4, false);
		// A second frame shows that step 4 stays put and opens no overlay, and that the leftover
		// overlay 3 is cleared.
		scene.Frame ();
		Assert.False (scene.Tutorials[3].activeSelf);
		Assert.False (scene.Tutorials[4].activeSelf);
		Assert.Equal (4, scene.Step);

		InGame (scene, 5, true);
		Assert.False (scene.Tutorials[5].activeSelf);
		scene.GameIn.SimpleTutorial.SetActive (false);
		scene.Frame ();
		Assert.True (scene.Tutorials[5].activeSelf);
	}

	[Theory]
	[InlineData ("TutorialManager", true)]
	[InlineData ("TutorialManager", false)]
	[InlineData ("TutorialManager1", true)]
	[InlineData ("TutorialManager1", false)]
	public void TheTutorialSwitchesItselfOffAtGameOverOrDeath (string manager, bool gameOver)
	{
		TutorialScene scene = Start (manager, 0, 1);
		scene.Frame ();
		Assert.True (scene.Manager.gameObject.activeSelf);
		if (gameOver)
		{
			Messenger<bool>.Broadcast ("showGameOver", false);
		}
		else
		{
			Player.CurLifeValue = 0;
		}
		// Either a game-over broadcast or zero health must switch the manager's object off by the
		// next frame.
		scene.Frame ();
		Assert.False (scene.Manager.gameObject.activeSelf);
	}
}
