using UnityEngine;

/// <summary>
/// The game's state; a game starts at character select.
/// </summary>
public enum GameState {
	SelectCharacter,
	TurnStart,
	DiceCutscene,
	RockCutscene,
	RocksFalling,
	GateCutscene
}

/// <summary>
/// Lives on the main camera and holds the players, whose turn it is, the last roll and the state.
/// </summary>
public class Gameplay : MonoBehaviour {
	public int PlayerCount;
	public int Turn;
	public int Roll;
	public GameState State;

	public void SwitchState(GameState state) {
		State = state;
	}
}
