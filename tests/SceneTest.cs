/*
 * Base for the tests: its constructor resets the static object list, held keys and frame time,
 * then makes the main camera with Gameplay, and helpers add sounds, send a message for a number of
 * frames and capture console output. Parallel runs are off because every test shares these
 * statics.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and drives it as the engine does.</summary>
public abstract class SceneTest {
	protected readonly GameObject main;
	protected readonly Gameplay game;

	protected SceneTest() {
		Scene.Objects.Clear();
		Input.Held.Clear();
		Time.deltaTime = 1 / 60f;
		main = new GameObject("Main Camera") { tag = "MainCamera" };
		main.AddComponent<Camera>();
		game = main.AddComponent<Gameplay>();
	}

	protected SFX Sounds(params string[] names) {
		main.AddComponent<AudioSource>();
		SFX sfx = main.AddComponent<SFX>();
		sfx.SoundsNames = names.ToList();
		sfx.Sounds = names.Select(name => new AudioClip { name = name }).ToList();
		return sfx;
	}

	protected static void Run(string message, int frames = 1) {
		for (int i = 0; i < frames; i++) {
			Scene.Send(message);
		}
	}

	protected static string Log(Action action) {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		// Debug.Log writes to Console.Out, so swapping it catches log lines until the old writer
		// is put back.
		Console.SetOut(log);
		action();
		Console.SetOut(console);
		return log.ToString();
	}
}
