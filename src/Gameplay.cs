using UnityEngine;

// The game's state; a game starts at character select.
public enum GameState {
	SelectCharacter,
	TurnStart,
	DiceCutscene,
	RockCutscene,
	RocksFalling,
	GateCutscene
}

// Lives on the main camera.
public class Gameplay : MonoBehaviour {
	public int PlayerCount;
	public int Turn;
	public int Roll;
	public GameState State;

	public void SwitchState(GameState state) {
		State = state;
	}
}
