/*
 * Tests the level-selection screen built by Scenes.LevelSelection on Android, with the stored
 * LevelOpen cleared or set before each load. Scenes 0, 3 and 4 are registered empty so the back
 * and level buttons have targets. The button at (0, 0) opens the first level and the one at (20,
 * 0) the second.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests
{
	static LevelSelection selection;

	static void Build (int levelOpen)
	{
		Application.platform = RuntimePlatform.Android;
		PlayerPrefs.DeleteAll ();
		// Zero stores nothing, and the screen then falls back to 1.
		if (levelOpen > 0)
			PlayerPrefs.SetInt ("LevelOpen", levelOpen);
		Host.Load (1, () => selection = Scenes.LevelSelection ());
		Engine.AddScene (0, "mainmenu", () => { });
		Engine.AddScene (3, "level1", () => { });
		Engine.AddScene (4, "level2", () => { });
		Host.Frames (1);
	}

	[Fact]
	public void LevelSelection ()
	{
		MoPubAds.shown.Clear ();
		AndroidJavaObject.calls.Clear ();
		Build (0);
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelOpen"));
		Assert.Contains (MoPubAds._interstitialOnSelectionId, MoPubAds.shown);
		Assert.Contains ("com.unity.exitdialog.MainActivity.CreateExitDialog", AndroidJavaObject.calls);
		// An unlocked level has its collider on and its sprite off; a locked one is the reverse.
		Assert.True (selection.levels [0].GetComponent<BoxCollider> ().enabled);
		Assert.False (selection.levels [0].GetComponent<SpriteRenderer> ().enabled);
		Assert.False (selection.levels [1].GetComponent<BoxCollider> ().enabled);
		Assert.True (selection.levels [1].GetComponent<SpriteRenderer> ().enabled);

		// The second level is locked, so clicking it leaves scene 1 loaded.
		Host.Click (20, 0);
		Assert.Equal (1, Application.loadedLevel);
		Host.Click (0, 0);
		Assert.Equal (3, Application.loadedLevel);
		Host.NoErrors ();
	}

	[Fact]
	public void StoredSixOpensFiveLevelsAndTheLoadingShows ()
	{
		// A stored 6 gives only 5 open levels, so the sixth button stays off.
		Build (6);
		Assert.Equal (5, selection.levelOpen);
		Assert.True (selection.levels [4].GetComponent<BoxCollider> ().enabled);
		Assert.False (selection.levels [5].GetComponent<BoxCollider> ().enabled);
		// A press with no release is enough to show loading and start level 4.
		Input.mousePosition = new Vector3 (20, 0, 0);
		Input.mouseButton = true;
		Host.Frames (1);
		Assert.True (selection.loading.activeSelf);
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void PagesTurnAndBackGoesToThePreviousScene ()
	{
		Build (1);
		// (40, 40) turns to the second page and (20, 40) turns back; the first page's object hides
		// again 1 s later.
		Host.Click (40, 40);
		Assert.True (selection.secpart1.activeSelf);
		Assert.True (selection.secpart1.animation.IsPlaying ("secpart"));
		Assert.False (selection.lev.activeSelf);
		Host.Click (20, 40);
		Assert.False (selection.secpart1.activeSelf);
		Assert.True (selection.lev.activeSelf);
		Host.Frames (10);
		Assert.False (selection.lev.activeSelf);
		Host.NoErrors ();

		Host.Click (0, 40);
		Assert.Equal (0, Application.loadedLevel);
		Build (1);
		// Escape held for a single frame also returns to scene 0.
		Input.keys.Add (KeyCode.Escape);
		Host.Frames (1);
		Input.keys.Clear ();
		Host.Frames (1);
		Assert.Equal (0, Application.loadedLevel);
	}
}
