/*
 * Parks a vehicle in a sequence of bays and ends the level when the last bay is reached. Entering
 * a trigger named Parking through Parking4 deactivates that trigger, makes the rigidbody kinematic
 * and snaps the vehicle onto a reference object. It also sets the static parkingcounter to the bay
 * number. In levels 3 and 4 it then enables raycastTruck on the backrod object and plays rodAnim;
 * Update waits for raycastTruck.counter to reach 42, plays rodAnimBack and activates the next bay
 * and its arrow. Parking5 and TimeController.levelCompl both lead to enim, which shows the success
 * dialog, stops time and awards cash.
 */
using UnityEngine;
using System.Collections;

public class Detection2 : MonoBehaviour {

	private RaycastHit hit;                             
	public GameObject parking;
	public GameObject parking3;
	public GameObject backrod;
	public GameObject parkingRef;
	public GameObject parkingRef2;
	public GameObject parkingRef3;
	public GameObject parkingRef4;
	public GameObject parkingRef5;
	public GameObject parkingRef6;


	bool parked;
	bool parked2;
    bool parked11;
    bool parked22;
    private Camera cam;
	private bool b;
	public GameObject[] jalnotraLife;

	public AudioClip completeSound;
	public AudioClip crash;
	public Transform park;
	public Transform park2;
	public Transform parkTwo1;
	public Transform parkTwo2;
	int levels;
	bool charbost;
	public TextMesh tmCash;
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;
	public GameObject arrow4;
	public GameObject arrow5;
	public GameObject arrow6;

	/// <summary>
	/// Saved in Awake so UnFreezeConstraints can put back the constraints the rigidbody had at
	/// load, after FreezeConstraints has replaced them.
	/// </summary>
	private RigidbodyConstraints originalConstraints;

	public static bool c2;
	public GameObject front;
	public GameObject hand;
	public GameObject woodsb;
	float direction;
	float direction2;
	public Transform target;
	public Transform parkk;
	public Transform parkk2;
	/// <summary>
	/// Static, so the bay number set in OnTriggerEnter is read by Update and reachable as
	/// Detection2.parkingcounter; Start sets it to 0, and Parking5 sets it to 0 so no Update branch
	/// can match afterwards.
	/// </summary>
	public static int parkingcounter;
	public GameObject parking22;
	public GameObject parking33;
	public GameObject parking44;
	public GameObject parking55;
	public GameObject wall2;
	public GameObject liefs;
	bool parking3Done;
	bool parking2Done;
	bool parking4Done;
	bool parkingDone;
	public GameObject gamecontrol;
	public GameObject hukIcon;
	public GameObject hukIcon2;
	int life = 150;
	public int lifeCount;
	
	bool isCollided;
	/// <summary>
	/// Static, so every Detection2 instance shares it and enim adds the cash at most once until
	/// Start runs again.
	/// </summary>
	private static bool cashAwarded = false;

	void Awake(){
		originalConstraints = rigidbody.constraints;
	}
	
	public void FreezeConstraints() {
		// Freezes every position and rotation axis; level 4 calls this on bay entry, and Update
		// undoes it with UnFreezeConstraints once the rod sequence reports back.
		rigidbody.constraints = (RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation);
	}
	
	public void UnFreezeConstraints () {
		rigidbody.constraints = originalConstraints;
	}

	public AudioClip failSound;

