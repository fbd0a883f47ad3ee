/*
 * Menu Play button: sets mainmenu.isBack, then loads scene 1.
 */
using UnityEngine;

public class MainButtons : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
		
	}
	
	public void Btn_Play(){
		mainmenu.isBack = true;
		Application.LoadLevel (1);
	}
}
