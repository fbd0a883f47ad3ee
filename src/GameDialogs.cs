/*
 * Shows the end-of-level and pause panels and handles their buttons. Each Dia_ result method sets
 * TimeController.isGamePaused, shows its panel with the shared background, hides the gear, brake
 * and race pads, and requests an interstitial through ShowAdd. Dia_Success also saves level
 * progress. The buttons load scenes by build index.
 */
using UnityEngine;

public class GameDialogs : MonoBehaviour {

	private int cash;

	public GameObject success;
	public GameObject failed;
	public GameObject timesup;
	public GameObject gameover;
	public GameObject paused;
	public GameObject allBG;
	public GameObject gearpad;
	public GameObject breakpad;
	public GameObject racepad;
	public GameObject siren;
	
	public TextMesh timesuccess;
	public TextMesh timefail;
	public TextMesh tmcash;
	
	public GameObject btn_Paused;
	public GameObject joystickcontrols;
	private bool adShown;
	public GameObject loading;
	private int[] timeToCompleteLevels = new int[]{0,0,0,10,160,140,120,100,120,130,145,150,165};
	public static bool ads = false;

	void Awake() {
		// Preloads the interstitial that ShowAdd shows later, and hides any banner left showing,
		// since Dia_Paused shows one.
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
		MoPubAds.hideBanner();
	}

	void Start () {
		// enim sets timeScale to 0 and levelComplete the listener volume; both persist across scene
		// loads, so they are restored here.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		// Looked up by path, which replaces any inspector value with the pause object under
		// excavatorcontrollers.
		btn_Paused = GameObject.Find("excavatorcontrollers/pause");
		
		adShown = false;
		tmcash.text = PlayerPrefs.GetInt ("Cash").ToString ();
	}
	
	void Update () {
		
	}
	
	public void ShowAdd() {
		btn_Paused.SetActive(false);
		
		// adShown limits this dialog to one interstitial per scene load.
		if(!adShown) {
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
			adShown = true;
		}
	}
	
	public void Dia_Success(){
		TimeController.isGamePaused = true;
		success.SetActive(true);
		allBG.SetActive(true);
		DisableVehControls(false);
		
		
		ShowAdd();
		// Progress is stored as build index minus one and only ever raised. Example: finishing
		// scene 4 with LevelOpen 2 saves 3, which LevelSelection then uses as the count of
		// unlocked levels.
		if(PlayerPrefs.GetInt("LevelOpen") < Application.loadedLevel-1)
			PlayerPrefs.SetInt("LevelOpen",Application.loadedLevel-1);
	}
	
	public void Dia_Failed(){
		TimeController.isGamePaused = true;
		failed.SetActive(true);
		allBG.SetActive(true);
		DisableVehControls(false);
		ShowAdd();
	}
	
	/// <summary>
	/// true shows the pause panel and banner and hides the pads; false reverses that. The pause
	/// button is hidden in both cases, and Btn_Resume shows it again.
	/// </summary>
	public void Dia_Paused(bool a){
		paused.SetActive(a);
		allBG.SetActive(a);
		DisableVehControls(!a);
		btn_Paused.SetActive(false);
		
		if(a)
			MoPubAds.showBanner();
		else
			MoPubAds.hideBanner();
		
	}
	
	public void Dia_GameOver(){
		TimeController.isGamePaused = true;
		gameover.SetActive(true);
		allBG.SetActive(true);
		DisableVehControls(false);
		ShowAdd();
	}
	
	public void Dia_TimesUp(){
		TimeController.isGamePaused = true;
		timesup.SetActive(true);
		allBG.SetActive(true);
		DisableVehControls(false);
		ShowAdd();
	}
	
	public void DisableVehControls(bool a){
		gearpad.SetActive(a);
		breakpad.SetActive(a);
		racepad.SetActive(a);
	}
	
	public void Btn_Main(){
		Application.LoadLevel(0);
	}
	
	public void Btn_Restart(){
		ShowAdd();
		Application.LoadLevel(Application.loadedLevel);
		loading.SetActive(true);
		joystickcontrols.SetActive(false);
	}
	
	/// <summary>
	/// Relies on the next level being the next scene in build order.
	/// </summary>
	public void Btn_Next(){
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	public void Btn_Resume(){
		Dia_Paused(false);
		TimeController.isGamePaused = false;
		Time.timeScale = 1;
		btn_Paused.SetActive(true);
	}
	
}
