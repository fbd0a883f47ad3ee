using UnityEngine;

// Enabled by missionstartt when play starts; Detection2 switches it off when the hook takes over.
public class Rotation : MonoBehaviour {
}
