// Stand-in for the Unity engine (a whole engine: not rebuilt). It holds only what the game's scripts,
// example/ and the tests call: one scene of objects whose scripts get their lifecycle calls by name
// each frame, a plain physics step, keys, saved prefs and scene loading. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Prime31;

namespace UnityEngine {

	public enum KeyCode { RightArrow, LeftArrow, UpArrow, DownArrow, Escape }

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 back { get { return new Vector3 (0, 0, -1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return a + -b; }
		public static Vector3 operator - (Vector3 a) { return a * -1; }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp (t, 0, 1); }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public class Object {
		/// <summary>
		/// The object goes at the end of the frame; null is ignored.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj != null)
				Engine.destroyed.Add ((GameObject) obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject) target).kept = true;
		}

		/// <summary>
		/// The components of type T on active objects.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Object {
			return Engine.objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<T> ().ToArray ();
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool kept, activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public void SetActive (bool value) { activeSelf = value; }

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			Engine.Send (component, "Awake");
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>
		/// Calls the method of that name once that much game time has passed.
		/// </summary>
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add ((this, methodName, Time.time + time));
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		/// <summary>
		/// Moves in the object's own space: v is turned as Unity turns it, about z, then x, then y.
		/// </summary>
		public void Translate (Vector3 v) {
			Vector3 r = eulerAngles * (MathF.PI / 180);
			v = new Vector3 (v.x * MathF.Cos (r.z) - v.y * MathF.Sin (r.z), v.x * MathF.Sin (r.z) + v.y * MathF.Cos (r.z), v.z);
			v = new Vector3 (v.x, v.y * MathF.Cos (r.x) - v.z * MathF.Sin (r.x), v.y * MathF.Sin (r.x) + v.z * MathF.Cos (r.x));
			v = new Vector3 (v.x * MathF.Cos (r.y) + v.z * MathF.Sin (r.y), v.y, v.z * MathF.Cos (r.y) - v.x * MathF.Sin (r.y));
			position = position + v;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			Vector3 e = eulerAngles + new Vector3 (xAngle, yAngle, zAngle);
			eulerAngles = new Vector3 (e.x % 360, e.y % 360, e.z % 360);
		}
	}

	/// <summary>
	/// Mass 1, no gravity, no collisions: the physics step turns forces into velocity and moves the body.
	/// </summary>
	public class Rigidbody : Component {
		internal Vector3 velocity, force;

		public void AddForce (Vector3 force) { this.force = this.force + force; }
	}

	/// <summary>
	/// A sphere for triggers: two colliders are in reach when their distance is under the sum of their radii.
	/// </summary>
	public class Collider : Component {
		public float radius = 0.5f;
	}

	public static class Time {
		internal static double clock;
		public static float timeScale = 1;
		public static float time { get { return (float) clock; } }
		public static float deltaTime { get { return timeScale / 60; } }
	}

	public static class Input {
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> (), down = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key) { return held.Contains (key); }

		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }

		public static float GetAxis (string axisName) {
			if (axisName == "Horizontal")
				return Axis (KeyCode.RightArrow, KeyCode.LeftArrow);
			if (axisName == "Vertical")
				return Axis (KeyCode.UpArrow, KeyCode.DownArrow);
			throw new ArgumentException ("Input Axis " + axisName + " is not setup.");
		}

		static float Axis (KeyCode positive, KeyCode negative) {
			return (GetKey (positive) ? 1 : 0) - (GetKey (negative) ? 1 : 0);
		}
	}

	/// <summary>
	/// Kept as key=value lines in a plain text file, written at each change, so they last from one run to the next.
	/// </summary>
	public static class PlayerPrefs {
		static string path;
		static Dictionary<string, int> values;

		internal static void Load (string file) {
			path = file;
			values = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1])) : new Dictionary<string, int> ();
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
			File.WriteAllLines (path, values.Select (p => p.Key + "=" + p.Value));
		}

		public static int GetInt (string key) { return values.GetValueOrDefault (key); }

		public static bool HasKey (string key) { return values.ContainsKey (key); }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name) { Engine.levelToLoad = name; }

		/// <summary>
		/// There is no browser here: the address is logged.
		/// </summary>
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	/// <summary>
	/// The host's side, for example/ and the tests: start clean, say how scenes are built, press keys, run frames.
	/// </summary>
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static HashSet<GameObject> destroyed = new HashSet<GameObject> ();
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		internal static string levelToLoad;

		/// <summary>
		/// Builds the scene of the given name; called when a level load takes effect.
		/// </summary>
		public static Action<string> buildScene;

		/// <summary>
		/// Starts clean: no objects, time at 0, no keys, full volume, prefs read from the given file, the
		/// ad and billing stand-ins as new.
		/// </summary>
		public static void Reset (string prefsFile) {
			objects.Clear ();
			invokes.Clear ();
			destroyed.Clear ();
			touching.Clear ();
			levelToLoad = null;
			Input.held.Clear ();
			Input.down.Clear ();
			Time.clock = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
			PlayerPrefs.Load (prefsFile);
			AdMobAndroid.interstitialLoaded = false;
			GoogleIAB.bought.Clear ();
			GoogleIABManager.purchaseSucceededEvent = null;
			GoogleIABManager.purchaseFailedEvent = null;
			GoogleIABManager.queryInventorySucceededEvent = null;
			GoogleIABManager.queryInventoryFailedEvent = null;
		}

		public static void Press (KeyCode key) {
			Input.held.Add (key);
			Input.down.Add (key);
		}

		public static void Release (KeyCode key) { Input.held.Remove (key); }

		/// <summary>
		/// One frame of 1/60 s: Start where due, FixedUpdate and the physics step unless time stands still,
		/// Update, LateUpdate, due invokes, then destroys and level loads.
		/// </summary>
		public static void Frame () {
			Time.clock += Time.timeScale / 60.0;
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour> ()) {
				if (!script.started) {
					script.started = true;
					Send (script, "Start");
				}
			}
			if (Time.timeScale != 0) {
				Call ("FixedUpdate");
				Physics ();
			}
			Call ("Update");
			Call ("LateUpdate");
			foreach (var due in invokes.Where (i => i.due <= Time.time).ToList ()) {
				invokes.Remove (due);
				Send (due.script, due.method);
			}
			Input.down.Clear ();
			objects.RemoveAll (destroyed.Contains);
			destroyed.Clear ();
			if (levelToLoad != null) {
				objects.RemoveAll (o => !o.kept);
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
				buildScene (Application.loadedLevelName);
			}
			invokes.RemoveAll (i => !objects.Contains (i.script.gameObject));
		}

		internal static void Send (Component component, string method, params object[] args) {
			component.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (component, args);
		}

		static void Call (string method) {
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour> ()) {
				if (script.gameObject.activeSelf)
					Send (script, method);
			}
		}

		static void Physics () {
			foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody> ()) {
				body.velocity = body.velocity + body.force * Time.deltaTime;
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
				body.force = new Vector3 ();
			}
			Collider[] colliders = Object.FindObjectsOfType<Collider> ();
			foreach (Collider a in colliders) {
				foreach (Collider b in colliders) {
					Vector3 d = a.transform.position - b.transform.position;
					bool inReach = a != b && MathF.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z) < a.radius + b.radius;
					if (!inReach)
						touching.Remove ((a, b));
					else if (touching.Add ((a, b)))
						foreach (MonoBehaviour script in a.gameObject.components.OfType<MonoBehaviour> ())
							Send (script, "OnTriggerEnter", b);
				}
			}
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
