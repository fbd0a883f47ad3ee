using UnityEngine;

/// <summary>
/// Keeps this object facing target every frame.
/// </summary>
public class lookcam : MonoBehaviour
{
public Transform target;
	public Transform target1;
	public Transform target2;
	public Transform target3;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.LookAt(target);
	}

	// Camera targets, switched by the SetTar messages that the level scripts send up from the main camera.
	void SetTar ()
	{
		target = target1;
	}

	void SetTar2 ()
	{
		target = target2;
	}

	void SetTar3 ()
	{
		target = target3;
	}
}
