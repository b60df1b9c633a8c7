using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Flies its plane while enabled: forward at the throttle's share of top_speed, turned by the stick.
/// Leaving landing distance is the take-off; back within it with the gear down completes the level.
/// </summary>
public class HeliController : MonoBehaviour {
	public static bool islanded_Success;
	public static bool isPlane_hitted;

	public float top_speed = 40f;
	public float turn_speed = 45f;
	public bool gear_down = true;
	public GameObject[] cameras;
	int camera_index;
	bool engine_on = true;
	Rigidbody body;
	Slider throttle;

	void Start () {
		islanded_Success = false;
		isPlane_hitted = false;
		body = GetComponent<Rigidbody> ();
		throttle = Game_Manager.instance.throtle_Slider.GetComponent<Slider> ();
	}

	void Update () {
		if (!engine_on) {
			return;
		}
		transform.Rotate (-Aircraft_Handle.position.y * turn_speed * Time.deltaTime, Aircraft_Handle.position.x * turn_speed * Time.deltaTime, 0);
		body.velocity = transform.forward * throttle.value * top_speed;
		if (!islanded_Success) {
			islanded_Success = throttle.value > 0f && !rayCast.isLandDistance;
		} else if (rayCast.isLandDistance && gear_down) {
			Game_Manager.isComplete = true;
		}
	}

	void landingDownGear () {
		gear_down = !gear_down;
	}

	void switchCamera () {
		cameras [camera_index].SetActive (false);
		camera_index = (camera_index + 1) % cameras.Length;
		cameras [camera_index].SetActive (true);
	}

	void fuel_end_force () {
		engine_on = false;
		body.useGravity = true;
	}

	void planecontroller_destroy () {
		engine_on = false;
	}
}
