using UnityEngine;

/// <summary>
/// Moves toward Target at 0.9 units per second while facing it; stops on arrival.
/// </summary>
public class movemwnt : MonoBehaviour {

	
	public Transform Target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards(transform.position, Target.position, 0.9f * Time.deltaTime);
		
		transform.LookAt (Target);
	}

}
