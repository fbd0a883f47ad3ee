/*
 * Each frame, one downward ray of length 6 is cast from frontoffSets. A hit on mudbox1 to mudbox4
 * plays that box's animation, but only while Detection2.parkingcounter equals the box's number.
 * Each box has its own check flag, so its animation starts once per component lifetime.
 */
using UnityEngine;

public class raycastTruck1 : MonoBehaviour 
{
	public GameObject truckmud;


	private RaycastHit hit;
	private Ray ray;
	public GameObject truckBack;

	public GameObject truckBody;

	public Vector3 frontoffSets;
	private bool check;
	private bool check2;
	private bool check3;
	private bool check4;
	
	
	// Use this for initialization
	void Start ()
	{

		
		
		check  = false;
		check2 = false;
		check3 = false;
		check4 = false;


	}
	
	// Update is called once per frame
	void Update ()
	{

		Vector3 fwd = transform.TransformDirection(Vector3.down);
		
		
		
		Debug.DrawRay(transform.position + frontoffSets, fwd, Color.red);
		
		if(Physics.Raycast(transform.position + frontoffSets, fwd,out hit, 6))
		{
			// The ifs are independent, so a hit on a box whose number differs from parkingcounter
			// does nothing, and that box can still play later once the count matches.
			if (hit.collider.name == "mudbox1" && !check && Detection2.parkingcounter == 1) {


				
				hit.collider.gameObject.animation.Play();
				check = true;
				
			}



	if (hit.collider.name == "mudbox2" && !check2 && Detection2.parkingcounter == 2) {

					
					
					hit.collider.gameObject.animation.Play();
					check2 = true;
					
				}

			
	if (hit.collider.name == "mudbox3" && !check3 && Detection2.parkingcounter == 3) {
				
				hit.collider.gameObject.animation.Play();
				check3 = true;
				
			}


	if (hit.collider.name == "mudbox4" && !check4 && Detection2.parkingcounter == 4) {
				
				hit.collider.gameObject.animation.Play();
				check4 = true;
				
			}


		}


	}







}
