using UnityEngine;

/// <summary>
/// Wheel spin is a fixed 4 degrees per frame, so speed follows frame rate; it stops while brakes
/// are applied.
/// </summary>
public class tyrerotate : MonoBehaviour
{
	
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (CarController.apply_brakes == false) {
			transform.Rotate (4, 0, 0);

		}
	}
}
