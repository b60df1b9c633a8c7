/*
 * Trigger zone that reacts to colliders by tag. It switches between two cameras, plays thunder
 * through PlaySound.instance, and uses timed Invoke calls to switch collider objects off later.
 */
using UnityEngine;

public class Thunder : MonoBehaviour {

	public GameObject plane_col_1,plane_col_2,plane_col_3;
	public AudioSource thunder_audio;
	public GameObject fire;
	public GameObject cam1;
	public GameObject cam2;
	public GameObject gameplay;
	public GameObject Joystick;
	
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="Planecol"){
			cam1.SetActive(true);
			cam2.SetActive(false);
			PlaySound.instance.play_thunder();
			// Invoke finds methods by name, so renaming Thunder1, Thunder3 or sound1 silently
			// stops these delayed calls.
			Invoke ("Thunder1",2f);
		}
		if(other.gameObject.tag=="fire"){
			cam1.SetActive(false);
			cam2.SetActive(true);
			fire.SetActive(true);
			PlaySound.instance.play_thunder();
			
			// plane_col_3 is switched on here and off again two seconds later by Thunder3.
			plane_col_3.SetActive(true);
			Invoke ("Thunder3",2f);
			Invoke ("sound1",1f);
			
		}
		if(other.gameObject.tag=="time2"){
			cam2.SetActive(false);
			
		}
	}
	void sound1(){
		PlaySound.instance.play_thunder();
	}
	void sound2(){
		PlaySound.instance.play_thunder();
	}
	void sound3(){
		PlaySound.instance.play_thunder();
	}



	void Thunder1(){
		plane_col_2.SetActive(false);
	}
	void Thunder2(){
		plane_col_2.SetActive(false);
	}
	void Thunder3(){
		plane_col_3.SetActive(false);
	}
	
}
