/*
 * Shows the mission dialog three seconds after start. A click on the start button then hides the
 * dialog, enables the timer, pause collider and bulldozer rotation found by tag, and activates the
 * two game objects.
 */
using UnityEngine;
using System.Collections;

public class missionstartt : MonoBehaviour
{
	
	public GameObject missionsD;
	public GameObject startB;
	public GameObject gameC;
	public GameObject gameV;
	public Camera cam;
	RaycastHit hit;
	Ray ray;
	private bool ad;
	
	
	// Use this for initialization
	void Start ()
	{
		// Started by name, so the string must match the ms method.
		StartCoroutine ("ms");
		ad = false;
	}
	
	// Update is called once per frame
	void Update ()
	{	
		ray = cam.ScreenPointToRay (Input.mousePosition);
		
		if (Input.GetMouseButtonDown (0) && Physics.Raycast (ray, out hit) && hit.collider.gameObject == startB) {
			
			missionsD.SetActive(false);

			GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = true;
			GameObject.FindWithTag("pause").GetComponent<BoxCollider>().enabled = true;
			GameObject.FindWithTag("BullDozer").GetComponent<Rotation>().enabled = true;

			gameC.SetActive (true);
			gameV.SetActive (true);



		}
	}
	
	
	IEnumerator ms ()
	{
		
		yield return new WaitForSeconds (3);
		
		missionsD.SetActive (true);

		if (!ad)
		{
			ad = true;

		}
	}
}
