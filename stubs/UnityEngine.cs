// Stand-in for the Unity engine, not the engine: only the members that the scripts in src/ and the
// example call. Nothing is drawn, played or vibrated; the host drives the player loop in Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
	}

	public struct Bounds {
		public Vector3 center, size;
		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public bool Contains (Vector3 point) {
			return Math.Abs (point.x - center.x) <= size.x / 2 && Math.Abs (point.y - center.y) <= size.y / 2
				&& Math.Abs (point.z - center.z) <= size.z / 2;
		}
	}

	public class Transform { public Vector3 position; }
	public class Collider { public Bounds bounds; }
	public class Rigidbody { public Vector3 velocity; }
	public class WaitForSeconds { public float seconds; public WaitForSeconds (float seconds) { this.seconds = seconds; } }
	public enum KeyCode { Escape }

	public class MonoBehaviour {
		public GameObject gameObject;
		public void StartCoroutine (IEnumerator routine) { Engine.Step (routine); }
	}

	public class GameObject {
		public string name, tag;
		public bool activeSelf = true;
		public Transform transform = new Transform ();
		public Collider collider = new Collider ();
		public Rigidbody rigidbody = new Rigidbody ();
		public List<MonoBehaviour> components = new List<MonoBehaviour> ();

		public GameObject (string name, string tag = "Untagged") { this.name = name; this.tag = tag; Engine.objects.Add (this); }
		public void SetActive (bool value) { activeSelf = value; }
		public T AddComponent<T> () where T : MonoBehaviour, new () { T component = new T { gameObject = this }; components.Add (component); return component; }
		public T GetComponent<T> () where T : MonoBehaviour { return components.OfType<T> ().FirstOrDefault (); }
		public static GameObject Find (string name) { return Engine.ActiveObjects ().FirstOrDefault (o => o.name == name); }
		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		/// <summary>
		/// A tag that no object has gives an empty array here, while Unity throws for a tag that is
		/// not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.ActiveObjects ().Where (o => o.tag == tag).ToArray (); }
		/// <summary>
		/// Only null reads false here; in Unity a destroyed object also reads false.
		/// </summary>
		public static implicit operator bool (GameObject o) { return o != null; }
	}

	public static class Application {
		public static int loadedLevel;
		/// <summary>
		/// An unknown name gives index -1, so no load is requested, where Unity logs an error.
		/// </summary>
		public static void LoadLevel (string name) { LoadLevel (Array.FindIndex (Engine.levels, level => level.name == name)); }
		public static void LoadLevel (int index) { Engine.requested = index; }
		public static void OpenURL (string url) { Engine.openedURL = url; Console.WriteLine ("OpenURL " + url); }
		public static void Quit () { Engine.quit = true; }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// These are kept in memory and hold ints only, unlike Unity's PlayerPrefs, which are
		/// stored on disk and also hold floats and strings.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.GetValueOrDefault (key); }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Input { public static bool GetKeyUp (KeyCode key) { return Engine.keysUp.Contains (key); } }
	public static class AudioListener { public static float volume = 1; }
	public static class Debug { public static void Log (object message) { Console.WriteLine (message); } }
	/// <summary>
	/// This is a fixed step here; in Unity it is the measured time of the last frame.
	/// </summary>
	public static class Time { public static float deltaTime = 0.02f; }
	public static class Mathf { public static float Clamp01 (float value) { return Math.Clamp (value, 0, 1); } }

	/// <summary>
	/// The engine's player loop, which the host drives: the levels in build order, each built by
	/// the host's function.
	/// </summary>
	public static class Engine {
		public static (string name, Action build)[] levels;
		public static List<GameObject> objects = new List<GameObject> ();
		internal static int requested = -1;
		public static bool quit;
		public static string openedURL;
		public static float time;
		internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode> ();
		static HashSet<KeyCode> released = new HashSet<KeyCode> ();
		static List<(float wake, IEnumerator routine)> coroutines = new List<(float, IEnumerator)> ();

		/// <summary>A fresh run: empty PlayerPrefs, full volume, and the given level up.</summary>
		public static void Start (string level) {
			PlayerPrefs.DeleteAll ();
			AudioListener.volume = 1;
			quit = false;
			Application.LoadLevel (level);
			Frame ();
		}

		/// <summary>The key reads as released during the next frame.</summary>
		public static void Release (KeyCode key) { released.Add (key); }

		public static void Run (float seconds) { for (float end = time + seconds; time < end;) Frame (); }

		public static IEnumerable<GameObject> ActiveObjects () { return objects.Where (o => o.activeSelf); }

		public static IEnumerable<MonoBehaviour> ActiveComponents () { return ActiveObjects ().SelectMany (o => o.components).ToList (); }

		public static void Frame () {
			time += Time.deltaTime;
			keysUp = released;
			released = new HashSet<KeyCode> ();
			if (requested >= 0) {
				objects.Clear ();
				coroutines.Clear ();
				Application.loadedLevel = requested;
				requested = -1;
				levels[Application.loadedLevel].build ();
				var started = ActiveComponents ();
				foreach (var component in started) Call (component, "Awake");
				foreach (var component in started) Call (component, "Start");
			}
			foreach (var component in ActiveComponents ()) Call (component, "Update");
			foreach (var coroutine in coroutines.Where (c => c.wake <= time).ToList ()) {
				coroutines.Remove (coroutine);
				Step (coroutine.routine);
			}
		}

		/// <summary>Runs the coroutine to its next yield and keeps it until its wait has passed.</summary>
		public static void Step (IEnumerator routine) {
			if (routine.MoveNext ()) coroutines.Add ((time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
		}

		static void Call (MonoBehaviour component, string method) {
			if (component.GetType ().GetMethod (method, Type.EmptyTypes)?.Invoke (component, null) is IEnumerator routine) Step (routine);
		}
	}
}

namespace UnityEngine.UI {
	public class Toggle {}
}
