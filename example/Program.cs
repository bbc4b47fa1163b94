// The start: does the engine's part. Builds the scene a scene file would hold, calls Start once,
// then runs frames of 1/60 s as each line of standard input says (see README).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Given to TestControl.OpenURL when an input line reads Link.
const string LinkAddress = "https://example.org/";

GameObject main = new GameObject("Main Camera") { tag = "MainCamera" };
Camera camera = main.AddComponent<Camera>();
Gameplay game = main.AddComponent<Gameplay>();
// Two players: as UiTests expect, only the images of Player 0 and Player 1 then show.
game.PlayerCount = 2;
TestControl control = main.AddComponent<TestControl>();
control.CameraPoints = new List<CameraPoint>();
// Three viewpoints 10 apart on x, each placed 5 up and looking 10 ahead on z.
for (int i = 0; i < 3; i++) {
	CameraPoint point = new GameObject("Camera Point " + i).AddComponent<CameraPoint>();
	point.FocusPoint = new GameObject("Focus") { transform = { position = new Vector3(i * 10, 0, 10) } };
	point.CameraPosition = new GameObject("Position") { transform = { position = new Vector3(i * 10, 5, 0) } };
	control.CameraPoints.Add(point);
}
// SoundsNames and Sounds are parallel lists in which a name's index picks the clip of the same
// index, so both are built from one array.
string[] sounds = { "Spin", "SpinnerGate", "SpinnerRock", "SpinnerLand", "Gate", "Click" };
SFX sfx = main.AddComponent<SFX>();
sfx.SoundsNames = sounds.ToList();
sfx.Sounds = sounds.Select(name => new AudioClip { name = name }).ToList();
main.AddComponent<AudioSource>();
main.AddComponent<DepthNormals>().material = new Material { name = "Depth" };
// postprocessMaterial is private, so reflection fills it as a scene file would.
typeof(OutlinesPostprocessed).GetField("postprocessMaterial", BindingFlags.Instance | BindingFlags.NonPublic)
	.SetValue(main.AddComponent<OutlinesPostprocessed>(), new Material { name = "Outline" });

Transform canvas = new GameObject("Canvas").AddComponent<RectTransform>();
GameObject spinnerObject = new GameObject("Spinner");
spinnerObject.AddComponent<RectTransform>().parent = canvas;
new GameObject("Board").AddComponent<RectTransform>().parent = canvas;
Spinner spinner = spinnerObject.AddComponent<Spinner>();
// Linear here between its two keys, so at 2 s the curve gives 3.
spinner.SpinCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(4, 6));
// One result for each of the eight slices; as SpinnerTests expect, -1 is the gate and 0 a rock.
spinner.Results = new[] { 1, 2, -1, 3, 0, 4, 2, 1 };
// Spinner joins the canvas before Board, so the Start message has something to bring it in front
// of.
spinnerObject.AddComponent<SetAbove>();
Image[] players = new Image[4];
for (int i = 0; i < 4; i++) {
	GameObject player = new GameObject("Player " + i);
	player.AddComponent<RectTransform>().parent = canvas;
	players[i] = player.AddComponent<Image>();
	player.AddComponent<ShowForPlayer>().Player = i;
}
// Only Player 0 watches the turn; its four sprites are named Turn 0 to Turn 3.
players[0].gameObject.AddComponent<WatchPlayer>().images = players.Select((image, turn) => new Sprite { name = "Turn " + turn }).ToArray();

// Once released, the gate rises from y 0 to 6 at 2 units a second, which takes 3 s or 180 frames.
MovingDoor door = new GameObject("Gate") { transform = { position = new Vector3(20, 0, 20) } }.AddComponent<MovingDoor>();
door.OpenPosition = new Vector3(20, 6, 20);
door.Speed = 2;
control.Door = door;
// The template is inactive, so FindGameObjectsWithTag counts only the active copies the spawner
// makes, as the rocks figure below shows.
GameObject rock = new GameObject("Rock") { tag = "Rock" };
rock.SetActive(false);
control.Rocks = new GameObject("Rock Spawner") { transform = { position = new Vector3(10, 0, 5) } }.AddComponent<RockSpawner>();
control.Rocks.Rock = rock;

// Start goes once to each object active at this point, before the first frame.
Scene.Send("Start");
Time.deltaTime = 1 / 60f;

string line;
while ((line = Console.ReadLine()) != null) {
	// A line is one word and an optional frame count; "RightArrow 30" holds the right arrow for 30
	// frames.
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) {
		continue;
	}
	// A missing or unreadable count gives 1; zero or a negative count runs no frame but still
	// prints the state.
	int frames = words.Length > 1 && int.TryParse(words[1], out int count) ? count : 1;
	// Keys are released at each line, so a key is held only through its own line's frames and one
	// line holds at most one key.
	Input.Held.Clear();
	if (words[0] == "Spin") {
		// Spin and Link act once, before the frames, with no key held.
		spinner.Spin();
	} else if (words[0] == "Link") {
		control.OpenURL(LinkAddress);
	} else if (Enum.TryParse(words[0], out KeyCode key) && Enum.IsDefined(key)) {
		// Enum.IsDefined has turned away a number such as 42, which TryParse alone would take as a
		// KeyCode.
		Input.Held.Add(key);
	} else {
		Console.WriteLine("unknown input: " + words[0]);
		// An unknown word runs no frames and prints no state.
		continue;
	}
	for (int i = 0; i < frames; i++) {
		// Each frame sends Update to every active object, then renders so the post effects blit.
		Scene.Send("Update");
		camera.Render();
	}
	// rocks counts active Rock-tagged objects; players lists the names of the images whose alpha
	// is above 0.
	Console.WriteLine($"state {game.State} roll {game.Roll} progress {control.currentProgress:F1} camera {main.transform.position}"
		+ $" spinner {spinner.transform.eulerAngles.z:F1} door {door.transform.position}"
		+ $" rocks {GameObject.FindGameObjectsWithTag("Rock").Length}"
		+ $" players {string.Join(",", players.Where(image => image.color.a > 0).Select(image => image.gameObject.name))}");
}
