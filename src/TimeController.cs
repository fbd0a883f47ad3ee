using UnityEngine;

/// <summary>
/// Lives on the main camera beside GameDialogs; missionstartt enables it when play starts.
/// </summary>
public class TimeController : MonoBehaviour {

	public static bool isGamePaused;
	public static bool levelCompl;
	public static bool isTimeOver;
}
