/*
 * Hides its GameObject four seconds after each enable or on an Escape press, whichever comes
 * first; disabling stops the timer and clears the flag for the next enable.
 */
using UnityEngine;
using System.Collections;

public class disable_this : MonoBehaviour {

	bool is_active;

	void OnEnable () {
	StartCoroutine ("disable_obj");
	}
	
	// Update is called once per frame
	void Update () {
	if(Input.GetKeyDown(KeyCode.Escape)){
		is_active = true;
	}
	
	if(is_active){
		gameObject.SetActive(false);
	}
}

	IEnumerator disable_obj(){
		yield return new WaitForSeconds (4);
		is_active = true;
	}

	void OnDisable(){
		StopAllCoroutines ();
		is_active=false;
	}
}
