using UnityEngine;

/// <summary>
/// Same as movemwnt but at 10 units per second.
/// </summary>
public class movemwnt1 : MonoBehaviour {
	
	
	public Transform Target;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards(transform.position, Target.position, 10 * Time.deltaTime);
		
		transform.LookAt (Target);
	}
	
}
