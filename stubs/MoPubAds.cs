// Stand-in for the MoPub ad service: no ads are fetched; the ad unit ids are placeholders, and each
// call is printed and kept (banner shown, interstitials loaded and shown) for a run to read.
using System.Collections.Generic;
using UnityEngine;

public enum MoPubAdPosition
{
	BottomCenter,
}

public static class MoPubAds
{
	public const string _bannerAdUnitId = "banner-placeholder";
	public const string _interstitialOnGpEndId = "interstitial-game-end-placeholder";
	public const string _interstitialOnExit = "interstitial-exit-placeholder";
	public const string _interstitialOnSelectionId = "interstitial-selection-placeholder";

	public static bool bannerShown;
	public static HashSet<string> loaded = new HashSet<string> ();
	public static List<string> shown = new List<string> ();

	public static void initBanner (string adUnitId, MoPubAdPosition position)
	{
		Debug.Log ("Ad: banner " + adUnitId + " at " + position);
	}

	public static void loadAd (string adUnitId)
	{
		loaded.Add (adUnitId);
		Debug.Log ("Ad: interstitial " + adUnitId + " loaded");
	}

	/// <summary>Shows an interstitial only if it was loaded; it must be loaded again to show again.</summary>
	public static void showAd (string adUnitId)
	{
		if (!loaded.Remove (adUnitId)) {
			Debug.Log ("Ad: interstitial " + adUnitId + " not loaded, not shown");
			return;
		}
		shown.Add (adUnitId);
		Debug.Log ("Ad: interstitial " + adUnitId + " shown");
	}

	public static void showBanner ()
	{
		bannerShown = true;
		Debug.Log ("Ad: banner shown");
	}

	public static void hideBanner ()
	{
		bannerShown = false;
		Debug.Log ("Ad: banner hidden");
	}
}