	void Start () {
		// cashAwarded is static and survives scene reloads. Resetting it here lets each level load
		// award cash once.
		cashAwarded = false;
		parked11 = false;
		parkingcounter = 0;
		charbost = false;
		

		// FindWithTag only finds active objects, so an active object tagged pause must exist in
		// the scene when Start runs.
		GameObject.FindWithTag("pause").SetActive(true);
		levels = Application.loadedLevel;
		// enim uses this camera to reach its GameDialogs component.
		cam = GameObject.FindWithTag ("MainCamera").camera;
		b = false;


	
	}
	/// <summary>
	/// Both coroutines wait 0.1 s and then send a message up the main camera's hierarchy: targetC
	/// sends SetTar2 when the vehicle is released, and targetC2 sends SetTar when it is frozen in a
	/// bay.
	/// </summary>
	IEnumerator targetC(){
		yield return new WaitForSeconds(.1f);
		GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar2");
	}
	IEnumerator targetC2(){
		yield return new WaitForSeconds(.1f);
		GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar");
	}
	void Update () {
		// Each branch runs once raycastTruck.counter reaches 42 after bay N was handled, and it
		// sets the counter back to 0 so it does not fire again on the next frame. Example: after
		// Parking2 sets parkingcounter to 2, a counter of 42 plays rodAnimBack and shows parking33
		// and arrow3.
		if (raycastTruck.counter == 42 && parkingcounter == 1) {
			backrod.animation.Play ("rodAnimBack");

			// Level 4 reverses what the bay entry did: it restores the constraints and points the
			// camera back with SetTar2.
			if(Application.loadedLevel == 4){
				UnFreezeConstraints();
				StartCoroutine("targetC");
			}
			raycastTruck.counter = 0;
			parking22.SetActive (true);
			arrow2.SetActive (true);

		} else if (raycastTruck.counter == 42 && parkingcounter == 2) {
				raycastTruck.counter = 0;
				backrod.animation.Play ("rodAnimBack");
				if(Application.loadedLevel == 4){
					UnFreezeConstraints();
					StartCoroutine("targetC");
				}
				parking33.SetActive (true);
				arrow3.SetActive (true);
		} else if (raycastTruck.counter == 42 && parkingcounter == 3) {
				raycastTruck.counter = 0;
				backrod.animation.Play ("rodAnimBack");
				if(Application.loadedLevel == 4){
					UnFreezeConstraints();
					StartCoroutine("targetC");
				}
				parking44.SetActive (true);
				arrow4.SetActive (true);
		} else if (raycastTruck.counter == 42 && parkingcounter == 4) {
			raycastTruck.counter = 0;
			backrod.animation.Play ("rodAnimBack");
			if(Application.loadedLevel == 4){
				UnFreezeConstraints();
				StartCoroutine("targetC");
			}
			parking55.SetActive (true);
			arrow5.SetActive (true);
		}



		// The flag is cleared, so it starts one enim. The static cashAwarded keeps the cash award to
		// one.
		if (TimeController.levelCompl) {
						TimeController.levelCompl = false;
						StartCoroutine ("enim");
				}
		// Casts up to 20 units along the vehicle's local down direction, taken from the negated
		// local up, into hit.
		Vector3 fwd = transform.TransformDirection(Vector3.up);
	    if (Physics.Raycast(transform.position, -fwd, out hit, 20)){
				}
		}




