/*
 * Runs the main menu. Awake sets up a bottom banner and preloads two interstitial ads, and Start
 * shows the banner and, on Android, creates a native exit dialog. Each frame a ray is cast from
 * the mouse into the scene. On a left click, the name of the hit collider picks the action: load
 * scene 1, open a store page, send feedback, or show the exit ad and dialog. The static isBack
 * flag outlives scene loads, so the game-end interstitial shows on every menu visit after play has
 * been clicked.
 */
using UnityEngine;
using System.Collections;

public class mainmenu : MonoBehaviour
{
	private Ray ray;
	private RaycastHit hit;
	public GameObject dialogexit;
	public GameObject fb;
	public GameObject exit;
	public GameObject play;
	public GameObject moreapps;
	public GameObject yes;
	public GameObject no;
	private AndroidJavaClass exitClass;
	private AndroidJavaObject exitClassObject;
	/// <summary>
	/// Static, so it survives scene loads; set when play is clicked and read in Start on the next
	/// menu visit.
	/// </summary>
	public static bool isBack;

	public static bool ads = false;

		
	
	void Awake ()
	{
		
		MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.BottomCenter);
		
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);

		MoPubAds.loadAd (MoPubAds._interstitialOnExit);
		
	}

	
	void Start ()
	{
	
	
		MoPubAds.showBanner ();
		AudioListener.volume = 1;

		// The native exit dialog object is created only on Android, and the Escape path in Update
		// checks the same platform before using it.
		if (Application.platform == RuntimePlatform.Android) {
			exitClass = new AndroidJavaClass ("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic<AndroidJavaObject> ("instance");
			exitClassObject.Call ("CreateExitDialog");
		}

		if (isBack) {
		
			MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);

		}
	
	
		

	}
	
	
	
	void Update ()
	{

		if (Input.GetKeyDown(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{

			MoPubAds.showAd (MoPubAds._interstitialOnExit);

			exitClassObject.Call("ShowExitDialog");


		}

		                        
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            
		if (Physics.Raycast(ray, out hit))
          
		{
			if (Input.GetMouseButtonDown(0)) 
			               
			{
				Debug.Log (hit.collider.name);
				if (hit.collider.name == "play") 
				{
					isBack = true;
			
					Application.LoadLevel (1);
				}
				if (hit.collider.name == "moreapps" || hit.collider.gameObject == moreapps ) 
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
				}
				if (hit.collider.name == "feedback") 
				{
					AGameUtils.SendFeedbackMail();
				}
				if (hit.collider.name == "exit") 
				{
					MoPubAds.showAd (MoPubAds._interstitialOnExit);

						exitClassObject.Call("ShowExitDialog");


				}

				
			}
		}


	}
	
	
	
	IEnumerator changecolor (GameObject gob)
	{
		yield return new WaitForSeconds (.2f);
		
		gob.GetComponent<SpriteRenderer>().color = Color.white;

	}
}
