// Stand-in for the Unity 4.6 engine's API (UnityEngine and UnityEngine.UI), not the engine: only the members
// that the scripts and the start call. A frame loop, box overlaps and printed lines take the place of the
// player loop, the physics, the renderer and the speakers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Casts to GameObject, so passing a component throws in this stub, unlike Unity, which
		/// destroys just that component.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) { Engine.destroys.Add((Engine.time + t, (GameObject)obj)); }
		// clones a GameObject with its components into the running scene
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// The rotation is ignored in this stub, unlike Unity, which gives the copy that
			// rotation.
			var g = (GameObject)original;
			var copy = new GameObject(g.name) { tag = g.tag };
			copy.components.Clear();
			foreach (var c in g.components) { var n = (Component)c.MemberwiseClone(); n.gameObject = copy; copy.components.Add(n); }
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag;
		public readonly List<Component> components = new List<Component>();
		public GameObject(string name) { this.name = name; AddComponent<Transform>(); Engine.objects.Add(this); }
		public bool activeSelf { get; private set; } = true;
		public void SetActive(bool value) { activeSelf = value; }
		public Transform transform => GetComponent<Transform>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
		public static void print(object message) { Console.Error.WriteLine(message); }
	}

	public class Transform : Component {
		public Vector3 position, localEulerAngles;
		public Transform parent;
		public void Translate(Vector3 translation) { position += translation; }
	}

	// a box of the given size around its object's position
	public class Collider : Component {
		public bool isTrigger;
		public Vector3 size;
	}
	public class Rigidbody : Component { public bool isKinematic; }
	public class Collision { public GameObject gameObject; }

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}
	public struct Quaternion { public static Quaternion identity => new Quaternion(); }

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// A fixed sixtieth of a second times timeScale, unlike Unity, where it is the measured
		/// length of the last frame.
		/// </summary>
		public static float deltaTime => timeScale / 60;
	}
	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public static class Random {
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName => Engine.levels[loadedLevel];
		// the change happens at the start of the next frame
		public static void LoadLevel(int index) { Engine.next = index; }
		public static void LoadLevel(string name) { LoadLevel(Engine.levels.FindIndex(l => string.Equals(l, name, StringComparison.OrdinalIgnoreCase))); }
		public static void Quit() { Engine.quit = true; }
		/// <summary>
		/// Prints the address instead of opening it, as Unity does.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("opens " + url); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live in memory only and nothing outlasts the process, unlike Unity, which saves
		/// them to disk.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public enum KeyCode { Escape }
	// fed by the start; a Down or an Up holds for one frame
	public static class Input {
		public static bool escapeDown, buttonDown, buttonUp;
		public static Vector3 mousePosition;
		/// <summary>
		/// The key and button arguments are ignored: any key reports the escape flag and any button
		/// the mouse flags, unlike Unity, which checks the one asked for.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => escapeDown;
		public static bool GetMouseButtonDown(int button) => buttonDown;
		public static bool GetMouseButtonUp(int button) => buttonUp;
	}

	public static class AudioListener { public static bool pause; }
	public class AudioSource : Component {
		public void Play() { if (!AudioListener.pause) Console.WriteLine("(sound) " + gameObject.name); }
	}
	public class Animator : Component {
		public void SetTrigger(string name) { Console.WriteLine("(" + gameObject.name + " plays \"" + name + "\")"); }
	}
	public static class Handheld {
		public static void Vibrate() { Console.WriteLine("(the phone vibrates)"); }
	}
	public class Sprite : Object { }

	// the player loop: the start gives it the build list and a builder of scenes, and steps it a frame at a time
	public static class Engine {
		public static List<string> levels;
		public static Action<string> build;
		public static int next = -1;
		public static bool quit;
		public static float time;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(float at, GameObject g)> destroys = new List<(float, GameObject)>();
		static readonly List<(float at, MonoBehaviour b, IEnumerator e)> routines = new List<(float, MonoBehaviour, IEnumerator)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Resume(MonoBehaviour b, IEnumerator e) {
			if (e.MoveNext()) routines.Add((time + ((e.Current as WaitForSeconds)?.seconds ?? 0), b, e));
		}

		public static void Frame() {
			if (next >= 0) {
				objects.Clear(); destroys.Clear(); routines.Clear(); touching.Clear();
				Application.loadedLevel = next;
				next = -1;
				build(Application.loadedLevelName);
			}
			time += Time.deltaTime;
			var live = objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
			foreach (var b in live.Where(b => !b.started)) { b.started = true; Send(b, "Start"); }
			foreach (var b in live) Send(b, "Update");
			routines.RemoveAll(r => !objects.Contains(r.b.gameObject));
			foreach (var r in routines.Where(r => r.at <= time + 0.0001f).ToList()) { routines.Remove(r); Resume(r.b, r.e); }
			foreach (var d in destroys.Where(d => d.at <= time + 0.0001f).ToList()) { destroys.Remove(d); objects.Remove(d.g); }
			Physics();
			Input.escapeDown = Input.buttonDown = Input.buttonUp = false;
		}

		// pairs that begin to overlap, one of them with a Rigidbody, in the order their objects were made
		static void Physics() {
			var cs = objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<Collider>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++) {
					Collider a = cs[i], c = cs[j];
					if (a.GetComponent<Rigidbody>() == null && c.GetComponent<Rigidbody>() == null || !Overlap(a, c)) continue;
					now.Add((a, c));
					if (touching.Contains((a, c))) continue;
					if (a.isTrigger || c.isTrigger) {
						Send(a.gameObject, "OnTriggerEnter", c);
						Send(c.gameObject, "OnTriggerEnter", a);
					} else {
						Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = c.gameObject });
						Send(c.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			touching = now;
		}
		static bool Overlap(Collider a, Collider c) {
			Vector3 p = a.transform.position - c.transform.position, s = a.size + c.size;
			return Math.Abs(p.x) * 2 <= s.x && Math.Abs(p.y) * 2 <= s.y && Math.Abs(p.z) * 2 <= s.z;
		}

		static void Send(GameObject g, string message, object arg) {
			foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) Send(b, message, arg);
		}
		static void Send(MonoBehaviour b, string message, params object[] args) {
			b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour { public string text = ""; }
	public class Button : Behaviour { }
	public class Image : Behaviour { public Sprite sprite; }
}
