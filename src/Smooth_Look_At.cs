/*
 * Orbits this object around target, or faces it when smooth is off. With no target it orbits and
 * faces the entry of target2 picked by Store_Manager.plane_number. Orbit steps are scaled by
 * timeScale, not deltaTime, so the speed per second depends on frame rate.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]

public class Smooth_Look_At : MonoBehaviour {
	
	public Transform target;
	public Transform[] target2;
	Transform target_2;
	public float OrbitDegrees;
	public float damping = 6.0f;
	public bool smooth = true;

	void Start () {
		// A plane number outside 0 to 6 leaves target_2 null, so that branch does nothing.
		switch (Store_Manager.plane_number) {
		case 0:
			target_2 = target2 [0];
			break;
		case 1:
			target_2 = target2 [1];
			break;
		case 2:
			target_2 = target2 [2];
			break;
		case 3:
			target_2 = target2 [3];
			break;
		case 4:
			target_2 = target2 [4];
			break;
		case 5:
			target_2 = target2 [5];
			break;
		case 6:
			target_2 = target2 [6];
			break;
	}
		
	}
	void Update () {
	}
	void LateUpdate () {
		if(target) {
			
			if (smooth)
			{
				
				transform.RotateAround (target.position, Vector3.up, OrbitDegrees * Time.timeScale/1.1f);
			}
			else
			{
				// Just look at
				transform.LookAt(target);
			}
		}else if(target_2) {
			
			transform.RotateAround (target_2.position, Vector3.up, OrbitDegrees * Time.timeScale/100);
			transform.LookAt (target_2);
		}
	}
}
