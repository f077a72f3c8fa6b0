// The start: plays the host's part (what a Unity scene and player would do). It builds one scene at a time,
// as Unity would hold it, and runs it from commands on standard input, one a line:
// scene NAME, frames N, key NAME, click X Y, hit A B, move NAME X Y Z, show.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program {
	static void Main() {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		for (string line; (line = Console.ReadLine()) != null;)
			Run(line);
	}

	public static void Run(params string[] commands) {
		foreach (string command in commands) {
			string[] a = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			switch (a.FirstOrDefault()) {
				case "scene": Build(a[1]); break;
				case "frames": for (int i = int.Parse(a[1]); i > 0; i--) Engine.Frame(0.02f); break;
				case "key": Engine.Press(a[1]); break;
				case "click": Engine.Click(float.Parse(a[1]), float.Parse(a[2])); break;
				case "hit": GameObject.Find(a[1]).SendMessage("OnCollisionEnter", new Collision(GameObject.Find(a[2]) ?? new GameObject(a[2]) { tag = a[2] })); break;
				case "move": GameObject.Find(a[1]).transform.position = new Vector3(float.Parse(a[2]), float.Parse(a[3]), float.Parse(a[4])); break;
				case "show": Show(); break;
				case null: break;
				default: Console.WriteLine("commands: scene NAME, frames N, key NAME, click X Y, hit A B, move NAME X Y Z, show"); break;
			}
		}
	}

	// Scenes: the objects and inspector values that each Unity scene would hold. Skins are blank styles and
	// clips blank 1 s placeholders for the missing art.
	static void Build(string scene) {
		Engine.Clear();
		Screen.width = 1280;
		Screen.height = 720;
		switch (scene) {
			case "menu":
				Set(new GameObject("Menu").AddComponent<Menu>(), "MOVEMENT_TIME", 0.5f, "MOVEMENT_DISTANCE", 25f, "menu", Skin());
				break;
			case "camera":
				GameObject[] cameras = { new GameObject("camera1"), new GameObject("camera2"), new GameObject("camera3") };
				cameras[1].SetActive(false);
				cameras[2].SetActive(false);
				GameObject label = new GameObject("label");
				Set(label.AddComponent<SimpleActivatorMenu>(), "camSwitchButton", label.AddComponent<GUIText>(), "objects", cameras);
				break;
			case "barrier":
				GameObject model = new GameObject("model");
				model.AddComponent<Animation>();
				Set(new GameObject("barrier").AddComponent<blocker>(), "up", new AnimationClip { name = "up" }, "down", new AnimationClip { name = "down" }, "model", model.transform);
				break;
			case "platform":
				GameObject platform = new GameObject("platform");
				platform.AddComponent<childmaker>().c = platform.AddComponent<ConfigurableJoint>();
				Put("truck", 5, "Player").AddComponent<Rigidbody>();
				break;
			default:
				Level(scene);
				break;
		}
	}

	// level, trailer and level30: the truck with its level script, the time limit, the pause, a cone and the
	// endpoint; the trailer levels add the trailer, its hitch and cl.
	static void Level(string scene) {
		(Application.loadedLevel, Application.loadedLevelName) = scene == "level" ? (2, "level1") : scene == "trailer" ? (3, "level2") : (31, "level30");
		GameObject truck = Put("truck", 0, "Player");
		truck.AddComponent<AudioSource>();
		truck.AddComponent<Rigidbody>();
		MonoBehaviour game = scene == "level" ? truck.AddComponent<gamemain>() : scene == "trailer" ? truck.AddComponent<gamemaintwo>() : truck.AddComponent<gamelevelthirty>();
		timer time = new GameObject("timer").AddComponent<timer>();
		time.targetTime = 60;
		Set(game, "mytime", time, "myskin", Skin(), "crashsound", new AudioClip { name = "crash", length = 1 }, "levelcleared", new AudioClip { name = "cleared", length = 1 });
		new GameObject("pause").AddComponent<pause>();
		Put("cone", 10, "cone");
		Put("endpoint", 100, "endpoint");
		if (scene == "level")
			return;
		GameObject trailer = Put("trailer", -10), hitch = Put("TargetPoint", -3), joint = Put("jointpoint", -6), cube = Put("CUBE1", -10);
		hitch.transform.parent = truck.transform;
		joint.transform.parent = cube.transform.parent = trailer.transform;
		trailer.AddComponent<Rigidbody>();
		Put("cl", 20).AddComponent<Collider>();
		Set(trailer.AddComponent<childmakerb>(), "c", trailer.AddComponent<ConfigurableJoint>(), "cr", truck.AddComponent<CarUserControl>(), "CUBE1", cube,
			"TargetPoint", hitch.transform, "myskin", Skin(), "jointpoint", joint.transform, "TargetVehicle", truck.transform);
	}

	static GameObject Put(string name, float z, string tag = "Untagged") {
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(0, 0, z);
		return o;
	}

	static GUISkin Skin() {
		return new GUISkin { customStyles = Enumerable.Range(0, 11).Select(i => new GUIStyle()).ToArray() };
	}

	// Sets inspector fields by name, as a scene does.
	static void Set(object component, params object[] fields) {
		for (int i = 0; i < fields.Length; i += 2)
			component.GetType().GetField((string)fields[i]).SetValue(component, fields[i + 1]);
	}

	static void Show() {
		foreach (var d in Engine.drawn)
			Console.WriteLine($"{d.kind} {d.rect} \"{d.text}\"");
		foreach (GameObject o in Engine.objects) {
			Console.WriteLine($"{o.name} tag={o.tag} active={o.activeSelf}");
			foreach (Component c in o.components)
				Console.WriteLine($"  {c.GetType().Name}" + Fields(c, c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(Component) && f.DeclaringType != typeof(Object))));
		}
		Console.WriteLine("static:" + string.Concat(typeof(Menu).Assembly.GetTypes().Append(typeof(Admob)).Select(t => Fields(null, t.GetFields(BindingFlags.Public | BindingFlags.Static)))));
		Console.WriteLine($"loadedLevel={Application.loadedLevel} loadedLevelName={Application.loadedLevelName} Time.timeScale={Time.timeScale} AudioListener.pause={AudioListener.pause}");
	}

	static string Fields(object owner, System.Collections.Generic.IEnumerable<FieldInfo> fields) {
		return string.Concat(fields.Select(f => $" {(owner == null ? f.DeclaringType.Name + "." : "")}{f.Name}={Text(f.GetValue(owner))}"));
	}

	static string Text(object value) {
		return value is Object o ? o.name ?? o.GetType().Name : value is Array a ? string.Join(",", a.Cast<object>().Select(Text)) : Convert.ToString(value);
	}
}
