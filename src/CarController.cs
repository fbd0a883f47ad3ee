using UnityEngine;

public class CarController : MonoBehaviour {

	public static bool apply_brakes;
}