	/// <summary>
	/// Bays are matched by collider name. The Done flags keep Parking through Parking4 from being
	/// handled twice, while Parking5 and Parking6 rely only on their trigger object being
	/// deactivated.
	/// </summary>
	void OnTriggerEnter(Collider col){
		// The parking*Done flags stop a bay from being handled twice. The trigger object is also
		// deactivated.
		if (col.collider.name == "Parking"&& !parkingDone)
		{
				
			col.collider.gameObject.SetActive(false);
			// Selects the first branch in Update for when the rod sequence finishes.
			Detection2.parkingcounter = 1;
			
				
			// In level 5 the bay hands control away. It disables the CarController, Detection2 and
			// Rotation components on the object tagged excavatorr, hides gamecontrol and sends
			// SetTar3 to the camera.
			if(Application.loadedLevel == 5){
							hukIcon.SetActive(true);
							((CarController)GameObject.FindWithTag ("excavatorr").GetComponent("CarController")).enabled = false;
								GameObject.FindWithTag ("excavatorr").GetComponent<Detection2>().enabled = false;
								((Rotation)GameObject.FindWithTag ("excavatorr").GetComponent("Rotation")).enabled = false;
								gamecontrol.SetActive(false);
								GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar3");
							}

			Debug.Log("parking counter"+Detection2.parkingcounter);

		
			// Kinematic, so physics cannot push the vehicle off the spot it is snapped to; del
			// turns this off again one second later in levels 3, 4 and 7.
			transform.rigidbody.isKinematic = true;
			arrow1.SetActive(false);
					
			// Only x and z come from parkingRef; y keeps the vehicle's current height, while the
			// rotation is copied in full.
			transform.position = new Vector3(parkingRef.transform.position.x,transform.position.y,parkingRef.transform.position.z);

			transform.rotation = parkingRef.transform.rotation;
			// Level 4 freezes the constraints and retargets the camera with SetTar after 0.1 s;
			// the matching Update branch later undoes both.
			if(Application.loadedLevel == 4){
				FreezeConstraints();	
				StartCoroutine("targetC2");
			}
			// Level 7 enables raycastTruck and releases the rigidbody after one second, but plays
			// no rod animation.
			if(Application.loadedLevel == 7){
				((Behaviour)GameObject.FindWithTag ("backrod").GetComponent("raycastTruck")).enabled = true;
				StartCoroutine("del");
			}
			if(Application.loadedLevel == 3 || Application.loadedLevel == 4){
				((Behaviour)GameObject.FindWithTag ("backrod").GetComponent("raycastTruck")).enabled = true;
				backrod.animation.Play ("rodAnim");
				StartCoroutine("del");
			}
				

			parkingDone = true;
		}

		if (col.collider.name == "Parking3"&& !parking3Done)
		{
			col.collider.gameObject.SetActive(false);
			if(Application.loadedLevel == 4){
				FreezeConstraints();	
				StartCoroutine("targetC2");
			}
			if(Application.loadedLevel == 5){
				hukIcon.SetActive(true);
				((CarController)GameObject.FindWithTag ("excavatorr").GetComponent("CarController")).enabled = false;
				GameObject.FindWithTag ("excavatorr").GetComponent<Detection2>().enabled = false;
								((Rotation)GameObject.FindWithTag ("excavatorr").GetComponent("Rotation")).enabled = false;
								gamecontrol.SetActive(false);
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar3");
							}
			
			
			transform.rigidbody.isKinematic = true;
			arrow3.SetActive(false);
			Detection2.parkingcounter = 3;
			
			
			transform.position = new Vector3(parkingRef3.transform.position.x,transform.position.y,parkingRef3.transform.position.z);
			transform.rotation = parkingRef3.transform.rotation;
			if(Application.loadedLevel == 3 || Application.loadedLevel == 4){
				((Behaviour)GameObject.FindWithTag ("backrod").GetComponent("raycastTruck")).enabled = true;
				backrod.animation.Play ("rodAnim");
				StartCoroutine("del");
			}
			parking3Done = true;
		}
		if (col.collider.name == "Parking2"&& !parking2Done)
		{
			col.collider.gameObject.SetActive(false);
			if(Application.loadedLevel == 4){
				FreezeConstraints();	
				StartCoroutine("targetC2");
			}
			if(Application.loadedLevel == 5){
				hukIcon.SetActive(true);
				((CarController)GameObject.FindWithTag ("excavatorr").GetComponent("CarController")).enabled = false;
				GameObject.FindWithTag ("excavatorr").GetComponent<Detection2>().enabled = false;
								((Rotation)GameObject.FindWithTag ("excavatorr").GetComponent("Rotation")).enabled = false;
								gamecontrol.SetActive(false);
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar3");
							}
			
			
			transform.rigidbody.isKinematic = true;
			arrow2.SetActive(false);
			Detection2.parkingcounter = 2;
			
			
			transform.position = new Vector3(parkingRef2.transform.position.x,transform.position.y,parkingRef2.transform.position.z);
			transform.rotation = parkingRef2.transform.rotation;
			if(Application.loadedLevel == 3 || Application.loadedLevel == 4){
				((Behaviour)GameObject.FindWithTag ("backrod").GetComponent("raycastTruck")).enabled = true;
				backrod.animation.Play ("rodAnim");
				StartCoroutine("del");
			}
			parking2Done = true;
		}
		if (col.collider.name == "Parking4"&& !parking4Done)
		{
			col.collider.gameObject.SetActive(false);
			if(Application.loadedLevel == 4){
				FreezeConstraints();	
				StartCoroutine("targetC2");
			}
			if(Application.loadedLevel == 5){
				hukIcon.SetActive(true);
				((CarController)GameObject.FindWithTag ("excavatorr").GetComponent("CarController")).enabled = false;
				GameObject.FindWithTag ("excavatorr").GetComponent<Detection2>().enabled = false;
								((Rotation)GameObject.FindWithTag ("excavatorr").GetComponent("Rotation")).enabled = false;
								gamecontrol.SetActive(false);
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar3");
							}
			
			
			transform.rigidbody.isKinematic = true;
			arrow4.SetActive(false);
			Detection2.parkingcounter = 4;
			
			
			transform.position = new Vector3(parkingRef4.transform.position.x,transform.position.y,parkingRef4.transform.position.z);
			transform.rotation = parkingRef4.transform.rotation;
			if(Application.loadedLevel == 3 || Application.loadedLevel == 4){
				((Behaviour)GameObject.FindWithTag ("backrod").GetComponent("raycastTruck")).enabled = true;
				backrod.animation.Play ("rodAnim");
				StartCoroutine("del");
			}
			parking4Done = true;
		}
		// Final bay: it needs no rod sequence and starts enim directly, which completes the level
		// after one second.
		if (col.collider.name == "Parking5")
		{
			col.collider.gameObject.SetActive(false);
			
			Detection2.parkingcounter = 0;
			transform.rigidbody.isKinematic = true;
			gamecontrol.SetActive(false);
			transform.position = new Vector3(parkingRef5.transform.position.x,transform.position.y,parkingRef5.transform.position.z);
			transform.rotation = parkingRef5.transform.rotation;
			StartCoroutine("enim");
		}
		// Parking6 snaps and freezes the vehicle but does not complete the level here; it shows
		// hukIcon2 and retargets the camera with SetTar3.
		if (col.collider.name == "Parking6")
		{
			col.collider.gameObject.SetActive(false);
			
			transform.rigidbody.isKinematic = true;
			gamecontrol.SetActive(false);
			transform.position = new Vector3(parkingRef6.transform.position.x,transform.position.y,parkingRef6.transform.position.z);
			transform.rotation = parkingRef6.transform.rotation;

			hukIcon2.SetActive(true);
			GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar3");
		}
	}

