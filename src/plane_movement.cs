/*
 * Runs a timed intro: at 3 seconds it shows cam2 and the plane at speed 8, and at 7 seconds it
 * switches to cam1 at speed 13.3.
 */
using UnityEngine;

public class plane_movement : MonoBehaviour {

	public GameObject cam1;
	public GameObject cam2;
	public GameObject air_plane;
	public iMove plane_move;


	void Start () {
		Invoke("cam2_Active", 3f);
		Invoke("cam1_Active", 7f);
	}

	void Update () {
	}


	public void cam2_Active(){
		cam2.SetActive(true);
		air_plane.SetActive(true);
		plane_move.speed =8;
	}
	public void cam1_Active(){
		cam1.SetActive(true);
		cam2.SetActive(false);
		air_plane.SetActive(true);
		plane_move.speed =13.3f;
	}
}
