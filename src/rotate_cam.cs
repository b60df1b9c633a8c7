/*
 * Turns a camera by swipe, playing one of four rotation clips for left, up, right or down. The
 * four direction flags say which swipes are accepted: set_false blocks all of them while a clip
 * plays, and the set_true_other methods later allow every direction except the one just taken.
 * When another direction is already turned, its clip is first played backward to undo it, the new
 * clip starts 2.5 s later, and input unlocks 2.6 s after that.
 */
using UnityEngine;

public class rotate_cam : MonoBehaviour {


	public float speed = 2; 

	Vector3 camera_rot;

	public GameObject camera_obj;

	/// <summary>
	/// True means a swipe that way is accepted; a single false flag marks the direction currently
	/// turned, and all false means a clip is running.
	/// </summary>
	bool left=true;
	bool right=true;
	bool up =true;
	bool down=true;

	Animation anim;
	public GameObject target;
	
	/// <summary>
	/// Start and latest positions of the touch being tracked, shared by all touches; each new touch
	/// resets both.
	/// </summary>
	Vector2 posF;
	Vector2 posL;

	// Use this for initialization
	void Start () {
		anim = camera_obj.GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {
		foreach (Touch touch in Input.touches) {
			if(touch.phase == TouchPhase.Began){
				posF=touch.position;
				posL=touch.position;
			}
			if(touch.phase == TouchPhase.Moved){
				posL=touch.position;
			}
			if(touch.phase == TouchPhase.Ended){
				// A move of more than 80 px turns the camera: left first, then up, right and down.
				// A shorter move turns nothing.
				if((posF.x-posL.x)>80){
					// Example: a touch that starts at x 500 and ends at x 380 gives 120, more than
					// 80, so the camera turns left.
					call_left();
				}
				else if((posF.y-posL.y)<-80){
					// Screen y grows upward, so this branch is a swipe toward the top.
					call_up();
				}
				else if((posF.x-posL.x)<-80){
					call_right();
				}
				else if((posF.y-posL.y)>80){
					call_down();
				}
				
			}
		}
	}
	/// <summary>
	/// Blocks every swipe while a clip plays.
	/// </summary>
	void set_false(){
		left=false;
		right=false;
		up=false;
		down=false;
	}

	/// <summary>
	/// Unlock after a left turn: every direction but left is accepted, and left staying false marks
	/// the turned state.
	/// </summary>
	void set_true_other_l(){
		left=false;
		right=true;
		up=true;
		down=true;
	}
	void set_true_other_u(){
		left=true;
		right=true;
		up=false;
		down=true;
	}
	void set_true_other_d(){
		left=true;
		right=true;
		up=true;
		down=false;
	}
	void set_true_other_r(){
		left=true;
		right=false;
		up=true;
		down=true;
	}



	 /// <summary>
	 /// Called by Invoke 2.5 s after a reversal to play the forward clip; set_false keeps input
	 /// blocked.
	 /// </summary>
	 void left_anim(){
		set_false();
		anim.Play ("camera_rot_left");
	}
	void up_anim(){
		set_false();
		anim.Play ("camera_rot_up");
	}
	void right_anim(){
		set_false();
		anim.Play ("camera_rot_right");
	}
	void down_anim(){
		set_false();
		anim.Play ("camera_rot_down");
	}

	/// <summary>
	/// Sets forward speed on the chosen clips so a clip left at -1 by a reverse_ method plays
	/// forward again.
	/// </summary>
	void resetAll_anim(bool l,bool r,bool u,bool d){
		if(l){
			anim["camera_rot_left"].speed=1f;
		}
		if(r){
			anim["camera_rot_right"].speed=1f;
		}
		if(u){
			anim["camera_rot_up"].speed=1f;
		}
		if(d){
			anim["camera_rot_down"].speed=1f;
		}
	}

	/// <summary>
	/// Plays the clip backward from its end, undoing that turn.
	/// </summary>
	void reverse_left(){
		anim["camera_rot_left"].speed = -1;
		anim["camera_rot_left"].time = anim["camera_rot_left"].length;
		anim.Play("camera_rot_left");
	}
	void reverse_right(){
		anim["camera_rot_right"].speed = -1;
		anim["camera_rot_right"].time = anim["camera_rot_right"].length;
		anim.Play("camera_rot_right");
	}
	void reverse_down(){
		anim["camera_rot_down"].speed = -1;
		anim["camera_rot_down"].time = anim["camera_rot_down"].length;
		anim.Play("camera_rot_down");
	}
	void reverse_up(){
		anim["camera_rot_up"].speed = -1;
		anim["camera_rot_up"].time = anim["camera_rot_up"].length;
		anim.Play("camera_rot_up");
	}

	/// <summary>
	/// From a turned view: reverse it, play the left clip after 2.5 s and unlock 2.6 s later, 5.1 s
	/// in all; from the neutral view the left clip plays at once and input unlocks after 2.51 s.
	/// </summary>
	void call_left(){
		if (left) {
			// Only one direction is turned at a time, so at most one of these branches matches.
			if(!up){
				reverse_up();
				set_false();
				resetAll_anim(true,false,false,false);
				Invoke("left_anim",2.5f);
				Invoke("set_true_other_l",2.5f+2.6f);

			}else if(!right){
				reverse_right();
				set_false();
				resetAll_anim(true,false,false,false);
				Invoke("left_anim",2.5f);
				Invoke("set_true_other_l",2.5f+2.6f);
			}else if(!down){
				reverse_down();
				set_false();
				resetAll_anim(true,false,false,false);
				Invoke("left_anim",2.5f);
				Invoke("set_true_other_l",2.5f+2.6f);
			}else{
				// Neutral view: every clip is reset to forward speed before playing.
				resetAll_anim(true,true,true,true);
				set_false();
				anim.Play ("camera_rot_left");
				Invoke("set_true_other_l",2.5f+0.01f);
			}
			
		}
	}
	
	/// <summary>
	/// Same pattern as call_left; set_true_other_r leaves only right blocked.
	/// </summary>
	void call_right(){
		if (right) {
			if(!left){
				reverse_left();
				set_false();
				resetAll_anim(false,true,false,false);
				Invoke("right_anim",2.5f);
				Invoke("set_true_other_r",2.5f+2.6f);
			}else if(!up){
				reverse_up();
				set_false();
				resetAll_anim(false,true,false,false);
				Invoke("right_anim",2.5f);
				Invoke("set_true_other_r",2.5f+2.6f);
			}else if(!down){
				reverse_down();
				set_false();
				resetAll_anim(false,true,false,false);
				Invoke("right_anim",2.5f);
				Invoke("set_true_other_r",2.5f+2.6f);
			}else{
				resetAll_anim(true,true,true,true);
				set_false();
				Invoke("set_true_other_r",2.5f+0.01f);
				anim.Play ("camera_rot_right");
			}
			
		}
	}
	
	/// <summary>
	/// Same pattern as call_left; set_true_other_u leaves only up blocked.
	/// </summary>
	void call_up(){
		if (up) {
			if(!left){
				reverse_left();
				set_false();
				resetAll_anim(false,false,true,false);
				Invoke("up_anim",2.5f);
				Invoke("set_true_other_u",2.5f+2.6f);
		}else if(!right){
			reverse_right();
			set_false();
			resetAll_anim(false,false,true,false);
			Invoke("up_anim",2.5f);
			Invoke("set_true_other_u",2.5f+2.6f);
		}else if(!down){
			reverse_down();
			set_false();
			resetAll_anim(false,false,true,false);
			Invoke("up_anim",2.5f);
			Invoke("set_true_other_u",2.5f+2.6f);
		}else{
			resetAll_anim(true,true,true,true);
			set_false();
			Invoke("set_true_other_u",2.5f+0.01f);
			anim.Play ("camera_rot_up");
		}

		}
	}
	
	/// <summary>
	/// Same pattern as call_left; set_true_other_d leaves only down blocked.
	/// </summary>
	void call_down(){
		if (down) {
			if(!left){
				reverse_left();
				set_false();
				resetAll_anim(false,false,false,true);
				Invoke("down_anim",2.5f);
				Invoke("set_true_other_d",2.5f+2.6f);
			}else if(!up){
				reverse_up();
				set_false();
				resetAll_anim(false,false,false,true);
				Invoke("down_anim",2.5f);
				Invoke("set_true_other_d",2.5f+2.6f);
			}else if(!right){
				reverse_right();
				set_false();
				resetAll_anim(false,false,false,true);
				Invoke("down_anim",2.5f);
				Invoke("set_true_other_d",2.5f+2.6f);
			}else{
				resetAll_anim(true,true,true,true);
				set_false();
				Invoke("set_true_other_d",2.5f+0.01f);
				anim.Play ("camera_rot_down");
			}
			
		}
	}
}
