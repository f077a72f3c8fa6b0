// Stand-in for the Unity engine's scene and player loop, not Unity itself: it holds the scene's objects,
// runs frames (OnEnable and Start once, then Update, coroutines and OnGUI), and takes the host's keys,
// clicks and what the GUI drew. Written from the calls that src/ makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static List<(string kind, Rect rect, string text)> drawn = new List<(string, Rect, string)>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<(GameObject gameObject, float time)> destroyed = new List<(GameObject, float)>();
		internal static HashSet<string> keys = new HashSet<string>(), pressed = new HashSet<string>();
		internal static (float x, float y)? click, clicked;
		internal static float time;
		internal static int frame;
		internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static void Clear() {
			objects.Clear();
			routines.Clear();
			destroyed.Clear();
			drawn.Clear();
		}

		public static void Press(string key) { pressed.Add(key); }

		public static void Click(float x, float y) { clicked = (x, y); }

		public static void Frame(float seconds) {
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			(keys, pressed) = (pressed, keys);
			(click, clicked) = (clicked, null);
			// OnEnable waits here for the first frame and runs next to Start; Unity calls it as
			// soon as an enabled component becomes active.
			foreach (MonoBehaviour b in Live().Where(b => !b.started)) {
				b.started = true;
				b.Call("OnEnable");
				b.Call("Start");
			}
			foreach (MonoBehaviour b in Live())
				b.Call("Update");
			// A routine on an inactive object only waits here and goes on once the object is
			// active again; Unity stops the coroutines of a deactivated object.
			foreach (Routine r in routines.ToArray())
				if (r.frame < frame && time >= r.time && r.owner.gameObject.activeSelf)
					r.Step();
			// As in Unity, a click gets an OnGUI pass of its own before the pass that draws.
			for (int pass = click == null ? 1 : 0; pass < 2; pass++) {
				drawn.Clear();
				foreach (MonoBehaviour b in Live())
					b.Call("OnGUI");
			}
			foreach (var d in destroyed.ToArray())
				if (time >= d.time) {
					objects.Remove(d.gameObject);
					destroyed.Remove(d);
				}
			keys.Clear();
			click = null;
		}

		static IEnumerable<MonoBehaviour> Live() {
			return objects.ToArray().SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>().Where(b => b.enabled && b.gameObject.activeSelf && objects.Contains(b.gameObject));
		}
	}

	class Routine {
		public MonoBehaviour owner;
		public string name;
		public IEnumerator steps;
		public float time;
		public int frame;

		public void Step() {
			if (!steps.MoveNext())
				Engine.routines.Remove(this);
			else
				time = steps.Current is WaitForSeconds w ? Engine.time + w.seconds : 0;
		}
	}

	public class Object {
		public string name;

		/// <summary>
		/// Only a GameObject is queued; Destroy on a component does nothing here, while Unity
		/// removes that component.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) {
			if (obj is GameObject g)
				Engine.destroyed.Add((g, Engine.time + t));
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { name = name, gameObject = this };
			c.transform = c as Transform ?? transform;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName, object value) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
				b.Call(methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform;

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Run(routine, null); }

		public void StartCoroutine(string methodName, object value) {
			Run((IEnumerator)Call(methodName, value), methodName);
		}

		public void StopCoroutine(string methodName) {
			Engine.routines.RemoveAll(r => r.owner == this && r.name == methodName);
		}

		public static void print(object message) { Console.Error.WriteLine(message); }

		internal object Call(string method, params object[] args) {
			return GetType().GetMethod(method, Engine.Flags)?.Invoke(this, args);
		}

		void Run(IEnumerator steps, string name) {
			Routine r = new Routine { owner = this, name = name, steps = steps, frame = Engine.frame };
			Engine.routines.Add(r);
			r.Step();
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
