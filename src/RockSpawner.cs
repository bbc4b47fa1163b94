/*
 * Each SpawnRock call puts a new copy of the Rock template at the spawner's own position.
 */
using UnityEngine;

public class RockSpawner : MonoBehaviour {
	public GameObject Rock;

	public void SpawnRock() {
		GameObject rock = Instantiate(Rock);
		rock.transform.position = transform.position;
	}
}
