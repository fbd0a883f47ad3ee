using UnityEngine;

/// <summary>
/// Calls Play on its audio source every frame, restarting the clip each frame.
/// </summary>
public class s : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	
	}
	
	// Update is called once per frame
	void Update () {


		transform.audio.Play();
	}
}
