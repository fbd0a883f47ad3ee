/*
 * Plays the game headlessly, step by step, from the main menu through level selection, the first
 * level's mission start, five bays with mud loaded between them, the success dialog and back to
 * the menu. Input is faked by setting Input fields and then advancing Engine.Frame. State is read
 * back from scene objects and statics such as MoPubAds, AndroidJavaObject.calls,
 * Detection2.parkingcounter and PlayerPrefs. Scenes.Register must run before any LoadLevel. A load
 * takes effect only at the end of a frame, so a frame is run after each load before the new scene
 * is read.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: registers the scenes, then plays as a player would, one frame of 0.1 s at a time,
/// and prints what the game did after each step, read from its objects.
/// </summary>
public static class Program
{
	static void Frames (float seconds)
	{
		// The 1e-4 margin keeps float drift from adding a frame: Frames(0.1f) runs exactly one
		// frame and Frames(3) runs thirty.
		for (float t = 0; t < seconds - 1e-4f; t += 0.1f)
			Engine.Frame (0.1f);
	}

	static void Click (float x, float y)
	{
		// The button is held for one frame, which is the only frame where GetMouseButtonDown sees
		// the down edge. It is then released for a second frame, so a scene that the click asked
		// for is built and has run its first frame by the time Click returns.
		Input.mousePosition = new Vector3 (x, y, 0);
		Input.mouseButton = true;
		Engine.Frame (0.1f);
		Input.mouseButton = false;
		Engine.Frame (0.1f);
	}

	static void Step (string what)
	{
		Console.WriteLine ("== " + what);
	}

	public static void Main ()
	{
		// Set before any scene exists, so every read of Application.platform during the run sees
		// Android.
		Application.platform = RuntimePlatform.Android;
		Scenes.Register ();
		Application.LoadLevel (0);
		// LoadLevel only queues the load. This zero-length frame builds scene 0 at its end, and
		// the next frame runs its scripts.
		Engine.Frame (0);
		Frames (0.1f);
		Step ("main menu (scene " + Application.loadedLevel + "): banner shown " + MoPubAds.bannerShown
			+ ", interstitials loaded: " + string.Join (", ", MoPubAds.loaded) + "; Java calls: " + string.Join (", ", AndroidJavaObject.calls));

		// Per Scenes, the play button sits at (0, 0, 10), so screen point (0, 0) hits it.
		Click (0, 0);
		Step ("clicked play: scene " + Application.loadedLevel + " loaded, isBack " + mainmenu.isBack);
		Frames (0.1f);
		var selection = Camera.main.GetComponent<LevelSelection> ();
		Step ("level selection: LevelOpen " + PlayerPrefs.GetInt ("LevelOpen") + ", " + selection.levels [0].name + " open "
			+ selection.levels [0].collider.enabled + ", " + selection.levels [1].name + " open " + selection.levels [1].collider.enabled
			+ "; ads shown: " + string.Join (", ", MoPubAds.shown));

		// The level1 button also sits at (0, 0, 10). It takes the click only if its collider was
		// enabled, as the previous step printed.
		Click (0, 0);
		Step ("clicked " + selection.levels [0].name + ": loading shown " + selection.loading.activeSelf + ", scene " + Application.loadedLevel + " loaded");
		Frames (0.1f);
		var dialogs = Camera.main.GetComponent<GameDialogs> ();
		var mission = GameObject.Find ("mission").GetComponent<missionstartt> ();
		Step ("level: cash " + dialogs.tmcash.text + ", mission dialog shown " + mission.missionsD.activeSelf);
		Frames (3);
		Step ("3 s later: mission dialog shown " + mission.missionsD.activeSelf);

		// The start button lies under the mission dialog, so the ray hits it only while that
		// dialog is active.
		Click (0, 0);
		Step ("clicked start: mission dialog shown " + mission.missionsD.activeSelf + ", timer on " + dialogs.GetComponent<TimeController> ().enabled
			+ ", pause button on " + GameObject.FindWithTag ("pause").collider.enabled + ", controls shown " + mission.gameC.activeSelf
			+ ", vehicle pads shown " + mission.gameV.activeSelf);

		var machine = GameObject.FindWithTag ("excavatorr").GetComponent<Detection2> ();
		var bays = new[] { machine.parking, machine.parking22, machine.parking33, machine.parking44, machine.parking55 };
		var arrows = new[] { machine.arrow1, machine.arrow2, machine.arrow3, machine.arrow4, machine.arrow5 };
		var progress = machine.backrod.GetComponent<raycastTruck> ().tmprogress;
		for (int i = 0; i < bays.Length; i++) {
			// Trigger contacts are not simulated. Entering a bay is delivered the way physics
			// would deliver it: OnTriggerEnter with the bay's collider.
			machine.SendMessage ("OnTriggerEnter", bays [i].collider);
			Step ("the machine enters " + bays [i].name + ": parkingcounter " + Detection2.parkingcounter + ", snapped to "
				+ machine.transform.position + ", bay shown " + bays [i].activeSelf + ", arrow shown " + arrows [i].activeSelf
				+ ", rod playing " + machine.backrod.animation.IsPlaying ("rodAnim"));
			// After the fifth bay there is no next bay whose opening could be waited for.
			if (i == bays.Length - 1)
				break;
			// The rod rides on the machine, over the bay's mud.
			machine.backrod.transform.position = machine.transform.position + new Vector3 (0, 10, 0);
			// A cap of 100 frames (10 s) keeps a bay that never opens from stalling the run.
			for (int f = 0; f < 100 && !bays [i + 1].activeSelf; f++)
				Engine.Frame (0.1f);
			Step ("mud loaded " + progress.text + ": " + bays [i + 1].name + " open " + bays [i + 1].activeSelf + ", arrow shown "
				+ arrows [i + 1].activeSelf + ", rod back " + machine.backrod.animation.IsPlaying ("rodAnimBack"));
		}
		Frames (1.5f);
		Step ("success dialog shown " + dialogs.success.activeSelf + ", cash " + dialogs.tmcash.text + ", LevelOpen "
			+ PlayerPrefs.GetInt ("LevelOpen") + ", time scale " + Time.timeScale + ", ads shown: " + string.Join (", ", MoPubAds.shown));

		// The main-menu button is invoked directly by message rather than by a click.
		dialogs.SendMessage ("Btn_Main");
		Frames (0.2f);
		Step ("main-menu button: scene " + Application.loadedLevel + ", ads shown: " + string.Join (", ", MoPubAds.shown));
	}
}
