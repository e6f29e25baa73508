// Stands in for the Unity engine: the built-in components and assets the scripts use.
using System;
using System.Buffers.Binary;

namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
		public int sortingOrder;
	}

	// Keeps the name of the state last played.
	public class Animator : Behaviour {
		public string state;

		public void Play(string stateName) {
			state = stateName;
		}

		public void PlayInFixedTime(string stateName, int layer, float fixedTime) {
			state = stateName;
		}

		public void Stop() {
		}

		public void StopPlayback() {
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}

	public class AudioClip : Object {
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Sprite : Object {
		public Texture2D texture;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { texture = texture };
		}
	}

	public class Texture2D : Object {
		public int width, height;

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}

		// Reads the size from a PNG's header; false for other bytes.
		public bool LoadImage(byte[] data) {
			if (data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') {
				return false;
			}
			width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
			height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
			return true;
		}
	}
}
