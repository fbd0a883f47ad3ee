/*
 * Copies the first eleven materials of t's renderer into materials, then colors material index 4
 * blue or red depending on excavatorselectionscript.selection.
 */
using UnityEngine;

public class shift : MonoBehaviour {

	public GameObject t;
	public Material[] materials;
	
	// Use this for initialization
	void Start () {
		// t's renderer needs at least eleven materials.
		materials = new Material[11];
		
		for (int i=0; i < materials.Length; i++)
		{
			materials [i] = t.transform.renderer.materials[i];
		} 


		if (excavatorselectionscript.selection == false) {

		
			t.transform.renderer.materials [4].color = Color.blue;
				
		}
		else if (excavatorselectionscript.selection == true) {

						t.transform.renderer.materials [4].color = Color.red;
				
		}

	}

	
	// Update is called once per frame
	void Update () {





	}
}
