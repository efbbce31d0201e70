// Engine stand-in: the frame loop, scenes, input, saves and resources of the Unity engine, as the
// game's scripts use them. The members of Engine are the stand-in's own: the start (player/) and the
// tests register scenes, run frames and give keys, touches and clicks through them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public string name;
			public double until;
			public int frame;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<GameObject> destroyQueue = new List<GameObject>();
		static List<MonoBehaviour> pendingAwake;
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly HashSet<string> reported = new HashSet<string>();
		internal static object pendingLoad;
		static GameObject clicked;
		static int frameCount;

		/// <summary>Adds a scene; its build index is the order of registration.</summary>
		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

		/// <summary>Every object, kept ones too, is gone; the registered scenes stay.</summary>
		public static void Reset() {
			objects.Clear(); routines.Clear(); destroyQueue.Clear();
			pendingLoad = null; clicked = null; Time.now = 0;
		}

		/// <summary>Loads a scene and runs the frame at whose end the load takes effect.</summary>
		public static void Load(string scene) { Application.LoadLevel(scene); Frame(); }

		public static void Wait(float seconds) {
			for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
		}

		/// <summary>The key is down during the next frame, which runs.</summary>
		public static void Key(KeyCode key) { Input.down.Add(key); Frame(); }

		/// <summary>A touch that begins at one point in a frame and ends at another in the next.</summary>
		public static void Swipe(Vector2 from, Vector2 to) {
			Input.current = new[] { new Touch { phase = TouchPhase.Began, position = from } };
			Frame();
			Input.current = new[] { new Touch { phase = TouchPhase.Ended, position = to } };
			Frame();
		}

		/// <summary>Clicks the object of that name that has an enabled BoxCollider and is in the
		/// Main Camera's view; false when there is none.</summary>
		public static bool Click(string name) {
			GameObject cam = GameObject.Find("Main Camera");
			clicked = objects.Find(o => o.name == name && !o.destroyed && o.GetComponent<BoxCollider>()?.enabled == true
				&& (cam == null || InView(cam.transform.position, o.transform.position)));
			if (clicked == null) return false;
			Frame();
			return true;
		}

		public static bool InView(Vector3 camera, Vector3 point) => Math.Abs(point.x - camera.x) <= 3 && Math.Abs(point.y - camera.y) <= 5;

		/// <summary>Takes a built object out of the scene as a template for Instantiate.</summary>
		public static GameObject Prefab(GameObject template) {
			template.prefab = true;
			objects.Remove(template);
			foreach (Transform child in template.transform.children) Prefab(child.gameObject);
			return template;
		}

		/// <summary>The objects of the loaded scene and the kept ones.</summary>
		public static List<GameObject> Objects => objects.FindAll(o => !o.destroyed);

		/// <summary>One frame of 1/60 s: clicks, Start, Update, coroutines, OnGUI, then destroys and loads.</summary>
		public static void Frame() {
			frameCount++;
			Time.now += 1.0 / 60;
			if (clicked != null) {
				foreach (MonoBehaviour b in Behaviours(clicked))
					if (Call(b, "OnMouseDown", true) is IEnumerator routine) b.StartCoroutine(routine);
				clicked = null;
			}
			List<MonoBehaviour> all = Behaviours(null);
			foreach (MonoBehaviour b in all) if (b.awoken && !b.started && !b.gameObject.destroyed) { b.started = true; Call(b, "Start", true); }
			foreach (MonoBehaviour b in all) if (b.started && !b.gameObject.destroyed) Call(b, "Update", true);
			foreach (Routine r in routines.ToArray())
				if (routines.Contains(r) && r.frame < frameCount && Time.now >= r.until - 1e-6) Step(r);
			foreach (MonoBehaviour b in all) if (b.started && !b.gameObject.destroyed) Call(b, "OnGUI", true);
			foreach (GameObject o in destroyQueue.ToArray()) Remove(o);
			destroyQueue.Clear();
			if (pendingLoad != null) LoadNow();
			Input.down.Clear();
			Input.current = new Touch[0];
		}

		static List<MonoBehaviour> Behaviours(GameObject only) {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject o in only == null ? objects.ToArray() : new[] { only })
				foreach (Component c in o.components) if (c is MonoBehaviour b) list.Add(b);
			return list;
		}

		static void Remove(GameObject o) {
			o.destroyed = true;
			objects.Remove(o);
			routines.RemoveAll(r => r.owner.gameObject == o);
			foreach (Transform child in o.transform.children.ToArray()) Remove(child.gameObject);
		}

		static bool Kept(GameObject o) => o.kept || (o.transform.parent != null && Kept(o.transform.parent.gameObject));

		static void LoadNow() {
			object wanted = pendingLoad;
			pendingLoad = null;
			int index = wanted is int i ? i : scenes.FindIndex(s => s.name == (string)wanted);
			if (index < 0 || index >= scenes.Count) {
				Console.Error.WriteLine("Level '" + wanted + "' couldn't be loaded: it is not in the build.");
				return;
			}
			foreach (GameObject o in objects.ToArray()) if (!Kept(o)) o.destroyed = true;
			objects.RemoveAll(o => o.destroyed);
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].name;
			pendingAwake = new List<MonoBehaviour>();
			scenes[index].build();
			List<MonoBehaviour> built = pendingAwake;
			pendingAwake = null;
			foreach (MonoBehaviour b in built) if (!b.gameObject.prefab) Awake(b);
			foreach (MonoBehaviour b in Behaviours(null)) Call(b, "OnLevelWasLoaded", true);
		}

		internal static void Added(MonoBehaviour b) {
			if (pendingAwake != null) pendingAwake.Add(b);
			else if (!b.gameObject.prefab) Awake(b);
		}

		static void Awake(MonoBehaviour b) {
			b.awoken = true;
			Call(b, "Awake", true);
		}

		internal static GameObject Instantiate(GameObject original) {
			List<MonoBehaviour> outer = pendingAwake;
			pendingAwake = new List<MonoBehaviour>();
			GameObject clone = Clone(original, null);
			List<MonoBehaviour> made = pendingAwake;
			pendingAwake = outer;
			foreach (MonoBehaviour b in made) if (outer != null) outer.Add(b); else Awake(b);
			return clone;
		}

		static GameObject Clone(GameObject original, Transform parent) {
			GameObject clone = new GameObject(parent == null ? original.name + "(Clone)" : original.name) { tag = original.tag };
			clone.transform.parent = parent;
			clone.transform.localPosition = original.transform.localPosition;
			clone.transform.localScale = original.transform.localScale;
			clone.transform.eulerAngles = original.transform.eulerAngles;
			foreach (Component c in original.components) {
				if (c is Transform) continue;
				Component copy = clone.AddComponent(c.GetType());
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					f.SetValue(copy, f.GetValue(c));
			}
			foreach (Transform child in original.transform.children) Clone(child.gameObject, clone.transform);
			return clone;
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body, string name) {
			if (body == null) return;
			Routine r = new Routine { owner = owner, body = body, name = name };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r) {
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { routines.Remove(r); return; }
			r.frame = frameCount;
			r.until = r.body.Current is WaitForSeconds w ? Time.now + w.seconds : 0;
		}

		/// <summary>Calls a method without parameters by name, private ones too; an exception it
		/// throws is printed and the frame goes on, as in the engine.</summary>
		internal static object Call(MonoBehaviour b, string name, bool message = false) {
			Type type = b.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) {
				if (!message) Console.Error.WriteLine("Method '" + name + "' not found on " + type.Name);
				return null;
			}
			try { return m.Invoke(b, null); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}

		/// <summary>Each distinct exception is printed once, to standard error.</summary>
		static void Report(Exception e) {
			string text = e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim();
			if (reported.Add(text)) Console.Error.WriteLine(text);
		}
	}

	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Escape }

	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static Touch[] current = new Touch[0];
		/// <summary>True only in the frame the key went down.</summary>
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static Touch[] touches => current;
		public static Touch GetTouch(int index) => current[index];
	}

	public static class Application {
		public static int targetFrameRate;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.pendingLoad = index; }
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
	}

	/// <summary>Ints by key, a missing key reading 0; Save writes them to PlayerPrefs.txt in the
	/// working folder, read back on first use.</summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> saved;

		static Dictionary<string, int> Values {
			get {
				if (saved == null) {
					saved = new Dictionary<string, int>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file)) {
							string[] pair = line.Split('\t');
							saved[pair[0]] = int.Parse(pair[1]);
						}
				}
				return saved;
			}
		}

		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void DeleteAll() { Values.Clear(); }

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Resources {
		/// <summary>A TextAsset from Resources/&lt;path&gt;.txt beside the build, null if there is none.</summary>
		public static Object Load(string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
		}
	}
}
