using UnityEngine;

public class Spawners : MonoBehaviour {
	public GameObject[] PlayerSpawnPoints;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Spawns at every point of the matching team; if none match, nothing spawns.
	/// </summary>
	public void Spawn(Teams team) {
		for (int i = 0; i < PlayerSpawnPoints.Length; i++) {
			if (PlayerSpawnPoints[i].GetComponent<PlayerSpawner>().Team == team) {
				PlayerSpawnPoints[i].GetComponent<PlayerSpawner>().Spawn(false);	
			}
		}
	}	
}