	/// <summary>
	/// Returns the snapped vehicle to physics one second after the bay entry that started it.
	/// </summary>
	IEnumerator del(){
		yield return new WaitForSeconds(1f);
			transform.rigidbody.isKinematic = false;

	}

	/// <summary>
	/// Completion path for both Parking5 and TimeController.levelCompl. The vehicle is made
	/// kinematic again because the levelCompl path reaches this without any bay snap. Setting
	/// timeScale to 0 halts scaled-time waits, and GameDialogs.Start sets it back to 1 on the next
	/// scene load.
	/// </summary>
	IEnumerator enim(){
		yield return new WaitForSeconds(1f);
		transform.rigidbody.isKinematic = true;
		base.audio.clip = completeSound;
		base.audio.PlayOneShot(completeSound);
		cam.GetComponent<GameDialogs>().Dia_Success();
		gamecontrol.SetActive(false);
		Time.timeScale = 0;
	
		if(!cashAwarded){
			// Read-modify-write of the saved total: for example, 250 becomes 350, and the new
			// value is shown in tmCash.
			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 100);
			tmCash.text = PlayerPrefs.GetInt ("Cash").ToString ();
			cashAwarded = true;
		}
	}
	void OnCollisionEnter(Collision col){
		
		
		// isCollided is set on the first contact with anything not tagged ground, roadpatch, wood2
		// or parkref.
		if(col.collider.tag!= "ground" && col.collider.tag!="roadpatch" && col.collider.tag != "wood2" && col.collider.tag!="parkref" && !isCollided){

			isCollided = true;
			
		}
		if (col.collider.name == "cone") {
			Debug.Log("Bus Takra with Cone");
		}
	}

	void OnCollisionExit(Collision col){
		// Cleared when leaving any collider not tagged ground, including the roadpatch, wood2 and
		// parkref ones that never set it.
		if(col.collider.tag!= "ground" ){
 			isCollided = false;
		}
	}




}
