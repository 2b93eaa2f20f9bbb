// The stand-in engine's driver, doing Unity's part for the example and the tests: scenes are
// builders registered by name; each frame runs Start, Update, coroutines and Invoke timers,
// LateUpdate and OnGUI on the active objects' enabled scripts, then a pending LoadLevel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public string invoke;
			public float wake;
		}

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		internal static string pending;
		static long frames;

		public static string scene { get; private set; }

		public static void Register(string name, Action build) { scenes[name] = build; }

		// Loads a scene at once: its objects are built, then Awake and OnEnable run.
		public static void Load(string name) {
			pending = null;
			string key = scenes.Keys.FirstOrDefault(k => scenes.Comparer.Equals(k, name));
			if (key == null) throw new ArgumentException("no scene named " + name);
			objects.Clear();
			routines.Clear();
			started.Clear();
			scene = key;
			scenes[key]();
			foreach (MonoBehaviour b in Live()) {
				Call(b, "Awake");
				Call(b, "OnEnable");
			}
		}

		public static void Frame() {
			Each("Start");
			Each("Update");
			foreach (Routine r in routines.ToArray())
				if (routines.Contains(r) && IsLive(r.owner) && Time.time >= r.wake) Step(r);
			Each("LateUpdate");
			GUI.labels.Clear();
			Each("OnGUI");
			Time.time = (float)(++frames * (double)Time.deltaTime);
			if (pending != null) Load(pending);
		}

		// A press at a screen point, seen by Input in the one frame that runs.
		public static void Tap(Vector3 point) {
			Input.mousePosition = point;
			Input.pressed = true;
			try { Frame(); } finally { Input.pressed = false; }
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps, string invoke) {
			Routine r = new Routine { owner = owner, steps = steps, invoke = invoke };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r) {
			if (!r.steps.MoveNext()) {
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.wake = Time.time + (wait == null ? Time.deltaTime / 2 : wait.seconds);
		}

		internal static void Call(object target, string method) {
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		// Start runs once, before a script's first Update; the rest only once it has run.
		static void Each(string method) {
			foreach (MonoBehaviour b in Live())
				if (IsLive(b) && (method == "Start" ? started.Add(b) : started.Contains(b))) Call(b, method);
		}

		static bool IsLive(MonoBehaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Live() {
			return objects.ToArray().SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>().Where(IsLive).ToList();
		}
	}
}
