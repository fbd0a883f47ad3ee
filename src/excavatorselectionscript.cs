using UnityEngine;

public class excavatorselectionscript : MonoBehaviour {

	public static bool selection;
}
