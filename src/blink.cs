/*
 * Flashes the sprite by toggling its renderer every 0.27 seconds while active.
 */
using UnityEngine;

public class blink : MonoBehaviour {
	SpriteRenderer sp;
	void Start () {
		sp = gameObject.GetComponent<SpriteRenderer> ();
		InvokeRepeating ("blinking", 0.27f, 0.27f);
	}
	void blinking(){
		if (gameObject.activeInHierarchy) {
			sp.enabled=!sp.enabled;
		}
	}

}
