using UnityEngine;

public class MovingDoor : MonoBehaviour {
	public Vector3 OpenPosition;
	public float Speed = 1f;
	private bool released;

	/// <summary>
	/// Starts the gate opening; from then on it moves toward OpenPosition every frame.
	/// </summary>
	public void Release() {
		released = true;
	}

	void Update() {
		if (released) {
			transform.position = Vector3.MoveTowards(transform.position, OpenPosition, Speed * Time.deltaTime);
		}
	}
}
