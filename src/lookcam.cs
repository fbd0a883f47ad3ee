using UnityEngine;

/// <summary>
/// Keeps this object facing target every frame.
/// </summary>
public class lookcam : MonoBehaviour
{
public Transform target;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.LookAt(target);
	}
}
