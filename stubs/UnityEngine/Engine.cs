// A plain stand-in for the Unity engine: camera, sound, animation, input, time. With no renderer,
// sound device or browser here, those calls log what they were given.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	[Flags]
	public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }

	public class Camera : Behaviour {
		public DepthTextureMode depthTextureMode;

		/// <summary>The camera on the active object tagged "MainCamera".</summary>
		public static Camera main =>
			GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>The camera object's post-effects get the frame through OnRenderImage.</summary>
		public void Render() {
			gameObject.SendMessage("OnRenderImage", new RenderTexture { name = "source" },
				new RenderTexture { name = "destination" });
		}
	}

	public class RenderTexture : Object { }

	public class Material : Object { }

	public static class Graphics {
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat) {
			Debug.Log("Blit " + source.name + " to " + dest.name + " through " + mat?.name);
		}
	}

	public class Renderer : Component {
		public Material material;
	}

	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip clip, float volumeScale) {
			Debug.Log("PlayOneShot " + clip.name + " at volume " + volumeScale);
		}
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	public struct AnimatorStateInfo { }

	public class StateMachineBehaviour : Object {
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public enum KeyCode {
		UpArrow, DownArrow, RightArrow, LeftArrow, JoystickButton4, JoystickButton5,
		JoystickButton8, JoystickButton9, JoystickButton10, JoystickButton11
	}

	public static class Input {
		/// <summary>The keys the host holds down.</summary>
		public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) => Held.Contains(key);
	}

	public static class Time {
		/// <summary>The seconds of the current frame, set by the host.</summary>
		public static float deltaTime;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static float Range(float minInclusive, float maxInclusive) =>
			minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
	}

	public static class Application {
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class ExecuteInEditMode : Attribute { }

	public class SerializeField : Attribute { }
}
