/*
 * Exercises GameDialogs, the mission-start panel and the falling-load check on a scene built by
 * Scenes.LevelUI, plus an "other" button at (20, 0) that shows clicks elsewhere are ignored. Build
 * registers empty scenes 0 and level + 1, so Btn_Main and Btn_Next have targets;
 * Application.loadedLevel shows where each button went. Dialogs and buttons are triggered by
 * SendMessage, and the mission panel by clicks.
 */
using UnityEngine;
using Xunit;

public class DialogsTests
{
	static GameDialogs dialogs;

	static void Build (int level)
	{
		Host.Load (level, () => {
			dialogs = Scenes.LevelUI (100);
			Scenes.Button ("other", 20, 0);
		});
		Engine.AddScene (0, "mainmenu", () => { });
		Engine.AddScene (level + 1, "next", () => { });
		// One frame lets the scene's start-up run before any assertion.
		Host.Frames (1);
	}

	[Fact]
	public void MissionStart ()
	{
		Build (3);
		var mission = GameObject.Find ("mission").GetComponent<missionstartt> ();
		// A disabled Rotation tagged BullDozer, added after loading; closing the mission panel
		// must enable it.
		var arm = Scenes.Make ("arm", tag: "BullDozer").AddComponent<Rotation> ();
		arm.enabled = false;
		// The mission panel appears on the 30th frame after Build, that is after 3.0 s.
		Host.Frames (29);
		Assert.False (mission.missionsD.activeSelf);
		Host.Frames (1);
		Assert.True (mission.missionsD.activeSelf);

		// A click on the other button leaves the panel open and the timer off. Only the click at
		// (0, 0) closes it and enables the timer, pause collider, arm and controls.
		Host.Click (20, 0);
		Assert.True (mission.missionsD.activeSelf);
		Assert.False (dialogs.GetComponent<TimeController> ().enabled);
		Host.Click (0, 0);
		Assert.False (mission.missionsD.activeSelf);
		Assert.True (dialogs.GetComponent<TimeController> ().enabled);
		Assert.True (GameObject.FindWithTag ("pause").collider.enabled);
		Assert.True (arm.enabled);
		Assert.True (mission.gameC.activeSelf);
		Assert.True (mission.gameV.activeSelf);
		Host.NoErrors ();
	}

	[Fact]
	public void DialogsAndButtons ()
	{
		// Cash 250 must appear on the HUD, and a stored LevelOpen of 1 must rise to 3 when level 4
		// succeeds.
		PlayerPrefs.SetInt ("Cash", 250);
		PlayerPrefs.SetInt ("LevelOpen", 1);
		MoPubAds.shown.Clear ();
		Build (4);
		Assert.Equal ("250", dialogs.tmcash.text);
		dialogs.SendMessage ("Dia_Success");
		Assert.True (dialogs.success.activeSelf);
		Assert.True (dialogs.allBG.activeSelf);
		Assert.True (TimeController.isGamePaused);
		Assert.False (dialogs.breakpad.activeSelf);
		Assert.Null (GameObject.Find ("excavatorcontrollers/pause"));
		Assert.Equal (3, PlayerPrefs.GetInt ("LevelOpen"));
		dialogs.SendMessage ("Dia_Failed");
		Assert.True (dialogs.failed.activeSelf);
		// The list was cleared before Build and holds exactly one id, so success showed no
		// interstitial and failure showed the game-end one.
		Assert.Equal (new[] { MoPubAds._interstitialOnGpEndId }, MoPubAds.shown);

		// Btn_Next loads index 5, the level + 1 scene that Build registered.
		dialogs.SendMessage ("Btn_Next");
		Host.Frames (1);
		Assert.Equal (5, Application.loadedLevel);
		Host.NoErrors ();
	}

	[Fact]
	public void EveryEndDialogPausesAndLevelOpenNeverFalls ()
	{
		// Each end dialog gets a fresh scene with LevelOpen 5, more than level 3 would set, so any
		// lowering write would show up.
		foreach (var dialog in new[] { "Dia_Failed", "Dia_GameOver", "Dia_TimesUp", "Dia_Success" }) {
			PlayerPrefs.SetInt ("LevelOpen", 5);
			Build (3);
			dialogs.SendMessage (dialog);
			Assert.True (TimeController.isGamePaused);
			Assert.True (dialogs.allBG.activeSelf);
			Assert.False (dialogs.gearpad.activeSelf || dialogs.racepad.activeSelf);
			Assert.Single (new[] { dialogs.failed, dialogs.gameover, dialogs.timesup, dialogs.success }, o => o.activeSelf);
			Assert.Equal (5, PlayerPrefs.GetInt ("LevelOpen"));
			Host.NoErrors ();
		}
	}

	[Fact]
	public void PauseResumeRestartAndMainMenu ()
	{
		Build (3);
		// Pausing hides the brake pad and shows the banner. Time scale and the pause flag are then
		// set by hand so that Btn_Resume's undoing of both can be seen.
		dialogs.SendMessage ("Dia_Paused", true);
		Assert.True (dialogs.paused.activeSelf);
		Assert.False (dialogs.breakpad.activeSelf);
		Assert.True (MoPubAds.bannerShown);
		Time.timeScale = 0;
		TimeController.isGamePaused = true;
		dialogs.SendMessage ("Btn_Resume");
		Assert.False (dialogs.paused.activeSelf);
		Assert.True (dialogs.breakpad.activeSelf);
		Assert.False (MoPubAds.bannerShown);
		Assert.False (TimeController.isGamePaused);
		Assert.Equal (1, Time.timeScale);
		Assert.NotNull (GameObject.Find ("excavatorcontrollers/pause"));

		// Restart shows loading and hides the joystick. After one frame level 3 is rebuilt, so the
		// static dialogs field now holds a new instance.
		dialogs.SendMessage ("Btn_Restart");
		Assert.True (dialogs.loading.activeSelf);
		Assert.False (dialogs.joystickcontrols.activeSelf);
		var old = dialogs;
		Host.Frames (1);
		Assert.Equal (3, Application.loadedLevel);
		Assert.NotSame (old, dialogs);
		dialogs.SendMessage ("Btn_Main");
		Host.Frames (1);
		Assert.Equal (0, Application.loadedLevel);
		Host.NoErrors ();
	}

	[Fact]
	public void FallingLoad ()
	{
		// Touching the road does nothing. After the load touches the ground, the failed dialog
		// comes between 0.4 s and 0.6 s later and stops time.
		Build (3);
		var load = Scenes.Make ("wood").AddComponent<woodcol> ();
		var road = Scenes.Make ("road", tag: "roadpatch").AddComponent<BoxCollider> ();
		var ground = Scenes.Make ("ground", tag: "ground").AddComponent<BoxCollider> ();
		Host.Frames (1);
		load.SendMessage ("OnCollisionEnter", new Collision { collider = road });
		Host.Frames (10);
		Assert.False (dialogs.failed.activeSelf);
		load.SendMessage ("OnCollisionEnter", new Collision { collider = ground });
		Host.Frames (4);
		Assert.False (dialogs.failed.activeSelf);
		Host.Frames (2);
		Assert.True (dialogs.failed.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Host.NoErrors ();
	}
}
