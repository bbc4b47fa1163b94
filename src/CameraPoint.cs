using UnityEngine;

/// <summary>
/// One viewpoint of the camera's path: where the camera stands and what it looks at.
/// </summary>
public class CameraPoint : MonoBehaviour {
	public GameObject FocusPoint;
	public GameObject CameraPosition;
}
