/*
 * Drives the camera of TestControl along three viewpoints with held keys and checks the progress
 * limits, the distance limits and the link button; PostEffectTests checks that each post effect
 * turns on the depth modes it needs and blits each frame through its material. Start runs before
 * any Update, as the engine orders them, and Input.Held keeps keys down across frames until it is
 * cleared.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class CameraTests : SceneTest {
	readonly TestControl control;

	public CameraTests() {
		// Viewpoints 100 apart on x, looking ahead on z: the camera's x is twice the progress.
		control = main.AddComponent<TestControl>();
		control.CameraPoints = new List<CameraPoint>();
		for (int i = 0; i < 3; i++) {
			CameraPoint point = new GameObject("Point").AddComponent<CameraPoint>();
			point.CameraPosition = new GameObject("Position") { transform = { position = new Vector3(i * 100, 0, 0) } };
			point.FocusPoint = new GameObject("Focus") { transform = { position = new Vector3(i * 100, 0, 100) } };
			control.CameraPoints.Add(point);
		}
		Run("Start");
	}

	[Fact]
	public void OnlySelectCharacterAndRocksFallingSteer() {
		game.State = GameState.TurnStart;
		Input.Held.Add(KeyCode.RightArrow);
		// In TurnStart the held right arrow moves nothing over 10 frames.
		Run("Update", 10);
		Assert.Equal(0f, control.currentProgress);
		game.State = GameState.RocksFalling;
		control.currentProgress = 50;
		Input.Held.Clear();
		Input.Held.Add(KeyCode.JoystickButton4);
		// One frame of JoystickButton4 in RocksFalling takes progress down from 50 by between 2
		// and 2.1.
		Run("Update");
		Assert.InRange(control.currentProgress, 47.9f, 48f);
	}

	[Fact]
	public void RightAndUpMoveAlongThePathWithinTheLimits() {
		Input.Held.Add(KeyCode.RightArrow);
		Run("Update", 10);
		// Ten frames of right arrow end between 20 and 25, and the camera's x is then twice that
		// to 3 decimals.
		Assert.InRange(control.currentProgress, 20f, 25f);
		Assert.Equal(2 * control.currentProgress, main.transform.position.x, 3);
		// Right stays held, so for 300 frames both keys act: progress stops short of 100 and the
		// distance reaches its minimum.
		Input.Held.Add(KeyCode.UpArrow);
		Run("Update", 300);
		Assert.InRange(control.currentProgress, 95f, 99.9f);
		Assert.Equal(control.MinDistance, control.Distance);
		// Clearing drops both keys before JoystickButton10 pushes the distance to its maximum over
		// 600 frames.
		Input.Held.Clear();
		Input.Held.Add(KeyCode.JoystickButton10);
		Run("Update", 600);
		Assert.Equal(control.MaxDistance, control.Distance);
		// The camera backs away along the view it was just turned to.
		Assert.Equal(-control.MaxDistance, main.transform.position.z, 3);
	}

	[Fact]
	public void LinkPlaysClickAndOpensTheAddress() {
		// Adds the AudioSource and an SFX holding only Click; Log catches the lines both calls
		// write.
		Sounds("Click");
		string log = Log(() => control.OpenURL("https://example.org/"));
		Assert.Contains("PlayOneShot Click ", log);
		Assert.Contains("OpenURL https://example.org/", log);
	}
}

public class PostEffectTests : SceneTest {
	// Starts with one mode already requested; both must be on, and each frame goes through the material.
	string StartAndRender(DepthTextureMode before) {
		Camera camera = main.GetComponent<Camera>();
		camera.depthTextureMode = before;
		Run("Start");
		// Both flags end set whichever one was set before, so a mode already on is kept.
		Assert.Equal(DepthTextureMode.Depth | DepthTextureMode.DepthNormals, camera.depthTextureMode);
		return Log(camera.Render);
	}

	[Fact]
	public void DepthNormalsAddsDepthAndRendersThroughItsMaterial() {
		main.AddComponent<DepthNormals>().material = new Material { name = "Depth" };
		Assert.Contains("Blit source to destination through Depth", StartAndRender(DepthTextureMode.DepthNormals));
	}

	[Fact]
	public void OutlinesAddsDepthNormalsAndRendersThroughItsMaterial() {
		// postprocessMaterial is private, so reflection sets it.
		typeof(OutlinesPostprocessed).GetField("postprocessMaterial", BindingFlags.Instance | BindingFlags.NonPublic)
			.SetValue(main.AddComponent<OutlinesPostprocessed>(), new Material { name = "Outline" });
		Assert.Contains("Blit source to destination through Outline", StartAndRender(DepthTextureMode.Depth));
	}
}
