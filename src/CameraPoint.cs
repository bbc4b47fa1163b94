using UnityEngine;

// One viewpoint of the camera's path.
public class CameraPoint : MonoBehaviour {
	public GameObject FocusPoint;
	public GameObject CameraPosition;
}
