using UnityEngine;

public class excavatorselectionscript : MonoBehaviour {

	public static bool selection;
	RaycastHit hit;

	// A click on this object switches the machine's colour, which shift applies in the levels.
	void Update () {
		if (Input.GetMouseButtonDown (0) && Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && hit.collider.gameObject == gameObject)
			selection = !selection;
	}
}
