// Stand-in for the rest of the Unity engine's API that src/ calls, not Unity itself: maths, GUI, input,
// levels, time, prefs, audio, physics parts and animation, each doing the plain work that its callers need.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b) {
			return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString() { return $"({x}, {y}, {z})"; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() { return $"({x}, {y}, {width}, {height})"; }
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
	}

	public class GUIStyle { }

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public static class GUI {
		public static GUISkin skin;

		public static void Box(Rect position, string text, GUIStyle style) { Engine.drawn.Add(("Box", position, text)); }

		public static void Label(Rect position, string text, GUIStyle style) { Engine.drawn.Add(("Label", position, text)); }

		public static bool Button(Rect position, string text, GUIStyle style) {
			Engine.drawn.Add(("Button", position, text));
			if (Engine.click is not var (x, y) || x < position.x || x >= position.x + position.width || y < position.y || y >= position.y + position.height)
				return false;
			Engine.click = null;
			return true;
		}
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Input {
		public static bool GetKeyDown(string name) { return Engine.keys.Contains(name); }

		public static bool GetButtonDown(string buttonName) { return Engine.keys.Contains(buttonName); }
	}

	// Loading a level leaves the one that runs: its scene ends, and the host builds the next.
	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName;

		/// <summary>
		/// Unity sets both the index and the name of the scene it loads; this stub keeps only the
		/// argument, so the name is null here, and the index is -1 after LoadLevel(string).
		/// </summary>
		public static void LoadLevel(int index) {
			loadedLevel = index;
			loadedLevelName = null;
			Engine.Clear();
		}

		public static void LoadLevel(string name) {
			loadedLevelName = name;
			loadedLevel = -1;
			Engine.Clear();
		}
	}

	public static class Time {
		public static float timeScale = 1, deltaTime;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept in memory for the process only, while Unity saves them between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1, minDistance = 1;
		public bool isPlaying;

		/// <summary>
		/// isPlaying is never cleared here; Unity clears it when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }

		public void PlayOneShot(AudioClip clip, float volumeScale) { isPlaying = true; }
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class Collision {
		public GameObject gameObject;
		public Rigidbody rigidbody;
		public Transform transform;

		public Collision(GameObject other) {
			gameObject = other;
			rigidbody = other.GetComponent<Rigidbody>();
			transform = other.transform;
		}
	}

	public class Collider : Behaviour { }

	public enum RigidbodyConstraints { None, FreezeAll }

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
		public bool isKinematic;
	}

	public class ConfigurableJoint : Component {
		public Rigidbody connectedBody;
		public bool autoConfigureConnectedAnchor = true;
		public Vector3 connectedAnchor;
	}

	public class AnimationClip : Object { }

	public class Animation : Behaviour {
		public string playing;

		public void Play(string animation) { playing = animation; }

		public bool IsPlaying(string name) { return playing == name; }
	}
}
