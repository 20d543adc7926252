// Stand-in for the Unity engine (not rebuilt): the frame loop, time, input, screen, saved prefs and
// the application. Engine is the stand-in's own entry for the player program and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	/// <summary>Registers scene builders, loads a scene and runs one frame at a time.</summary>
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool building = false;
		static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static AsyncOperation loading = null;
		public static bool quit = false;

		public static List<GameObject> Objects { get { return objects; } }

		public static void Register(int index, Action build) { scenes[index] = build; }

		public static void LoadScene(int index) {
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) Object.Destroy(go);
			building = true;
			scenes[index]();
			building = false;
		}

		public static void PressKey(KeyCode key) { Input.pressed.Add(key); }

		public static void Frame(float seconds) {
			Time.realtimeSinceStartup += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.down = new HashSet<KeyCode>(Input.pressed);
			Input.pressed.Clear();
			foreach (Behaviour b in Live()) if (!b.awoken) Wake(b);
			foreach (Behaviour b in Live()) if (!b.started && b.enabled) { b.started = true; Start(b); }
			// FixedUpdate runs exactly once per frame here, and not at all while timeScale is 0,
			// unlike Unity, which runs it on a fixed time step, so zero or several times in one
			// frame.
			if (Time.timeScale > 0) foreach (Behaviour b in Live()) if (b.enabled) Call(b, "FixedUpdate", null);
			foreach (Behaviour b in Live()) if (b.enabled) Call(b, "Update", null);
			foreach (Coroutine co in coroutines.ToArray()) {
				if (!coroutines.Contains(co)) continue;
				if (co.waiting is WaitForSeconds) { co.waitLeft -= Time.deltaTime; if (co.waitLeft > 0) continue; }
				if (co.waiting is AsyncOperation && !((AsyncOperation)co.waiting).isDone) continue;
				Step(co);
			}
			// OnGUI is called once per frame, after the coroutines, unlike Unity, which calls it
			// once for each GUI event, often several times a frame.
			foreach (Behaviour b in Live()) if (b.enabled) Call(b, "OnGUI", null);
			Input.down.Clear();
			// Each frame adds 0.3 to the progress, up to 0.9, and the scene is built on the frame
			// that finds it at 0.9: 0 to 0.3, 0.6, 0.9, then built on the fourth frame after the
			// call. Unity instead loads in the background for as long as the load takes.
			if (loading != null && loading.progress >= 0.9f) {
				AsyncOperation op = loading;
				loading = null;
				LoadScene(op.scene);
				op.progress = 1f;
				op.isDone = true;
			} else if (loading != null) loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
		}

		/// <summary>The behaviours on active objects, in the order they were made, as the frame starts.</summary>
		static List<Behaviour> Live() {
			List<Behaviour> live = new List<Behaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy) foreach (Component c in go.components) if (c is Behaviour) live.Add((Behaviour)c);
			return live;
		}

		static bool Alive(Behaviour b) { return !b.destroyed && !b.gameObject.destroyed && b.gameObject.activeInHierarchy; }

		internal static void Wake(Behaviour b) {
			b.awoken = true;
			Call(b, "Awake", null);
			if (b.enabled && Alive(b)) Call(b, "OnEnable", null);
		}

		static void Start(Behaviour b) {
			IEnumerator routine = Call(b, "Start", null) as IEnumerator;
			if (routine != null) ((MonoBehaviour)b).StartCoroutine(routine);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive) {
			if (!nowActive) StopCoroutines(c => !c.gameObject.activeInHierarchy);
			if (building) return;
			Send(go.transform, nowActive);
		}

		static void Send(Transform t, bool nowActive) {
			foreach (Component c in t.gameObject.components.ToArray()) {
				Behaviour b = c as Behaviour;
				if (b == null) continue;
				if (nowActive && !b.awoken) Wake(b);
				else if (b.awoken && b.enabled) Call(b, nowActive ? "OnEnable" : "OnDisable", null);
			}
			foreach (Transform child in t.children.ToArray()) if (child.gameObject.activeSelf) Send(child, nowActive);
		}

		internal static void StopCoroutines(Predicate<MonoBehaviour> which) {
			coroutines.RemoveAll(co => which(co.owner));
		}

		internal static void Step(Coroutine co) {
			if (!co.routine.MoveNext()) { coroutines.Remove(co); return; }
			if (!Alive(co.owner)) { coroutines.Remove(co); return; }
			co.waiting = co.routine.Current;
			if (co.waiting is WaitForSeconds) co.waitLeft = ((WaitForSeconds)co.waiting).seconds;
		}

		/// <summary>Calls a message by name, private methods included, passing the value where the method takes one.</summary>
		internal static object Call(Component c, string message, object value) {
			if (c.destroyed || !(c is MonoBehaviour)) return null;
			string key = c.GetType().FullName + "." + message;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (Type t = c.GetType(); t != null && m == null; t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == message && candidate.GetParameters().Length <= 1) { m = candidate; break; }
				methods[key] = m;
			}
			if (m == null) return null;
			try {
				return m.Invoke(c, m.GetParameters().Length == 1 ? new object[] { value } : null);
			} catch (TargetInvocationException e) {
				Console.WriteLine("Exception in " + c.name + "." + message + ": " + e.InnerException);
				return null;
			}
		}
	}

	public static class Time {
		public static float deltaTime = 0f;
		public static float time = 0f;
		public static float timeScale = 1f;
		public static float realtimeSinceStartup = 0f;
	}

	public enum KeyCode { Escape }

	public static class Input {
		internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen {
		public static int width;
		public static int height;
		/// <summary>
		/// Only stored here and never read, whereas in Unity it sets when the device screen dims.
		/// </summary>
		public static int sleepTimeout = 0;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine(message); }
	}

	public static class Random {
		/// <summary>
		/// Seeded with 1, so every run draws the same numbers, unlike Unity, whose generator starts
		/// from a different seed each run.
		/// </summary>
		static System.Random random = new System.Random(1);
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	/// <summary>Kept in memory; Save writes them to PlayerPrefs.txt in the working folder, read back at the first use.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, string> values = null;
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string>();
					if (File.Exists(file)) foreach (string line in File.ReadAllLines(file)) {
						string[] kv = line.Split('\t');
						if (kv.Length == 2) values[kv[0]] = kv[1];
					}
				}
				return values;
			}
		}

		static string Get(string key) { string v; return Values.TryGetValue(key, out v) ? v : null; }
		public static int GetInt(string key, int defaultValue = 0) { int v; return int.TryParse(Get(key), out v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { float v; return float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return Get(key) ?? defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", CultureInfo.InvariantCulture); }
		public static void SetString(string key, string value) { Values[key] = value; }

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values) lines.Add(kv.Key + "\t" + kv.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public class AsyncOperation {
		internal int scene;
		public float progress;
		public bool isDone;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application {
		/// <summary>There is no browser: the address is printed.</summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		public static void Quit() {
			PlayerPrefs.Save();
			Engine.quit = true;
		}

		/// <summary>The progress rises over a few frames; then the scene registered for the index is built.</summary>
		public static AsyncOperation LoadLevelAsync(int index) {
			Engine.loading = new AsyncOperation { scene = index };
			return Engine.loading;
		}
	}
}
