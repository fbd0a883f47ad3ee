using UnityEngine;
using Xunit;

public class LevelSelectionTests
{
	static LevelSelection selection;

	static void Build (int levelOpen)
	{
		Application.platform = RuntimePlatform.Android;
		PlayerPrefs.DeleteAll ();
		if (levelOpen > 0)
			PlayerPrefs.SetInt ("LevelOpen", levelOpen);
		Host.Load (1, () => {
			var cam = Host.MainCamera ().gameObject;
			cam.AddComponent<AudioSource> ();
			selection = cam.AddComponent<LevelSelection> ();
			selection.levels = new GameObject[6];
			for (int i = 0; i < 6; i++) {
				selection.levels [i] = Host.Button ("level" + (i + 3), i * 20, 0);
				selection.levels [i].GetComponent<BoxCollider> ().enabled = false;
				selection.levels [i].AddComponent<SpriteRenderer> ();
			}
			selection.backBtn = Host.Button ("back", 0, 40);
			selection.left = Host.Button ("left", 20, 40);
			selection.rite = Host.Button ("rite", 40, 40);
			selection.secpart1 = Host.Make ("secpart1");
			selection.secpart1.AddComponent<Animation> ().clip = new AnimationClip { name = "slide" };
			selection.secpart1.SetActive (false);
			selection.lev = Host.Make ("lev");
			selection.loading = Host.Make ("loading");
			selection.loading.SetActive (false);
		});
		Engine.AddScene (0, "mainmenu", () => { });
		Engine.AddScene (3, "level3", () => { });
		Engine.AddScene (4, "level4", () => { });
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
		Assert.True (selection.levels [0].GetComponent<BoxCollider> ().enabled);
		Assert.False (selection.levels [0].GetComponent<SpriteRenderer> ().enabled);
		Assert.False (selection.levels [1].GetComponent<BoxCollider> ().enabled);
		Assert.True (selection.levels [1].GetComponent<SpriteRenderer> ().enabled);

		Host.Click (20, 0);
		Assert.Equal (1, Application.loadedLevel);
		Host.Click (0, 0);
		Assert.Equal (3, Application.loadedLevel);
		Assert.DoesNotContain ("Error", Host.log.ToString ());
	}

	[Fact]
	public void StoredSixOpensFiveLevelsAndTheLoadingShows ()
	{
		Build (6);
		Assert.Equal (5, selection.levelOpen);
		Assert.True (selection.levels [4].GetComponent<BoxCollider> ().enabled);
		Assert.False (selection.levels [5].GetComponent<BoxCollider> ().enabled);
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
		Host.Click (40, 40);
		Assert.True (selection.secpart1.activeSelf);
		Assert.True (selection.secpart1.animation.IsPlaying ("slide"));
		Assert.False (selection.lev.activeSelf);
		Host.Click (20, 40);
		Assert.False (selection.secpart1.activeSelf);
		Assert.True (selection.lev.activeSelf);
		Host.Frames (10);
		Assert.False (selection.lev.activeSelf);
		Assert.DoesNotContain ("Error", Host.log.ToString ());

		Host.Click (0, 40);
		Assert.Equal (0, Application.loadedLevel);
		Build (1);
		Input.keys.Add (KeyCode.Escape);
		Host.Frames (1);
		Input.keys.Clear ();
		Host.Frames (1);
		Assert.Equal (0, Application.loadedLevel);
	}
}
