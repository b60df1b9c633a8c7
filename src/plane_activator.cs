/*
 * Sets up the level for the chosen plane. Awake activates players[Store_Manager.plane_number] with
 * the canvas and hides every other non-null entry. Time-based levels then count missionTime down
 * each frame and mark the game failed when it runs out. Other scripts use the static instance to
 * forward gear and camera commands to the active plane.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class plane_activator : MonoBehaviour {
	
	public bool isTime_Based=false;
	
	public GameObject[] players;
	public GameObject conves;
	public GameObject Score;
	int index=0;
	
	public static bool is_missionTimeOver=false;
	public float missionTime=60f;
	
	int score_Index=0;
	Text score_Text;
	

	public GameObject environment_Enable;
	public GameObject environment_Enable2;


	public bool buttonHold=false;

	public GameObject time_end_text;

	#region singleton
	public static plane_activator instance = null;
	void Awake(){
		instance = this;
		environment_Enable.SetActive (true); 
		if (environment_Enable2)
			environment_Enable2.SetActive (true);
		buttonHold = false;
		// Static flags outlive a scene, so they are reset on each load.
		is_missionTimeOver = false;
		
		foreach (GameObject pl in players) 
		{ 
			// Entries are compared by reference, so an object listed twice at a non-chosen index
			// is switched off again.
			if(pl == players[Store_Manager.plane_number])
			{
				pl.SetActive (true);
				conves.SetActive (true);
				if(isTime_Based){
					Score.SetActive(true);
					score_Index=Store_Manager.plane_number;
				}
			}
			else 
			{
				if(pl)
					pl.SetActive (false);
			}
		}
		
		if(isTime_Based){
			score_Text = Score.GetComponent<Text> ();
			Score.GetComponent<Text> ().fontSize=30;
			// Update replaces this label on its first time-based frame.
			score_Text.text = "Time Left : ";
		}
		else{
			Score.SetActive(false);
		}
	}
	#endregion singleton
	
	
	/// <summary>
	/// These handlers are meant for EventTrigger press and release events and keep buttonHold true
	/// while the button is held.
	/// </summary>
	public void pressed (BaseEventData eventData) {
		buttonHold = true;
	}
	public void notpressed (BaseEventData eventData) {
		buttonHold = false;
	}
	
	
	
	
	void Start () {
	}
	void Update () {
		if(isTime_Based && !Game_Manager.end_fuel_once){
			time_Calculation();
		}
	}
	
	void time_Calculation(){
		// The label shows the rounded seconds, so 59.6 displays as 60.
		if(missionTime>=0){
			missionTime -=Time.deltaTime;
			score_Text.text = "Time : " + Mathf.Round(missionTime) + " Sec";
		}
		else if(!Game_Manager.isComplete && !Game_Manager.isFailed && !Game_Manager.isPause){
			is_missionTimeOver=true;
			time_end_text.SetActive(true);
			Game_Manager.isFailed=true;
		}
	}
	public void landing_DownGear(){
		// DontRequireReceiver lets the broadcast reach the plane and its children without error
		// when nothing handles it.
		players[Store_Manager.plane_number].transform.BroadcastMessage ("landingDownGear",SendMessageOptions.DontRequireReceiver);
		
	}
	public void switch_camera(){
		players[Store_Manager.plane_number].transform.BroadcastMessage ("switchCamera",SendMessageOptions.DontRequireReceiver);
	}
}
