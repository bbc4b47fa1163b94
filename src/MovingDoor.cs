using UnityEngine;

public class MovingDoor : MonoBehaviour {
	public Vector3 OpenPosition;
	public float Speed = 1f;
	private bool released;

	// From here on, each frame moves the gate toward OpenPosition.
	public void Release() {
		released = true;
	}

	void Update() {
		if (released) {
			transform.position = Vector3.MoveTowards(transform.position, OpenPosition, Speed * Time.deltaTime);
		}
	}
}
