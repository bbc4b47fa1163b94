// A plain stand-in for the Unity engine: its value types and maths.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 to = target - current;
			float distance = (float)Math.Sqrt(to.x * to.x + to.y * to.y + to.z * to.z);
			return distance <= maxDistanceDelta ? target : current + to * (maxDistanceDelta / distance);
		}

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public static class Mathf {
		public static float Floor(float f) => (float)Math.Floor(f);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	public struct Keyframe {
		public float time, value;

		public Keyframe(float time, float value) {
			this.time = time; this.value = value;
		}
	}

	/// <summary>Keys in time order; linear between them, the end keys' values outside.</summary>
	public class AnimationCurve {
		readonly Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys) {
			this.keys = keys;
		}

		/// <summary>
		/// Interpolates in straight lines, unlike Unity, which joins keys with Hermite curves from
		/// their tangents; this Keyframe constructor leaves those tangents at 0, where Unity eases
		/// in and out between keys.
		/// </summary>
		public float Evaluate(float time) {
			if (time <= keys[0].time) {
				return keys[0].value;
			}
			for (int i = 1; i < keys.Length; i++) {
				if (time <= keys[i].time) {
					Keyframe a = keys[i - 1], b = keys[i];
					return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
				}
			}
			return keys[keys.Length - 1].value;
		}
	}
}
