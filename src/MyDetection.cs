/*
 * Drives a vehicle through a fixed chain of trigger checkpoints in each scene, and handles clicks
 * on an on-screen joystick sprite. Update casts a ray from UIcamera under the mouse. On a press
 * over joy, it swaps the joystick sprite and plays an up or down clip on craneinnerpipe.
 * OnTriggerEnter picks a branch by Application.loadedLevel, then by the touched trigger's name. A
 * parking trigger snaps this object onto its matching reference, while a box trigger reveals a
 * building and switches on the next parking trigger and arrow. Delayed effects run as coroutines
 * started by name, and the last box of a scene chains dust, a building drop and finally
 * levelComplete, which pauses the game.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Expects a Rigidbody on this object, because every checkpoint handler toggles
/// transform.rigidbody.isKinematic, and an AudioSource, which levelComplete plays.
/// </summary>
public class MyDetection : MonoBehaviour
{

    /// <summary>
    /// Buildings g1 to g8 are switched on one per box trigger, each playing its matching
    /// fallbuilding clip; g1 also gets a downward force every frame in Update.
    /// </summary>
    public GameObject g1;
    public GameObject g2;
    public GameObject g3;
    public GameObject g4;
    public GameObject g5;
    public GameObject g6;
    public GameObject g7;
    public GameObject g8;    

	/// <summary>
	/// Objects hidden when their box step runs. The handler that runs is chosen by the touched
	/// collider's name string, but the object hidden comes from these fields.
	/// </summary>
	public GameObject boxtohide;
	public GameObject boxtohide2;
	public GameObject boxtohide3;
	public GameObject boxtohide4;
	public GameObject boxtohide5;
	public GameObject boxtohide6;
	public GameObject boxtohide7;
	public GameObject boxtohide8;
	/// <summary>
	/// Animated 4 s after a scene's last box: groupToDrop with Buildingdrop by dropbuilding,
	/// groupToDrop2 with Buildingdrop2 by dropbuilding2.
	/// </summary>
	public GameObject groupToDrop;
	public GameObject groupToDrop2;

	/// <summary>
	/// Within this class balde is only switched on, by the scene 6 fourth-box step, and crane is
	/// only switched off, by target2.
	/// </summary>
	public GameObject balde;
	public GameObject crane;
	public GameObject gamecontrols;
	/// <summary>
	/// Update compares the raycast hit against this object; in scenes 2 and 5, and the first four
	/// steps of scene 6, it is shown at each parking and hidden at each box.
	/// </summary>
	public GameObject joy;
	public GameObject Boldozer;
	public GameObject craneinnerpipe;

	/// <summary>
	/// Arrow k is hidden when parking trigger k is reached; arrows 2 to 8 are switched on by the
	/// box step just before them.
	/// </summary>
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;
	public GameObject arrow4;
	public GameObject arrow5;
	public GameObject arrow6;
	public GameObject arrow7;
	public GameObject arrow8;
 
	/// <summary>
	/// Reused every frame by Update; hit holds a valid result only when Physics.Raycast returned
	/// true.
	/// </summary>
	private Ray ray;
	private RaycastHit hit;

	/// <summary>
	/// Camera whose screen point under the mouse becomes the picking ray; Physics.Raycast tests 3D
	/// colliders, so joy needs a 3D collider to be clicked.
	/// </summary>
	public Camera UIcamera;

	/// <summary>
	/// Switched on by showdustandpartical or newshowdustandpartical; dust2 and particalss2 are
	/// switched on only by lvlcomplete4.
	/// </summary>
	public GameObject dust;
	public GameObject dust2;

	public GameObject particalss;
	public GameObject particalss2;

	/// <summary>
	/// Only the clip names are used, as keys into craneinnerpipe's Animation component, so both
	/// clips must be added to that component.
	/// </summary>
	public AnimationClip up;
	public AnimationClip down;

	/// <summary>
	/// Each parking object is a trigger checkpoint, and its parkingRef gives the x, z position and
	/// rotation the vehicle snaps to; parking2 to parking8 are switched on by the preceding box
	/// step.
	/// </summary>
	public GameObject parking;
	public GameObject parkingRef;

	public GameObject parking2;
	public GameObject parkingRef2;

	public GameObject parking3;
	public GameObject parkingRef3;

	public GameObject parking4;
	public GameObject parkingRef4;

	public GameObject parking5;
	public GameObject parkingRef5;

	public GameObject parking6;
	public GameObject parkingRef6;

	public GameObject parking7;
	public GameObject parkingRef7;

	public GameObject parking8;
	public GameObject parkingRef8;

    private int counter;

	bool firstbox = true;

	public AnimationClip	Buildingdrop;
	public AnimationClip Buildingdrop2;

	/// <summary>
	/// Clip names played on g1 to g8; like up and down, each must exist in the Animation component
	/// of the object it is played on.
	/// </summary>
	public AnimationClip fallbuilding;
	public AnimationClip fallbuilding2;
	public AnimationClip fallbuilding3;
	public AnimationClip fallbuilding4;
	public AnimationClip fallbuilding5;
	public AnimationClip fallbuilding6;
	public AnimationClip fallbuilding7;
	public AnimationClip fallbuilding8;

	/// <summary>
	/// Shown on joy after a click: joyForward when the click raises the pipe, joyReverse when it
	/// lowers it.
	/// </summary>
	public Sprite joyForward;
	public Sprite joyReverse;

	/// <summary>
	/// isjoystickup is the action the next click takes, not the pipe's current pose: true makes the
	/// next click raise the pipe, and then it flips. Box steps play down on the pipe without
	/// changing it. forceValue is the size of the downward force added to g1 each frame.
	/// </summary>
	public bool isForwardGear;
	public bool isjoystickup;
	public float forceValue;
	// Use this for initialization
	void Start ()
    {
  	}

	void FixedUpdate ()
	{
  
	}

	// Update is called once per frame
	void Update ()
	{
		// With forceValue 20, a force of (0, -20, 0) is added in the default Force mode each
		// frame.
		g1.rigidbody.AddForce(Vector3.down*forceValue); 

		Debug.Log("sds");
		// Ray from UIcamera through the pointer's pixel; the raycast reports only the nearest
		// collider, so anything in front of joy takes the click instead.
		ray = UIcamera.ScreenPointToRay (Input.mousePosition);  
		if (Physics.Raycast (ray, out hit)) 
		{
			// GetMouseButtonDown is true only in the frame the left button goes down, so holding
			// the button toggles the joystick once.
			if (Input.GetMouseButtonDown (0)) 
			{
				Debug.Log (hit.collider.name);

				if (hit.collider.gameObject == joy) 
				{
				

					// With the default false, the first click shows joyReverse and plays down, the
					// next shows joyForward and plays up, and so on alternately.
					if (isjoystickup) 
					{
					
						// The sprite is changed on the hit object, which at this point is joy
						// itself.
						hit.collider.gameObject.GetComponent<SpriteRenderer> ().sprite = joyForward;
						craneinnerpipe.transform.animation.Play (up.name);
					} 
					else 
					{
					
						hit.collider.gameObject.GetComponent<SpriteRenderer> ().sprite = joyReverse;
						Debug.Log ("down");
						craneinnerpipe.transform.animation.Play (down.name);
					}
					
					// Flipped after the clip starts, so the next click runs the opposite branch.
					isjoystickup = !isjoystickup;
				
				}
			}
		}
		
	}

	/// <summary>
	/// Called by physics when this object's collider enters a trigger. The scene index selects
	/// which checkpoint chain is live, and the trigger's name selects the step. Names are compared
	/// exactly and case-sensitively, so scenes 5 and 6 need lowercase parking5 to parking8 while
	/// the first four keep a capital P. The name checks are separate ifs, but a collider has one
	/// name, so one step runs per call; a scene index outside 2 to 6 does nothing.
	/// </summary>
	void OnTriggerEnter (Collider col) 
	{

		if (Application.loadedLevel ==2)
		{
			// Parking step. Unlike scenes 3 and 4, scene 2 also shows joy here, so the pipe can be
			// worked while parked.
			if (col.collider.name.Equals ("Parking")) 
			{
				joy.SetActive (true);
				// While kinematic the body is not moved by physics, so the snapped pose below
				// holds until playbol clears the flag 1 s later.
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				// Only x and z come from the reference and y is kept: a vehicle at (3, 0.5, 7)
				// with parkingRef at (10, 0, 2) ends at (10, 0.5, 2), and takes parkingRef's
				// rotation.
				transform.position = new Vector3 (parkingRef.transform.position.x, transform.position.y, parkingRef.transform.position.z);
				transform.rotation = parkingRef.transform.rotation;
				arrow1.SetActive (false);
				// Switching the trigger off stops this checkpoint from firing again.
				col.collider.gameObject.SetActive (false); 
				// Passes 1 as the wait; playbol turns physics back on after that many seconds.
				StartCoroutine ("playbol", 1);

			}
			// Box step: reveals and drops building g1, lowers the pipe, hides joy, then opens the
			// next checkpoint by enabling parking2 and arrow2.
			if (col.collider.name.Equals ("boxtohide")) {
				g1.SetActive (true);
				g1.transform.animation.Play (fallbuilding.name);
				craneinnerpipe.transform.animation.Play (down.name);
				joy.SetActive (false);
				boxtohide.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking2.SetActive (true);
				arrow2.SetActive (true);

			}
			if (col.collider.name.Equals ("Parking2")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef2.transform.position.x, transform.position.y, parkingRef2.transform.position.z);
				transform.rotation = parkingRef2.transform.rotation;
				arrow2.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);

			}
			
			// Second box: same pattern with g2, parking3 and arrow3.
			if (col.collider.name.Equals ("boxtohide2")) {
				boxtohide2.SetActive (false);
				g2.SetActive (true);
				g2.transform.animation.Play (fallbuilding2.name);
				craneinnerpipe.transform.animation.Play (down.name);
				// This step switches off the first box object, boxtohide, as well as boxtohide2.
				boxtohide.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking3.SetActive (true);
				arrow3.SetActive (true);
				joy.SetActive (false);
			}
			
			if (col.collider.name.Equals ("Parking3")) 
			{
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef3.transform.position.x, transform.position.y, parkingRef3.transform.position.z);
				transform.rotation = parkingRef3.transform.rotation;
				arrow3.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);

			}

			if (col.collider.name.Equals ("boxtohide3")) {
				boxtohide3.SetActive (false);
				g3.SetActive (true);
				g3.transform.animation.Play (fallbuilding3.name);
				craneinnerpipe.transform.animation.Play (down.name);
				boxtohide.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking4.SetActive (true);
				arrow4.SetActive (true);
				joy.SetActive (false);
			}
			
			if (col.collider.name.Equals ("Parking4")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef4.transform.position.x, transform.position.y, parkingRef4.transform.position.z);
				transform.rotation = parkingRef4.transform.rotation;
				arrow4.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
			}
			// Last box in scene 2, which enables no further parking. The group drop starts at 4 s
			// and dust at 3 s, and showdustandpartical then waits 7 s more, so levelComplete runs
			// about 10 s after this trigger.
			if (col.collider.name.Equals ("boxtohide4")) {
				boxtohide4.SetActive (false);
				g4.SetActive (true);
				g4.transform.animation.Play (fallbuilding4.name);
				craneinnerpipe.transform.animation.Play (down.name);
				boxtohide4.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				StartCoroutine ("dropbuilding", 4.0f);
				StartCoroutine ("showdustandpartical", 3.0f);
				
			} 
		}

		// Scenes 3 and 4 follow the same four-checkpoint chain as scene 2, but never touch joy or
		// craneinnerpipe.
		if (Application.loadedLevel == 3) 
		{

			if (col.collider.name.Equals ("Parking")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef.transform.position.x, transform.position.y, parkingRef.transform.position.z);
				transform.rotation = parkingRef.transform.rotation;
				arrow1.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);

			}
			if (col.collider.name.Equals ("boxtohide")) {
				g1.SetActive (true);
				g1.transform.animation.Play (fallbuilding.name);
				boxtohide.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking2.SetActive (true);
				arrow2.SetActive (true);
				
			} 
			if (col.collider.name.Equals ("Parking2")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef2.transform.position.x, transform.position.y, parkingRef2.transform.position.z);
				transform.rotation = parkingRef2.transform.rotation;
				arrow2.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			if (Application.loadedLevel == 3) {
				if (col.collider.name.Equals ("boxtohide2")) {
					boxtohide2.SetActive (false);
					g2.SetActive (true);
					g2.transform.animation.Play (fallbuilding2.name);
					boxtohide.SetActive (false);
					transform.rigidbody.isKinematic = true;
					StartCoroutine ("playbol", 1);
					parking3.SetActive (true);
					arrow3.SetActive (true);
				}
			}

			if (col.collider.name.Equals ("Parking3")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef3.transform.position.x, transform.position.y, parkingRef3.transform.position.z);
				transform.rotation = parkingRef3.transform.rotation;
				arrow3.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			if (Application.loadedLevel == 3) {
				if (col.collider.name.Equals ("boxtohide3")) {
					boxtohide3.SetActive (false);
					g3.SetActive (true);
					boxtohide.SetActive (false);
					g3.transform.animation.Play (fallbuilding3.name);
					transform.rigidbody.isKinematic = true;
					StartCoroutine ("playbol", 1);
					parking4.SetActive (true);
					arrow4.SetActive (true);
				}
			}
			
			if (col.collider.name.Equals ("Parking4")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef4.transform.position.x, transform.position.y, parkingRef4.transform.position.z);
				transform.rotation = parkingRef4.transform.rotation;
				arrow4.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
			}
			
			if (Application.loadedLevel == 3) {
				if (col.collider.name.Equals ("boxtohide4")) {
					boxtohide4.SetActive (false);
					g4.SetActive (true);
					g4.transform.animation.Play (fallbuilding4.name);
					boxtohide4.SetActive (false);
					transform.rigidbody.isKinematic = true;
					StartCoroutine ("playbol", 1);
					StartCoroutine ("dropbuilding", 4.0f);
					StartCoroutine ("showdustandpartical", 3.0f);
                    
				} 
			}
		}
		
		if (Application.loadedLevel == 4) {

			if (col.collider.name.Equals ("Parking")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef.transform.position.x, transform.position.y, parkingRef.transform.position.z);
				transform.rotation = parkingRef.transform.rotation;
				arrow1.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			if (col.collider.name.Equals ("boxtohide")) {
				g1.SetActive (true);
				g1.transform.animation.Play (fallbuilding.name);
				boxtohide.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking2.SetActive (true);
				arrow2.SetActive (true);

			} 
			if (col.collider.name.Equals ("Parking2")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef2.transform.position.x, transform.position.y, parkingRef2.transform.position.z);
				transform.rotation = parkingRef2.transform.rotation;
				arrow2.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);

			}
			
			if (Application.loadedLevel == 4) {
				if (col.collider.name.Equals ("boxtohide2")) {
					boxtohide2.SetActive (false);
					g2.SetActive (true);
					g2.transform.animation.Play (fallbuilding2.name);
					boxtohide.SetActive (false);
					transform.rigidbody.isKinematic = true;
					StartCoroutine ("playbol", 1);
					parking3.SetActive (true);
					arrow3.SetActive (true);

				}
			}
			
			if (col.collider.name.Equals ("Parking3")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef3.transform.position.x, transform.position.y, parkingRef3.transform.position.z);
				transform.rotation = parkingRef3.transform.rotation;
				arrow3.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);

			}
			if (Application.loadedLevel == 4) {
				if (col.collider.name.Equals ("boxtohide3")) {
					boxtohide3.SetActive (false);
					g3.SetActive (true);
					boxtohide.SetActive (false);
					g3.transform.animation.Play (fallbuilding3.name);
					transform.rigidbody.isKinematic = true;
					StartCoroutine ("playbol", 1);
					parking4.SetActive (true);
					arrow4.SetActive (true);

				}
			}
			
			if (col.collider.name.Equals ("Parking4")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef4.transform.position.x, transform.position.y, parkingRef4.transform.position.z);
				transform.rotation = parkingRef4.transform.rotation;
				arrow4.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
			}
			
			if (Application.loadedLevel == 4) {
				if (col.collider.name.Equals ("boxtohide4")) {
					boxtohide4.SetActive (false);
					g4.SetActive (true);
					g4.transform.animation.Play (fallbuilding4.name);
					boxtohide4.SetActive (false);
					transform.rigidbody.isKinematic = true;
					StartCoroutine ("playbol", 1);
					StartCoroutine ("dropbuilding", 4.0f);
					StartCoroutine ("showdustandpartical", 3.0f);
                    
				} 
			}
		} 
		// Scene 5 extends the chain to eight checkpoints. The fourth box drops groupToDrop and
		// shows dust without ending the level, and the eighth box ends it.
		if (Application.loadedLevel == 5) {
			
			if (col.collider.name.Equals ("Parking")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef.transform.position.x, transform.position.y, parkingRef.transform.position.z);
				transform.rotation = parkingRef.transform.rotation;
				arrow1.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			if (col.collider.name.Equals ("boxtohide")) {
				g1.SetActive (true);
				g1.transform.animation.Play (fallbuilding.name);
				craneinnerpipe.transform.animation.Play (down.name);
				joy.SetActive (false);
				boxtohide.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking2.SetActive (true);
				arrow2.SetActive (true);

			} 
			if (col.collider.name.Equals ("Parking2")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef2.transform.position.x, transform.position.y, parkingRef2.transform.position.z);
				transform.rotation = parkingRef2.transform.rotation;
				arrow2.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			if (col.collider.name.Equals ("boxtohide2")) {
				boxtohide2.SetActive (false);
				g2.SetActive (true);
				g2.transform.animation.Play (fallbuilding2.name);
				craneinnerpipe.transform.animation.Play (down.name);
				boxtohide.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking3.SetActive (true);
				arrow3.SetActive (true);
				joy.SetActive (false);
				
			}
			
			if (col.collider.name.Equals ("Parking3")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef3.transform.position.x, transform.position.y, parkingRef3.transform.position.z);
				transform.rotation = parkingRef3.transform.rotation;
				
				arrow3.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}

			if (col.collider.name.Equals ("boxtohide3")) {
				boxtohide3.SetActive (false);
				g3.SetActive (true);
				g3.transform.animation.Play (fallbuilding3.name);
				craneinnerpipe.transform.animation.Play (down.name);
				boxtohide.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking4.SetActive (true);
				arrow4.SetActive (true);
				joy.SetActive (false);
			}
			
			if (col.collider.name.Equals ("Parking4")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef4.transform.position.x, transform.position.y, parkingRef4.transform.position.z);
				transform.rotation = parkingRef4.transform.rotation;
				
				arrow4.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
			}
			
			// Unlike scenes 2 to 4, the chain goes on past this box, so parking5 and arrow5 are
			// switched on here.
			if (col.collider.name.Equals ("boxtohide4")) {
				boxtohide4.SetActive (false);
				g4.SetActive (true);
				g4.transform.animation.Play (fallbuilding4.name);
				craneinnerpipe.transform.animation.Play (down.name);
				boxtohide4.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				StartCoroutine ("dropbuilding", 4.0f);
				parking5.SetActive (true);
				arrow5.SetActive (true);
				// newshowdustandpartical differs from showdustandpartical only in not starting
				// missioncomplete, so the level continues to parking5.
				StartCoroutine ("newshowdustandpartical", 3.0f);
				joy.SetActive (false);
			} 
			
			// Lowercase name, unlike Parking to Parking4; the scene's trigger object must match it
			// exactly.
			if (col.collider.name.Equals ("parking5")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef5.transform.position.x, transform.position.y, parkingRef5.transform.position.z);
				transform.rotation = parkingRef5.transform.rotation;
				arrow5.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			if (col.collider.name.Equals ("boxtohide5")) {
				g5.SetActive (true);
				g5.transform.animation.Play (fallbuilding5.name);
				craneinnerpipe.transform.animation.Play (down.name);
				joy.SetActive (false);
				boxtohide5.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking6.SetActive (true);
				arrow6.SetActive (true);
			}
			
			if (col.collider.name.Equals ("parking6")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef6.transform.position.x, transform.position.y, parkingRef6.transform.position.z);
				transform.rotation = parkingRef6.transform.rotation;
				arrow6.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			if (col.collider.name.Equals ("boxtohide6")) {
				g6.SetActive (true);
				g6.transform.animation.Play (fallbuilding6.name);
				craneinnerpipe.transform.animation.Play (down.name);
				joy.SetActive (false);
				boxtohide6.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking7.SetActive (true);
				arrow7.SetActive (true);
			}
			
			if (col.collider.name.Equals ("parking7")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef7.transform.position.x, transform.position.y, parkingRef7.transform.position.z);
				transform.rotation = parkingRef7.transform.rotation;
				arrow7.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			if (col.collider.name.Equals ("boxtohide7")) {
				g7.SetActive (true);
				g7.transform.animation.Play (fallbuilding7.name);
				craneinnerpipe.transform.animation.Play (down.name);
				joy.SetActive (false);
				boxtohide7.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking8.SetActive (true);
				arrow8.SetActive (true);
			}
			
			if (col.collider.name.Equals ("parking8")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef8.transform.position.x, transform.position.y, parkingRef8.transform.position.z);
				transform.rotation = parkingRef8.transform.rotation;
				arrow8.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			// Final box. groupToDrop2 drops at 4 s. At 3 s both dust and particle sets switch on,
			// and showdustandpartical and lvlcomplete4 each start their own missioncomplete with 7
			// s.
			if (col.collider.name.Equals ("boxtohide8")) {
				g8.SetActive (true);
				g8.transform.animation.Play (fallbuilding8.name);
				craneinnerpipe.transform.animation.Play (down.name);
				joy.SetActive (false);
				boxtohide8.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				StartCoroutine ("dropbuilding2", 4.0f);
				StartCoroutine ("showdustandpartical", 3.0f);
				StartCoroutine ("lvlcomplete4", 3.0f);
				
			}
		}
		
		// Scene 6: the first four checkpoints match scene 5. From parking5 on, joy is not shown
		// again and the pipe is not lowered, and boxes five to eight are matched by names ending
		// in new.
		if (Application.loadedLevel == 6) {
			
			if (col.collider.name.Equals ("Parking")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef.transform.position.x, transform.position.y, parkingRef.transform.position.z);
				transform.rotation = parkingRef.transform.rotation;
				arrow1.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
			}
			
			if (col.collider.name.Equals ("boxtohide")) {
				g1.SetActive (true);
				g1.transform.animation.Play (fallbuilding.name);
				craneinnerpipe.transform.animation.Play (down.name);
				joy.SetActive (false);
				boxtohide.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking2.SetActive (true);
				arrow2.SetActive (true);
			}
			
			if (col.collider.name.Equals ("Parking2")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef2.transform.position.x, transform.position.y, parkingRef2.transform.position.z);
				transform.rotation = parkingRef2.transform.rotation;
				arrow2.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			if (col.collider.name.Equals ("boxtohide2")) {
				boxtohide2.SetActive (false);
				g2.SetActive (true);
				g2.transform.animation.Play (fallbuilding2.name);
				craneinnerpipe.transform.animation.Play (down.name);
				boxtohide.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking3.SetActive (true);
				arrow3.SetActive (true);
				joy.SetActive (false);
				
			}
			
			if (col.collider.name.Equals ("Parking3")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef3.transform.position.x, transform.position.y, parkingRef3.transform.position.z);
				transform.rotation = parkingRef3.transform.rotation;
				arrow3.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}

			if (col.collider.name.Equals ("boxtohide3")) {
				boxtohide3.SetActive (false);
				g3.SetActive (true);
				g3.transform.animation.Play (fallbuilding3.name);
				craneinnerpipe.transform.animation.Play (down.name);
				boxtohide.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking4.SetActive (true);
				arrow4.SetActive (true);
				joy.SetActive (false);
			}
			
			if (col.collider.name.Equals ("Parking4")) {
				joy.SetActive (true);
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef4.transform.position.x, transform.position.y, parkingRef4.transform.position.z);
				transform.rotation = parkingRef4.transform.rotation;
				arrow4.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
			}
			
			if (col.collider.name.Equals ("boxtohide4")) {
				boxtohide4.SetActive (false);
				g4.SetActive (true);
				g4.transform.animation.Play (fallbuilding4.name);
				craneinnerpipe.transform.animation.Play (down.name);
				boxtohide4.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				StartCoroutine ("dropbuilding", 4.0f);
				arrow5.SetActive (true);
				StartCoroutine ("newshowdustandpartical", 3.0f);
				joy.SetActive (false);
				// The fourth box here also shows balde and starts target2, which after 8 s hides
				// the crane and sends SetTar upward from the main camera.
				balde.SetActive (true);
				parking5.SetActive (true);
				StartCoroutine ("target2", 8.0f);
				
			} 
			
			
			if (col.collider.name.Equals ("parking5")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef5.transform.position.x, transform.position.y, parkingRef5.transform.position.z);
				transform.rotation = parkingRef5.transform.rotation;
				arrow5.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			// Matches the name boxtohide5new but hides the object in the boxtohide5 field.
			if (col.collider.name.Equals ("boxtohide5new")) {
				g5.SetActive (true);
				g5.transform.animation.Play (fallbuilding5.name);
				joy.SetActive (false);
				boxtohide5.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking6.SetActive (true);
				arrow6.SetActive (true);
			}
			if (col.collider.name.Equals ("parking6")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef6.transform.position.x, transform.position.y, parkingRef6.transform.position.z);
				transform.rotation = parkingRef6.transform.rotation;
				arrow6.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			if (col.collider.name.Equals ("boxtohide6new")) {
				g6.SetActive (true);
				g6.transform.animation.Play (fallbuilding6.name);
				joy.SetActive (false);
				boxtohide6.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking7.SetActive (true);
				arrow7.SetActive (true);
			}
			
			if (col.collider.name.Equals ("parking7")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef7.transform.position.x, transform.position.y, parkingRef7.transform.position.z);
				transform.rotation = parkingRef7.transform.rotation;
				arrow7.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			if (col.collider.name.Equals ("boxtohide7new")) {
				g7.SetActive (true);
				g7.transform.animation.Play (fallbuilding7.name);
				joy.SetActive (false);
				boxtohide7.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				parking8.SetActive (true);
				arrow8.SetActive (true);
			}
			
			if (col.collider.name.Equals ("parking8")) {
				transform.rigidbody.isKinematic = true;
				Debug.Log (col.collider.name);
				transform.position = new Vector3 (parkingRef8.transform.position.x, transform.position.y, parkingRef8.transform.position.z);
				transform.rotation = parkingRef8.transform.rotation;
				arrow8.SetActive (false);
				col.collider.gameObject.SetActive (false); 
				StartCoroutine ("playbol", 1);
				
			}
			
			// Final box of scene 6, ending the level with the same timing as scene 5's eighth box.
			if (col.collider.name.Equals ("boxtohide8new")) {
				g8.SetActive (true);
				g8.transform.animation.Play (fallbuilding8.name);
				joy.SetActive (false);
				boxtohide8.SetActive (false);
				transform.rigidbody.isKinematic = true;
				StartCoroutine ("playbol", 1);
				StartCoroutine ("dropbuilding2", 4.0f);
				StartCoroutine ("showdustandpartical", 3.0f);
				StartCoroutine ("lvlcomplete4", 3.0f);
				
			}

		}
	}

	/// <summary>
	/// Waits f seconds of scaled time, hides crane, then sends SetTar via SendMessageUpwards from
	/// the object tagged MainCamera to it and its parents. Needs an active object with that tag at
	/// that moment.
	/// </summary>
	IEnumerator target2 (float f)
	{
		yield return new WaitForSeconds (f);
		crane.SetActive (false);

		GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar");
	}

	/// <summary>
	/// After f seconds shows the second dust and particle set, then schedules missioncomplete 7 s
	/// later.
	/// </summary>
	IEnumerator lvlcomplete4 (float f)
	{
		yield return new WaitForSeconds (f);
		dust2.SetActive (true);
		particalss2.SetActive (true);
		StartCoroutine ("missioncomplete", 7.0f);

	}

	/// <summary>
	/// Counterpart to each isKinematic = true in OnTriggerEnter: after f seconds, physics drives
	/// the body again. Triggers hit close together each start their own copy, and the first copy to
	/// finish releases the body.
	/// </summary>
	IEnumerator playbol (float f)
	{
		yield return new WaitForSeconds (f);
		transform.rigidbody.isKinematic = false;
	}


	/// <summary>
	/// Plays Buildingdrop2 on groupToDrop2 after f seconds; the clip must be in that object's
	/// Animation component.
	/// </summary>
	IEnumerator dropbuilding2 (float f)
	{
		yield return new WaitForSeconds (f);
		groupToDrop2.transform.animation.Play (Buildingdrop2.name);
	}

	/// <summary>
	/// Plays Buildingdrop on groupToDrop after f seconds; the clip must be in that object's
	/// Animation component.
	/// </summary>
	IEnumerator dropbuilding (float f)
	{
		yield return new WaitForSeconds (f);
		groupToDrop.transform.animation.Play (Buildingdrop.name);
	}

	/// <summary>
	/// Same as showdustandpartical but without the completion step, used where the chain continues
	/// past the fourth box.
	/// </summary>
	IEnumerator newshowdustandpartical (float f)
	{
		yield return new WaitForSeconds (f);
		dust.SetActive (true);
		particalss.SetActive (true);

	}

	/// <summary>
	/// After f seconds shows dust and particles, then starts the 7 s countdown to levelComplete.
	/// </summary>
	IEnumerator showdustandpartical (float f)
	{
		yield return new WaitForSeconds (f);
		dust.SetActive (true);
		particalss.SetActive (true);
		StartCoroutine ("missioncomplete", 7.0f);
	}

	/// <summary>
	/// Delay before levelComplete. Like every wait here it counts scaled time, so it does not
	/// advance while Time.timeScale is 0.
	/// </summary>
	IEnumerator missioncomplete (float f)
	{
		yield return new WaitForSeconds (f);
		levelComplete ();
	}


	
	/// <summary>
	/// Does nothing once TimeController.isTimeOver is set, so a level whose timer ran out does not
	/// show the success dialog.
	/// </summary>
	public void levelComplete ()
	{


		if (!TimeController.isTimeOver) {
			// Stops looping and plays this object's AudioSource at full volume. transform.audio
			// and audio refer to the same component, so the second Play restarts it.
			transform.GetComponent<AudioSource> ().loop = false;
			transform.GetComponent<AudioSource> ().volume = 1;
			transform.audio.Play ();
			audio.Play ();
            
			// AudioListener.volume scales all audio output globally, so 0 silences every source,
			// including the one just played.
			AudioListener.volume = 0;       
		
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
			// A timeScale of 0 freezes scaled time and physics, so pending WaitForSeconds
			// coroutines such as playbol do not finish while paused.
			Time.timeScale = 0;
			TimeController.isGamePaused = true;
			// Leaves the source at volume 0 after the pause; within this class it is raised to 1
			// only by the next levelComplete call.
			transform.GetComponent<AudioSource> ().volume = 0;
		}
	}
}
