// Stand-in for the Unity engine (UnityEngine): objects, components, messages, frames, time, input,
// PlayerPrefs (in memory) and scene loading. It draws nothing and simulates no collisions: the host
// builds the scenes in code (Engine.build_scene), runs the frames and reports collisions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public string name;

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) {
			if (!a || !b) return !a && !b;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Destroyed objects and components get no OnDestroy call here, and a destroyed component
		/// gets no OnDisable either, unlike Unity.
		/// </summary>
		public static void Destroy (Object o) { if (o) Engine.doomed.Add (o); }
		public static void DestroyImmediate (Object o) { Engine.destroy (o); }
		public static void DontDestroyOnLoad (Object o) {
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.kept = true;
		}
		/// <summary>
		/// Only a bare object with the name plus "(Clone)", the tag, position and rotation is made,
		/// with no copied components or children, unlike Unity, which clones the whole hierarchy; a
		/// component passed as original throws InvalidCastException here.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		bool active = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive (bool value) {
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Engine.activation (this, !was);
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}
		/// <summary>
		/// No tag list is checked, so an undefined tag gives null here, where Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}
		/// <summary>
		/// options is ignored, so RequireReceiver never reports a missing receiver as Unity does.
		/// </summary>
		public void BroadcastMessage (string method, SendMessageOptions options) {
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray ()) Engine.call (c, method);
			foreach (Transform child in transform.children.ToArray ()) child.gameObject.BroadcastMessage (method, options);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object {
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public void BroadcastMessage (string method, SendMessageOptions options) { gameObject.BroadcastMessage (method, options); }
	}

	public class Behaviour : Component {
		bool on = true;
		public bool enabled {
			get { return on; }
			set {
				if (on == value) return;
				on = value;
				if (awoken && gameObject.activeInHierarchy) Engine.call (this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string method, float time) { Engine.invokes.Add (new Engine.Call { owner = this, method = method, due = Time.time + time, rate = -1 }); }
		public void InvokeRepeating (string method, float time, float rate) { Engine.invokes.Add (new Engine.Call { owner = this, method = method, due = Time.time + time, rate = rate }); }
		public void StartCoroutine (string method) { StartCoroutine ((IEnumerator)Engine.find (GetType (), method, 0).Invoke (this, null)); }
		public void StartCoroutine (IEnumerator routine) {
			if (!gameObject.activeInHierarchy) { Debug.Log ("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!"); return; }
			Engine.step (new Engine.Routine { owner = this, body = routine });
		}
		public void StopAllCoroutines () { Engine.routines.RemoveAll (r => r.owner == this); }
		public static void print (object message) { Debug.Log (message); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// The host's side of the engine: it builds scenes through build_scene, loads them and runs frames of
	/// 0.02 s. Messages are found by name, as Unity does.
	/// </summary>
	public static class Engine {
		public static TextWriter output = Console.Out;
		public static Func<int, string> build_scene;
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Object> doomed = new List<Object> ();
		internal static List<Call> invokes = new List<Call> ();
		internal static List<Routine> routines = new List<Routine> ();
		internal static int pending_level = -1;
		internal static int frame_count;
		static bool building;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();

		internal class Call { public MonoBehaviour owner; public string method; public float due, rate; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; public int after_frame; }

		internal static MethodInfo find (Type type, string method, int arguments) {
			if (!methods.TryGetValue ((type, method, arguments), out MethodInfo m)) {
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (x => x.Name == method && x.GetParameters ().Length == arguments);
				methods [(type, method, arguments)] = m;
			}
			return m;
		}

		/// <summary>Calls a message on one component, when it has the method.</summary>
		public static void call (Component c, string method, params object[] arguments) {
			MethodInfo m = find (c.GetType (), method, arguments.Length);
			if (m == null || c.destroyed) return;
			try {
				object result = m.Invoke (c, arguments);
				if (result is IEnumerator routine && c is MonoBehaviour mb) mb.StartCoroutine (routine);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " in " + c.GetType ().Name + "." + method);
			}
		}

		/// <summary>Builds and wakes scene number index; root objects kept by DontDestroyOnLoad stay
		/// with their children.</summary>
		public static void load (int index) {
			foreach (GameObject go in objects.ToArray ())
				if (!go.kept && !go.transform.parent) destroy (go);
			int first = objects.Count;
			building = true;
			Application.loadedLevel = index;
			Application.loadedLevelName = build_scene (index);
			building = false;
			Debug.Log ("scene: " + Application.loadedLevelName);
			foreach (GameObject go in objects.Skip (first).ToArray ())
				if (go.activeInHierarchy) wake (go);
			flush ();
		}

		static void flush () {
			foreach (Object o in doomed.ToArray ()) destroy (o);
			doomed.Clear ();
		}

		static void wake (GameObject go) {
			foreach (Component c in go.components.ToArray ()) {
				if (!c.awoken) { c.awoken = true; call (c, "Awake"); }
				if (!(c is Behaviour b) || b.enabled) call (c, "OnEnable");
			}
		}

		internal static void activation (GameObject go, bool active) {
			if (building) return;
			if (active) wake (go);
			else foreach (Component c in go.components.ToArray ()) {
				if (c.awoken && (!(c is Behaviour b) || b.enabled)) call (c, "OnDisable");
				routines.RemoveAll (r => r.owner == c);
			}
			foreach (Transform child in go.transform.children.ToArray ())
				if (child.gameObject.activeSelf) activation (child.gameObject, active);
		}

		internal static void destroy (Object o) {
			if (!o) return;
			if (o is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				return;
			}
			GameObject go = (GameObject)o;
			foreach (Transform child in go.transform.children.ToArray ()) destroy (child.gameObject);
			if (go.activeInHierarchy) activation (go, false);
			foreach (Component each in go.components) each.destroyed = true;
			go.destroyed = true;
			objects.Remove (go);
			if (go.transform.parent) go.transform.parent.children.Remove (go.transform);
		}

		static bool live (Component c) {
			return !c.destroyed && c.awoken && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
		}
		/// <summary>Calls method (none: only Start) on every live component, after its Start when that
		/// has not run yet.</summary>
		static void phase (string method) {
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components.ToArray ()) {
					if (!live (c)) continue;
					if (!c.started) { c.started = true; call (c, "Start"); }
					if (method != null) call (c, method);
				}
		}

		internal static void step (Routine r) {
			routines.Remove (r);
			bool more;
			try { more = r.body.MoveNext (); }
			catch (Exception e) { Debug.Log (e.GetType ().Name + ": " + e.Message + " in a coroutine of " + r.owner.GetType ().Name); return; }
			if (!more) return;
			r.until = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
			r.after_frame = frame_count;
			routines.Add (r);
		}

		/// <summary>One frame: physics, Start, Update, invokes, coroutines, LateUpdate, OnGUI, then
		/// destruction and a pending scene load.</summary>
		public static void frame () {
			frame_count++;
			// Each frame lasts a fixed 0.02 s times timeScale, and FixedUpdate runs once per frame
			// just before Update, while Unity's frame time varies and FixedUpdate follows its own
			// fixed step.
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			phase (null);
			phase ("FixedUpdate");
			phase ("Update");
			foreach (Call i in invokes.Where (i => i.due <= Time.time).OrderBy (i => i.due).ToArray ()) {
				if (i.owner.destroyed) { invokes.Remove (i); continue; }
				if (i.rate > 0) i.due += i.rate; else invokes.Remove (i);
				call (i.owner, i.method);
			}
			foreach (Routine r in routines.Where (r => r.after_frame < frame_count && r.until <= Time.time).ToArray ())
				if (routines.Contains (r) && !r.owner.destroyed) step (r);
			phase ("LateUpdate");
			phase ("OnGUI");
			Input.keys.Clear ();
			Input.touch_list.Clear ();
			flush ();
			if (pending_level >= 0) {
				int level = pending_level;
				pending_level = -1;
				load (level);
			}
		}

		public static void press (KeyCode key) { Input.keys.Add (key); }
		public static void touch (Touch t) { Input.touch_list.Add (t); }
		public static IEnumerable<GameObject> scene { get { return objects; } }
		public static Dictionary<string, object> prefs { get { return PlayerPrefs.values; } }
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Returns deltaTime unsmoothed, unlike Unity.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get; internal set; }
	}

	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Ended, Canceled }
	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	public static class Input {
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		internal static readonly List<Touch> touch_list = new List<Touch> ();
		public static bool GetKeyDown (KeyCode key) { return keys.Contains (key); }
		public static Touch[] touches { get { return touch_list.ToArray (); } }
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static int GetInt (string key, int fallback = 0) { return values.TryGetValue (key, out object v) && v is int i ? i : fallback; }
		public static string GetString (string key) { return values.TryGetValue (key, out object v) && v is string s ? s : ""; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static void DeleteKey (string key) { values.Remove (key); }
		public static void DeleteAll () { values.Clear (); }
		public static void Save () { }
	}

	public static class Screen {
		/// <summary>
		/// A fixed 1280 by 720 rather than the real screen; sleepTimeout is only stored.
		/// </summary>
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}
	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel (int index) { Engine.pending_level = index; }
		/// <summary>
		/// OpenURL only logs the address and Quit only logs and sets Engine.quit, rather than
		/// opening a browser or closing the player.
		/// </summary>
		public static void OpenURL (string url) { Debug.Log ("open: " + url); }
		public static void Quit () { Debug.Log ("quit"); Engine.quit = true; }
	}

	public static class Debug {
		public static void Log (object message) { Engine.output.WriteLine (message); }
		/// <summary>
		/// Draws nothing, where Unity draws a line in the Scene view.
		/// </summary>
		public static void DrawRay (Vector3 start, Vector3 direction, Color color) { }
	}

	public class AddComponentMenu : Attribute { public AddComponentMenu (string menu) { } }
	public class HideInInspector : Attribute { }
	public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }
}
