// Stand-in for the Unity engine's built-in components (UnityEngine): Transform, physics bodies and
// colliders, cameras, renderers, sound and named animation states. Nothing is drawn or heard: a sound
// prints one line when it plays.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Transform : Component {
		Transform parent_node;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get { return parent_node; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parent_node) parent_node.children.Remove (this);
				parent_node = value;
				if (value) value.children.Add (this);
				position = p;
				rotation = r;
			}
		}
		public Vector3 position {
			get { return parent_node ? parent_node.position + parent_node.rotation * localPosition : localPosition; }
			set { localPosition = parent_node ? Quaternion.Inverse (parent_node.rotation) * (value - parent_node.position) : value; }
		}
		public Quaternion rotation {
			get { return parent_node ? parent_node.rotation * localRotation : localRotation; }
			set { localRotation = parent_node ? Quaternion.Inverse (parent_node.rotation) * value : value; }
		}
		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }
		public void Rotate (float x, float y, float z) { localRotation = localRotation * Quaternion.Euler (x, y, z); }
		public void Translate (float x, float y, float z) { position = position + rotation * new Vector3 (x, y, z); }
		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt (Transform target) { rotation = Quaternion.LookRotation (target.position - position, Vector3.up); }
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	/// <summary>Moves its object by its velocity each frame, with gravity when useGravity is set.</summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		/// <summary>
		/// Defaults to false here, while Unity's Rigidbody uses gravity by default.
		/// </summary>
		public bool useGravity;
		public bool freezeRotation;
		public RigidbodyConstraints constraints;
		/// <summary>
		/// No mass: the force always acts as on Unity's default mass of 1 with a 0.02 fixed step.
		/// </summary>
		public void AddForce (Vector3 force) { velocity = velocity + force * 0.02f; }
		void FixedUpdate () {
			// Only FreezeAll stops movement here; freezeRotation and other constraints do nothing,
			// and colliders never stop the body, unlike Unity's physics.
			if (constraints == RigidbodyConstraints.FreezeAll) return;
			if (useGravity) velocity = velocity + new Vector3 (0, -9.81f, 0) * Time.deltaTime;
			transform.position = transform.position + velocity * Time.deltaTime;
		}
	}

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
	}
	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);
	}
	public class CapsuleCollider : Collider { }

	public class Collision {
		public GameObject gameObject { get; }
		public Collision (GameObject other) { gameObject = other; }
	}

	public struct RaycastHit {
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public static class Physics {
		/// <summary>Casts against the enabled box colliders of active objects, as axis-aligned boxes; a box
		/// that holds the origin is not hit, as in Unity.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit) {
			hit = new RaycastHit { distance = float.MaxValue };
			Vector3 d = direction.normalized;
			foreach (GameObject go in Engine.scene.Where (o => o.activeInHierarchy))
				foreach (BoxCollider box in go.GetComponents<BoxCollider> ()) {
					// Only box colliders are tested; a CapsuleCollider is never hit here, unlike
					// Unity.
					if (!box.enabled) continue;
					Vector3 c = go.transform.position + box.center, h = box.size / 2;
					float[] o = { origin.x - c.x, origin.y - c.y, origin.z - c.z }, v = { d.x, d.y, d.z }, e = { h.x, h.y, h.z };
					if (o.Select ((x, i) => System.Math.Abs (x) <= e [i]).All (x => x)) continue;
					float near = 0, far = float.MaxValue;
					for (int i = 0; i < 3 && near <= far; i++) {
						if (System.Math.Abs (v [i]) < 1e-9f) { if (System.Math.Abs (o [i]) > e [i]) far = -1; continue; }
						float t1 = (-e [i] - o [i]) / v [i], t2 = (e [i] - o [i]) / v [i];
						near = System.Math.Max (near, System.Math.Min (t1, t2));
						far = System.Math.Min (far, System.Math.Max (t1, t2));
					}
					if (near <= far && near < hit.distance)
						hit = new RaycastHit { distance = near, point = origin + d * near, collider = box };
				}
			return hit.collider != null;
		}
	}

	public class Camera : Behaviour { }
	public class Renderer : Component { public bool enabled = true; }
	public class SpriteRenderer : Renderer { }

	public class Texture2D : Object {
		public int width, height;
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}
	public static class GUI {
		public static void DrawTexture (Rect position, Texture2D image) { }
	}
	public static class GUIUtility {
		public static void RotateAroundPivot (float angle, Vector2 pivot) { }
	}

	/// <summary>Prints "sound: name" when it plays and is not muted.</summary>
	public class AudioSource : Behaviour {
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play () {
			isPlaying = true;
			if (!mute) Debug.Log ("sound: " + gameObject.name);
		}
		public void Pause () { isPlaying = false; }
		/// <summary>
		/// Stop acts as Pause here; in Unity Stop also rewinds the clip to its start.
		/// </summary>
		public void Stop () { isPlaying = false; }
	}

	public enum PlayMode { StopSameLayer, StopAll }

	public class AnimationState {
		public float speed = 1f, time, length = 1f;
		internal bool playing;
	}

	/// <summary>Named states that run for their length at their speed, forwards or backwards.</summary>
	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		public AnimationState this [string name] {
			get { return states.TryGetValue (name, out AnimationState s) ? s : null; }
		}
		public void add (string name, float length) { states [name] = new AnimationState { length = length }; }
		public bool Play (string name) { return Play (name, PlayMode.StopSameLayer); }
		public bool Play (string name, PlayMode mode) {
			if (!states.TryGetValue (name, out AnimationState s)) return false;
			if (mode == PlayMode.StopAll) foreach (AnimationState other in states.Values) other.playing = false;
			if (s.speed >= 0 && s.time >= s.length) s.time = 0;
			if (s.speed < 0 && s.time <= 0) s.time = s.length;
			s.playing = true;
			return true;
		}
		public bool IsPlaying (string name) { return states.TryGetValue (name, out AnimationState s) && s.playing; }
		void Update () {
			foreach (AnimationState s in states.Values.Where (s => s.playing)) {
				s.time += Time.deltaTime * s.speed;
				if (s.time >= s.length || s.time <= 0) {
					s.time = Mathf.Clamp (s.time, 0, s.length);
					s.playing = false;
				}
			}
		}
	}
}
