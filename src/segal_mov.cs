/*
 * Moves this object straight toward the target chosen by Store_Manager.plane_number. It moves only
 * when the saved health_Index is above zero.
 */
using UnityEngine;

public class segal_mov : MonoBehaviour {
	public Transform[] target_obj;
	Transform target;
	bool mov;
	void Start () {
		switch (Store_Manager.plane_number) {
		case 0:
			target = target_obj [0];
			break;
		case 1:
			target = target_obj [1];
			break;
		case 2:
			target = target_obj [2];
			break;
		case 3:
			target = target_obj [3];
			break;
		case 4:
			target = target_obj [4];
			break;
		case 5:
			target = target_obj [5];
			break;
		case 6:
			target = target_obj [6];
			break;
		
		}

		// The preference is read once in Start, so later changes do not start or stop movement.
		if(PlayerPrefs.GetInt("health_Index")>0){
			mov=true;
		}else{
			mov=false;
		}
	}
	void Update () {
		if(mov){
			transform_towards_target ();
		}
	}
	void transform_towards_target(){
		// MoveTowards advances at most 5 units per second and stops exactly on the target without
		// overshooting.
		transform.position = Vector3.MoveTowards (transform.position,target.position , 5 * Time.deltaTime);
	}
}
