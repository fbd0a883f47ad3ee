/*
 * Each frame, two downward rays of length 6 are cast from offsets on this object. Every "pCube2"
 * collider they hit gets the new texture, loses its box collider so it counts only once, and
 * raises the shared static counter. Progress is counter times 100 over levelvalue, shown on
 * tmprogress. Detection2.parkingcounter picks which truckmud object grows on scene 4.
 */
using UnityEngine;

public class raycastTruck : MonoBehaviour 
{
	public GameObject truckmud;
	public GameObject truckmud2;
	public GameObject truckmud3;
	public GameObject truckmud4;
	public GameObject arrow;
	public GameObject mudbox1;
	public Texture trexdifuse1;
	public GameObject t;
	public static int counter = 0;
	public GameObject parking;
	public GameObject particalsL;
	public GameObject particalsR;
	private RaycastHit hit;
	private Ray ray;
	public GameObject truckBack;
	public GameObject truckBody;
	public Vector3 frontoffSets;
	private bool check;
	private bool check2;
	private bool check3;
	
	public Vector3 frontoffSets2;
	
	public int levelvalue;
	public static int perc;
	public TextMesh tmprogress;


	
	void Start ()
	{

		counter = 0;
		perc = 0;

		check = false;
		check2 = false;
		check3 = false;

		// levelvalue is the hit count that maps to 100%: 42 for scenes 3, 4, 7 and 8, and 88 for
		// scenes 10 and 11; other scenes keep the inspector value.
		if (Application.loadedLevel == 3 || Application.loadedLevel == 4) {

						levelvalue = 42;

				} else if (Application.loadedLevel == 7 || Application.loadedLevel == 8) {

						levelvalue = 42;
				}
				else if (Application.loadedLevel == 10 || Application.loadedLevel == 11) {
			
			levelvalue = 88;
		}


	}



	void Update ()
	{



		// Values of parkingcounter other than 2, 3 or 4 keep the current truckmud.
		if (Detection2.parkingcounter == 2) {

			truckmud = truckmud2;

				}
		else if (Detection2.parkingcounter == 3) {

			truckmud = truckmud3;

		}
		else if (Detection2.parkingcounter ==4) {
			
			truckmud = truckmud4;
			
		}

		Vector3 fwd = transform.TransformDirection(Vector3.down);
		Debug.DrawRay(transform.position + frontoffSets, fwd, Color.red);
		
		if(Physics.Raycast(transform.position + frontoffSets, fwd,out hit, 6))
		{
		
			if (hit.collider.name == "pCube2") {
				
				hit.collider.gameObject.renderer.material.mainTexture = trexdifuse1;
				
				hit.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
				counter ++;


 


				// Integer arithmetic: with counter 21 and levelvalue 42, 2100 / 42 gives 50, shown
				// as "50 %".
				perc = (int)Mathf.Round((100*counter/levelvalue));

				tmprogress.text =  perc.ToString() + " %";

				Debug.Log ("counter value" + counter + "perc % value" + perc);

				check2 = true;


				if (Application.loadedLevel == 4) {
						truckmud.transform.localScale += new Vector3 (.3f, .3f, .3f);

				}

			}
			
		}
           
		Vector3 fwdd2ndray = transform.TransformDirection(Vector3.down);
		Debug.DrawRay(transform.position + frontoffSets2, fwdd2ndray, Color.red);
		
		if(Physics.Raycast(transform.position + frontoffSets2, fwdd2ndray,out hit, 6))
		{

			if (hit.collider.name == "pCube2") {


				hit.collider.gameObject.renderer.material.mainTexture = trexdifuse1;

				hit.collider.gameObject.GetComponent<BoxCollider>().enabled = false;

				counter ++;



				
				
				perc = (int)Mathf.Round((100*counter/levelvalue));
				
				tmprogress.text =  perc.ToString() + " %";

				Debug.Log ("counter value" + counter + "perc % value" + perc);						
				check2 = true;
				
				
			}
			
		}

		// When the counter is exactly 42, the raycastTruck on the object tagged backrod is
		// switched off.
		if (counter == 42) {
			GameObject.FindWithTag("backrod").GetComponent<raycastTruck>().enabled = false;
		}




	}





}
