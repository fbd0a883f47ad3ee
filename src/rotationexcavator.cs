using UnityEngine;

/// <summary>
/// Spins the object about its Y axis for display.
/// </summary>
public class rotationexcavator : MonoBehaviour {
	public Texture trexdifuse1;
	public Texture t2;
	// Use this for initialization
	void Start () {
		
		
	}
	void Changemat()
	{
	}
	
	// Update is called once per frame
	void Update () {
		// 18 degrees per second, frame-rate independent; a full turn takes 20 seconds.
		transform.Rotate (0,18.0f * Time.deltaTime,0);
	}
}
