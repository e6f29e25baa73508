// Stands in for the Unity engine: value types and small static helpers.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion {
		/// <summary>
		/// The stub has no components, so identity is only a default value, not Unity's (0, 0, 0,
		/// 1) rotation.
		/// </summary>
		public static Quaternion identity;
	}

	public struct Rect {
		public Vector2 position, size;

		public Rect(Vector2 position, Vector2 size) {
			this.position = position;
			this.size = size;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green => new Color(0, 1, 0, 1);
	}

	public static class Mathf {
		public static int Abs(int value) {
			return Math.Abs(value);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogException(Exception exception) {
			Console.WriteLine(exception);
		}
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		public static bool GetKeyDown(KeyCode key) {
			return Engine.key == key;
		}

		public static bool GetMouseButtonDown(int button) {
			// Only button 0 can ever report a press here, unlike Unity.
			return button == 0 && Engine.mouse;
		}
	}

	public static class Time {
		public static float fixedTime { get; internal set; }
		public static float timeScale = 1;
	}
}
