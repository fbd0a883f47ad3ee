using UnityEngine;

public class CarController : MonoBehaviour {

	public static bool apply_brakes;
	RaycastHit hit;

	// The brakes hold while the player keeps the brake pad pressed.
	void Update () {
		apply_brakes = Input.GetMouseButton (0) && Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && hit.collider.name == "breakpad";
	}
}
