/*
 * Tests the main menu on Android: its ads, the native exit dialog reached through
 * AndroidJavaObject, the buttons at (0, 0), (20, 0), (40, 0) and (60, 0), and the static
 * mainmenu.isBack flag. With isBack set, loading shows the game-end interstitial. Play sets the
 * flag again.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	static void Build ()
	{
		Application.platform = RuntimePlatform.Android;
		AndroidJavaObject.calls.Clear ();
		MoPubAds.shown.Clear ();
		Host.Load (0, () => Scenes.MainMenu ());
		Engine.AddScene (1, "levelselection", () => { });
		Host.Frames (1);
	}

	[Fact]
	public void MainMenu ()
	{
		// With isBack set, loading shows exactly the game-end interstitial and the banner.
		mainmenu.isBack = true;
		Build ();
		Assert.True (MoPubAds.bannerShown);
		Assert.Equal (new[] { MoPubAds._interstitialOnGpEndId }, MoPubAds.shown);
		Assert.Contains (MoPubAds._interstitialOnExit, MoPubAds.loaded);
		// Index 1 of the recorded Android calls is the exit-dialog creation.
		Assert.Equal ("com.unity.exitdialog.MainActivity.CreateExitDialog", AndroidJavaObject.calls [1]);

		// (20, 0) opens the store page, (40, 0) a mail link, and (60, 0) the exit ad and dialog.
		Host.Click (20, 0);
		Assert.StartsWith ("https://play.google.com/store/apps/developer", Application.lastURL);
		Host.Click (40, 0);
		Assert.StartsWith ("mailto:", Application.lastURL);
		Host.Click (60, 0);
		Assert.Contains (MoPubAds._interstitialOnExit, MoPubAds.shown);
		Assert.Equal ("com.unity.exitdialog.MainActivity.ShowExitDialog", AndroidJavaObject.calls [2]);

		mainmenu.isBack = false;
		Host.Click (0, 0);
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (mainmenu.isBack);
		Host.NoErrors ();
	}

	[Fact]
	public void BackKeyShowsTheExitAdAndDialogWithoutTheGameEndAd ()
	{
		mainmenu.isBack = false;
		Build ();
		Assert.Empty (MoPubAds.shown);
		Input.keys.Add (KeyCode.Escape);
		// The key stays held for two frames, yet the exit ad and dialog come once, for three
		// Android calls in all.
		Host.Frames (2);
		Assert.Equal (new[] { MoPubAds._interstitialOnExit }, MoPubAds.shown);
		Assert.Equal ("com.unity.exitdialog.MainActivity.ShowExitDialog", AndroidJavaObject.calls [2]);
		Assert.Equal (3, AndroidJavaObject.calls.Count);
	}

	[Fact]
	public void PlayButton ()
	{
		mainmenu.isBack = false;
		Host.Load (0, () => Scenes.Make ("buttons").AddComponent<MainButtons> ());
		Engine.AddScene (1, "levelselection", () => { });
		Host.Frames (1);
		GameObject.Find ("buttons").SendMessage ("Btn_Play");
		Host.Frames (1);
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (mainmenu.isBack);
	}
}
