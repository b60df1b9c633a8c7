using UnityEngine;

public class indictorDir : MonoBehaviour {


	public Transform [] targets;
	public GameObject player_obj;
	private Vector3 player;


	private float angleVal;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		player = player_obj.transform.position;
		foreach(Transform t in targets){
			
			// Each pass overwrites eulerAngles, so only the last entry in targets decides the
			// final rotation.
			angleVal=Vector3.Angle(player,t.transform.forward);
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, angleVal-90);

		}
	}



}
