/*
 * Runs the level-select screen. Awake adjusts the saved LevelOpen and caches it. Each frame,
 * Update unlocks the first levelOpen buttons and raycasts from the mouse. A click on any collider
 * other than back, left or rite loads the scene named after that collider.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection : MonoBehaviour {
	public bool check;
	public GameObject backBtn;
	public GameObject loading;
	public GameObject left;
	public GameObject rite;
	public GameObject secpart1;
	public GameObject secpart2;
	public GameObject lev;
	RaycastHit hit;
	public GameObject[] levels;
	public int levelOpen;
	public AudioClip bsound;
	
	AndroidJavaClass exitClass;
	AndroidJavaObject exitClassObject;

	void Awake() {
		MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);

		Debug.Log(PlayerPrefs.GetInt("LevelOpen"));
		// A missing or zero value becomes 1, so the first level is always unlocked; a saved 6 is
		// capped back to 5.
		if(PlayerPrefs.GetInt ("LevelOpen") == 0) {
			PlayerPrefs.SetInt("LevelOpen",1);
		}

		if(PlayerPrefs.GetInt ("LevelOpen") == 6) {
			PlayerPrefs.SetInt("LevelOpen",5);
		}
		
		levelOpen = PlayerPrefs.GetInt("LevelOpen");
	}

	void Start () {
		


		MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
		
		if(Application.platform == RuntimePlatform.Android) {
			exitClass = new AndroidJavaClass ("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
			exitClassObject.Call("CreateExitDialog");
		}
	}
	


	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
			Application.LoadLevel(Application.loadedLevel-1);
		
		// Example: levelOpen 3 enables the colliders of levels[0] to levels[2] and hides their
		// sprites; the array needs at least levelOpen entries.
		for(int i=0;i<levelOpen;i++)
		{
			levels[i].GetComponent<BoxCollider>().enabled = true;
			levels[i].GetComponent<SpriteRenderer>().enabled = false;
		}

		 check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		if(check)
			if(Input.GetMouseButtonDown(0)){
				audio.PlayOneShot(bsound);
			if(hit.collider!=null && hit.collider.gameObject!=backBtn && hit.collider.gameObject!=left && hit.collider.gameObject!=rite){
				loading.SetActive(true);
				// Scenes are loaded by collider name, so each level button must be named exactly
				// like its scene.
				Application.LoadLevel(hit.collider.name);
			}
			


			if (hit.collider.gameObject == backBtn) {
			Application.LoadLevel(Application.loadedLevel - 1);
			}
			
			if (hit.collider.gameObject == left) {
			secpart1.SetActive(false);
			lev.SetActive(true);
				}
			if (hit.collider.gameObject == rite) {
			secpart1.SetActive(true);
				secpart1.animation.Play();
				lev.SetActive(false);
				StartCoroutine("del");
			}
				}
	}
IEnumerator del(){
		yield return new WaitForSeconds(1);
		lev.SetActive(false);
		}
}
