/*
 * When this object collides with a ground-tagged collider, it waits half a second, freezes time
 * and opens the failed dialog through GameDialogs on the main camera.
 */
using UnityEngine;
using System.Collections;

public class woodcol : MonoBehaviour
{
	private Camera cam;
	private bool b;
	
	// Use this for initialization
	void Start ()
	{
		cam = GameObject.FindWithTag ("MainCamera").camera;
		b = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	
	void OnCollisionEnter (Collision col)
	{
		if (col.collider.tag == "ground") {

						StartCoroutine ("anim");
				}
	}
	
	IEnumerator anim()
	{
		yield return new WaitForSeconds (0.5f);
		
		
		Time.timeScale = 0;
		Debug.Log("level failed");
		cam.GetComponent<GameDialogs> ().Dia_Failed ();	
		
		
	}
}
