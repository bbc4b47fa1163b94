// A plain stand-in for the Unity engine: the scene, its objects and their components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>Every GameObject made; the host clears it for an empty scene.</summary>
	public static class Scene {
		public static readonly List<GameObject> Objects = new List<GameObject>();

		/// <summary>Sends the message to every active object, as the engine calls Start and Update.</summary>
		public static void Send(string methodName) {
			foreach (GameObject gameObject in Objects.Where(o => o.activeSelf).ToList()) {
				gameObject.SendMessage(methodName);
			}
		}
	}

	public class Object {
		public string name;

		/// <summary>An active copy of the object with copies of its components.</summary>
		public static GameObject Instantiate(GameObject original) {
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = original.transform.position;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (Component component in original.components.Skip(1)) {
				copy.Add((Component)component.MemberwiseClone());
			}
			return copy;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			Add(new Transform());
			Scene.Objects.Add(this);
		}

		/// <summary>The first component; a RectTransform takes the Transform's place.</summary>
		public Transform transform => (Transform)components[0];

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component component) {
			component.gameObject = this;
			if (component is Transform && components.Count > 0) {
				components[0] = component;
			} else {
				components.Add(component);
			}
			return component;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Scene.Objects.Where(o => o.activeSelf && o.tag == tag).ToArray();

		/// <summary>Calls the method of that name, private ones too, on every behaviour here.</summary>
		public void SendMessage(string methodName, params object[] args) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
				MethodInfo method = behaviour.GetType().GetMethod(methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(behaviour, args);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component {
		public Vector3 position;
		Vector3 angles;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		/// <summary>Each angle is kept in [0, 360).</summary>
		public Vector3 eulerAngles {
			get => angles;
			set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		static float Wrap(float angle) => angle - 360f * (float)Math.Floor(angle / 360f);

		/// <summary>Where the object faces: yaw about y, then pitch about x.</summary>
		public Vector3 forward {
			get {
				double pitch = angles.x * Math.PI / 180, yaw = angles.y * Math.PI / 180;
				return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch),
					(float)(Math.Cos(yaw) * Math.Cos(pitch)));
			}
		}

		public void LookAt(Vector3 worldPosition) {
			Vector3 to = worldPosition - position;
			double flat = Math.Sqrt(to.x * to.x + to.z * to.z);
			eulerAngles = new Vector3((float)(-Math.Atan2(to.y, flat) * 180 / Math.PI),
				(float)(Math.Atan2(to.x, to.z) * 180 / Math.PI), 0);
		}

		public void Rotate(Vector3 eulers) => eulerAngles = angles + eulers;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int GetSiblingIndex() => parentTransform.children.IndexOf(this);

		public void SetAsLastSibling() {
			// Joining the same parent again puts this last among its children.
			parent = parentTransform;
		}
	}

	public class RectTransform : Transform { }
}
