using UnityEngine;

/// <summary>
/// The on-screen stick: a touch that begins within radius of it and is dragged sets position, each
/// axis -1..1; letting go sets it back to zero.
/// </summary>
public class Aircraft_Handle : MonoBehaviour {
	public static Vector2 position;
	public float radius = 100f;
	int finger = -1;

	void Start () {
		position = Vector2.zero;
	}

	void Update () {
		foreach (Touch touch in Input.touches) {
			Vector2 offset = (touch.position - (Vector2)transform.position) / radius;
			if (touch.phase == TouchPhase.Began && offset.magnitude <= 1f) {
				finger = touch.fingerId;
			}
			if (touch.fingerId != finger) {
				continue;
			}
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				finger = -1;
				position = Vector2.zero;
			} else {
				position = new Vector2 (Mathf.Clamp (offset.x, -1f, 1f), Mathf.Clamp (offset.y, -1f, 1f));
			}
		}
	}
}
