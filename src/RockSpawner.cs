using UnityEngine;

public class RockSpawner : MonoBehaviour {
	// A "Rock"-tagged prefab, so the Spinner can find the copies on the path.
	public GameObject Rock;

	public void SpawnRock() {
		GameObject rock = Instantiate(Rock);
		rock.transform.position = transform.position;
	}
}
