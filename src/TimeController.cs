using UnityEngine;

/// <summary>
/// Lives on the main camera beside GameDialogs; missionstartt enables it when play starts. Counts
/// levelTime down while the game is not paused, and at zero shows the time's-up dialog.
/// </summary>
public class TimeController : MonoBehaviour {

	public static bool isGamePaused;
	public static bool levelCompl;
	public static bool isTimeOver;
	public float levelTime;

	void Awake () {
		// Statics survive scene loads, so each level starts them afresh.
		isGamePaused = false;
		levelCompl = false;
		isTimeOver = false;
	}

	void Update () {
		if (isGamePaused || isTimeOver)
			return;
		levelTime -= Time.deltaTime;
		if (levelTime <= 0) {
			isTimeOver = true;
			GetComponent<GameDialogs> ().Dia_TimesUp ();
		}
	}
}
