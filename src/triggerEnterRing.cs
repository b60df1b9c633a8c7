/*
 * On the first trigger contact with a segull-tagged object, detaches and later destroys
 * segull_obj, starts a smoke trail, flags the plane as hit, and after 0.5 s restores normal time
 * and the gameplay UI.
 */
using UnityEngine;

public class triggerEnterRing : MonoBehaviour {

	bool collide_once=true;

	public GameObject activate_SmokeTrail;
	public GameObject segull_obj; 
	public Camera main_camera;

	public GameObject game_play;
	public GameObject joystick;


	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTriggerEnter(Collider coll){
		if (collide_once) {
						if (coll.gameObject.tag == "segull") {
								collide_once = false;
				segull_obj.transform.parent = null; 
				Destroy (coll.gameObject);
								Invoke ("destroy_seg", 0.8f);
				activate_SmokeTrail.SetActive (true);
				HeliController.isPlane_hitted=true;
				Invoke("time_scale",0.5f);
						}
				}
		
	}


	void time_scale(){
		Time.timeScale=1;
		game_play.SetActive(true);
		joystick.SetActive (true);
	}


	void destroy_seg(){
		main_camera.GetComponent<SmoothFollowCSharp>().enabled=true;
		main_camera.enabled=true;
		Destroy (segull_obj);
		// After 0.8 s the follow camera is turned back on and this trigger removes its own
		// GameObject, so the sequence runs once.
		Destroy (gameObject);
	}

}
