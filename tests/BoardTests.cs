/*
 * Checks board pieces on a five-tile staircase built in code: tiles lit for a roll in a team's
 * material and then cleared, players spawned only for the chosen team, and the Done flag of the
 * Save state behaviour. Each Step gets a Renderer so the tests can read the material set on it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests : SceneTest {
	readonly Steps steps;

	public BoardTests() {
		steps = new GameObject("Staircase").AddComponent<Steps>();
		steps.Materials = new[] { new Material(), new Material(), new Material(), new Material() };
		steps.DefaultMaterial = new Material();
		steps.Staircase = Enumerable.Range(0, 5).Select(i => {
			GameObject tile = new GameObject("Tile");
			tile.AddComponent<Renderer>();
			Step step = tile.AddComponent<Step>();
			step.Staircase = steps;
			return step;
		}).ToArray();
	}

	bool[] Selectable() => steps.Staircase.Select(step => step.Selectable).ToArray();

	[Fact]
	public void HighlightLightsRollTilesInTheTeamsMaterialAndDeselectRestores() {
		// With no current tile and a roll of 2, the first two tiles light; Teams.Green is 2, so
		// they take Materials[2].
		steps.Highlight(null, 2, Teams.Green);
		Assert.Equal(new[] { true, true, false, false, false }, Selectable());
		Assert.Same(steps.Materials[2], steps.Staircase[1].GetComponent<Renderer>().material);
		steps.Deselect();
		// From tile 2 a roll of 4 would run past the fifth tile; only tiles 3 and 4 are expected
		// to light.
		steps.Highlight(steps.Staircase[2].gameObject, 4, Teams.Red);
		Assert.Equal(new[] { false, false, false, true, true }, Selectable());
		steps.Deselect();
		Assert.DoesNotContain(true, Selectable());
		Assert.Same(steps.DefaultMaterial, steps.Staircase[4].GetComponent<Renderer>().material);
	}

	[Fact]
	public void SpawnersSpawnOnlyTheTeamsPlayers() {
		Spawners spawners = new GameObject("Spawners").AddComponent<Spawners>();
		spawners.PlayerSpawnPoints = new[] { Teams.Red, Teams.Blue }.Select((team, i) => {
			PlayerSpawner spawner = new GameObject("Spawn") { transform = { position = new Vector3(i, 0, 0) } }.AddComponent<PlayerSpawner>();
			spawner.Team = team;
			spawner.Player = new GameObject("Player") { tag = "Player" };
			// The inactive template isn't found by tag, so the single Player object found must be
			// the Blue spawner's copy at x 1.
			spawner.Player.SetActive(false);
			return spawner.gameObject;
		}).ToArray();
		spawners.Spawn(Teams.Blue);
		Assert.Equal(1f, Assert.Single(GameObject.FindGameObjectsWithTag("Player")).transform.position.x);
	}

	[Fact]
	public void SaveSetsDoneOnStateEnter() {
		Animator animator = new GameObject("Animator").AddComponent<Animator>();
		new Save().OnStateEnter(animator, new AnimatorStateInfo(), 0);
		// GetBool gives false for a name never set, so true shows that OnStateEnter set it.
		Assert.True(animator.GetBool("Done"));
	}
}
