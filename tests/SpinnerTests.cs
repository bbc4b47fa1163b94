/*
 * Spins the wheel and checks what a slice result leads to: a roll, a gate that starts the turn
 * again or opens the door, or a rock spawned on the path. The flat curve and equal minimum and
 * maximum timers fix the spin's length, which the exact 236 degree angle below relies on.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SpinnerTests : SceneTest {
	readonly TestControl control;
	readonly Spinner spinner;

	public SpinnerTests() {
		Sounds("Spin", "SpinnerGate", "SpinnerRock", "SpinnerLand", "Gate");
		control = main.AddComponent<TestControl>();
		control.CameraPoints = new List<CameraPoint>();
		control.Door = new GameObject("Gate").AddComponent<MovingDoor>();
		control.Door.OpenPosition = new Vector3(0, 5, 0);
		control.Rocks = new GameObject("Rock Spawner") { transform = { position = new Vector3(3, 0, 0) } }.AddComponent<RockSpawner>();
		control.Rocks.Rock = new GameObject("Rock") { tag = "Rock" };
		control.Rocks.Rock.SetActive(false);
		GameObject wheel = new GameObject("Spinner");
		wheel.AddComponent<RectTransform>();
		spinner = wheel.AddComponent<Spinner>();
		spinner.SpinCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 1));
		spinner.MinSpinTimer = spinner.MaxSpinTimer = 0.51f;
	}

	string Spin(params int[] results) {
		// A single result fills all eight slices, so the slice the wheel lands on doesn't matter.
		spinner.Results = results.Length == 8 ? results : Enumerable.Repeat(results[0], 8).ToArray();
		return Log(() => {
			spinner.Spin();
			// Forty frames, about 0.67 s, run past the 0.51 s spin timer.
			Run("Update", 40);
		});
	}

	[Fact]
	public void RollIsReadFromTheSliceOfTheFinalAngle() {
		// 31 frames of 4 degrees clockwise from 0 end at 236, the sixth slice: Results[7 - 5].
		string log = Spin(10, 11, 12, 13, 14, 15, 16, 17);
		Assert.Equal(236f, spinner.transform.eulerAngles.z, 3);
		Assert.Equal(12, game.Roll);
		Assert.Contains("PlayOneShot Spin ", log);
		Assert.Contains("PlayOneShot SpinnerLand ", log);
		Assert.Equal(GameState.DiceCutscene, game.State);
	}

	[Fact]
	public void GateStartsTheTurnAgainOrWithARockOpensTheGate() {
		// The Rock template is inactive, so no rock counts yet and the gate only starts the turn
		// again.
		string log = Spin(-1);
		Assert.Equal(GameState.TurnStart, game.State);
		Assert.Contains("PlayOneShot SpinnerGate ", log);
		Assert.DoesNotContain("PlayOneShot Gate ", log);
		// An active Rock makes the next gate open the door: progress jumps to 94 and the door has
		// risen part way by the last frame.
		new GameObject("Rock") { tag = "Rock" };
		log = Spin(-1);
		Assert.Equal(GameState.GateCutscene, game.State);
		Assert.Equal(94f, control.currentProgress);
		Assert.Contains("PlayOneShot Gate ", log);
		Assert.InRange(control.Door.transform.position.y, 0.1f, 1f);
	}

	[Fact]
	public void RockSpawnsARockOnThePath() {
		string log = Spin(0);
		Assert.Equal(GameState.RockCutscene, game.State);
		Assert.Contains("PlayOneShot SpinnerRock ", log);
		// Only the spawned copy is active, so the one rock found sits at the spawner's x of 3.
		Assert.Equal(3f, Assert.Single(GameObject.FindGameObjectsWithTag("Rock")).transform.position.x);
	}
}
