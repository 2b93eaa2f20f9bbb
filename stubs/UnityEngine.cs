// Stand-in for UnityEngine: the engine is not rebuilt. It holds only the members that the scripts,
// the example and the tests call; Engine.cs beside it does the host's part (scenes, frames, taps).
// Cameras are orthographic and look along +z; a child's position is its parent's plus its own.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// In Unity a destroyed object also tests false; in this stub only null does.
	/// </summary>
	public class Object {
		public virtual string name { get; set; }
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) { Engine.StartRoutine(this, routine, null); }
		public void Invoke(string method, float time) { Engine.StartRoutine(this, Later(method, time), method); }
		public void CancelInvoke(string method) { Engine.routines.RemoveAll(r => r.owner == this && r.invoke == method); }
		public static void print(object message) { Debug.Log(message); }

		IEnumerator Later(string method, float time) {
			yield return new WaitForSeconds(time);
			Engine.Call(this, method);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Unity also runs OnEnable or OnDisable on the object's scripts when it is activated or
		/// deactivated; this stub only flips the flag.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component {
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}
		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 eulerAngles;
		Vector3 local;

		/// <summary>
		/// Unity applies the parent's rotation and scale to a child's position; this stub only adds
		/// the offsets.
		/// </summary>
		public Vector3 position {
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}
		public void LookAt(Transform target) {
			Vector3 d = target.position - position;
			double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)), yaw = Math.Atan2(d.x, d.z);
			eulerAngles = new Vector3(Degrees(pitch), Degrees(yaw), 0);
		}
		static float Degrees(double radians) { return (float)((radians * 180 / Math.PI + 360) % 360); }
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject o = Engine.objects.Find(g => g.tag == "MainCamera" && g.activeInHierarchy);
				return o == null ? null : o.GetComponent<Camera>();
			}
		}
		public Ray ScreenPointToRay(Vector3 point) {
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (2 * point.x / Screen.width - 1) * HalfWidth, c.y + (2 * point.y / Screen.height - 1) * orthographicSize, c.z), Vector3.forward);
		}
		public Vector3 WorldToScreenPoint(Vector3 point) {
			Vector3 p = point - transform.position;
			return new Vector3((p.x / HalfWidth + 1) * Screen.width / 2, (p.y / orthographicSize + 1) * Screen.height / 2, p.z);
		}
		float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }
	}

	public class Texture : Object { }

	public class GUITexture : Behaviour {
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect() {
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class SpriteRenderer : Behaviour { }

	public class Collider : Behaviour { }

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 1);

		// Distance along the ray to where it enters the box, or -1 when it misses.
		internal float Hit(Ray ray) {
			Vector3 c = transform.position;
			float near = 0, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float o = ray.origin[i], d = ray.direction[i], lo = c[i] - size[i] / 2, hi = c[i] + size[i] / 2;
				if (d == 0) {
					if (o < lo || o > hi) return -1;
					continue;
				}
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics {
		// The nearest enabled BoxCollider of an active object that the ray meets within distance.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance = float.PositiveInfinity) {
			// Unity tests every kind of collider; this stub tests only BoxColliders.
			hit = new RaycastHit();
			foreach (GameObject o in Engine.objects) {
				BoxCollider box = o.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !o.activeInHierarchy) continue;
				float t = box.Hit(ray);
				if (t >= 0 && t <= distance) {
					distance = t;
					hit.collider = box;
				}
			}
			return hit.collider != null;
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
		public static Vector3 operator *(float k, Vector3 a) { return a * k; }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
	}

	public static class Time {
		/// <summary>
		/// In Unity deltaTime is measured each frame; here every frame lasts exactly 0.02 seconds.
		/// </summary>
		public const float deltaTime = 0.02f;
		public static float time { get; internal set; }
	}

	public static class Screen {
		/// <summary>
		/// Unity reports the real screen size; this stub fixes it at 1280 by 720 unless a caller
		/// changes it.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Input {
		internal static bool pressed;
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Unity also reports buttons 1 and 2; here only button 0 is ever down.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Unity saves preferences between runs; this stub keeps them only in memory until
		/// DeleteAll.
		/// </summary>
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application {
		public static void LoadLevel(string name) { Engine.pending = name; }
		/// <summary>
		/// Unity opens the URL; this stub only prints it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum FontStyle { Normal, Bold }

	public class GUIStyle {
		public int fontSize;
		public FontStyle fontStyle;
	}

	public static class GUI {
		internal static readonly List<KeyValuePair<Rect, string>> labels = new List<KeyValuePair<Rect, string>>();
		public static Color contentColor;
		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(new KeyValuePair<Rect, string>(position, text)); }
	}

	public class SerializeField : Attribute { }

	public class HideInInspector : Attribute { }
}
