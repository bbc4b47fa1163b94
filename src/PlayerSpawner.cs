using UnityEngine;

// One team a player; the value indexes Steps.Materials.
public enum Teams {
	Red,
	Blue,
	Green,
	Yellow
}

public class PlayerSpawner : MonoBehaviour {
	public Teams Team;
	public GameObject Player;

	/// <summary>
	/// Puts a copy of the Player prefab at this spawner's position. The one caller passes false;
	/// nothing here shows what true would change.
	/// </summary>
	public void Spawn(bool flag) {
		GameObject player = Instantiate(Player);
		player.transform.position = transform.position;
	}
}
