// Stand-in for the waypoint mover: moves its object forward at speed.
using UnityEngine;

public class iMove : MonoBehaviour {
	public float speed;

	void Update () {
		transform.Translate (0, 0, speed * Time.deltaTime);
	}
}
