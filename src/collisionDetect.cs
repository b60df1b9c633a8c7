/*
 * Turns the plane's first Environment or Water contact into a crash: it marks the game failed in
 * Game_Manager and PlayerPrefs, turns gravity on, pushes the plane forward once and spawns an
 * explosion or a water splash. planeCrash lets only the first such contact count. The static flags
 * environment_collision and isWaterDetected tell other scripts which kind of crash happened.
 */
using UnityEngine;

public class collisionDetect : MonoBehaviour {

	public GameObject planeObj;
	public GameObject cameraHelper;
	public GameObject plane_Shadow;

	private Rigidbody planeRgb;
	private HeliController heli;

	public  GameObject explosionPrefab;

	private bool planeCrash;

	public static bool environment_collision;
	public static bool isWaterDetected = false;
	
	public GameObject waterImpact;

	
	public SmoothFollowCSharp sF;

	private bool forceAp = true;
	private bool explodeOnce = true;
	
	void Start () {
		// The Rigidbody lookup runs 1.1 s after Start; both crash branches use it.
		Invoke ("setActive", 1.1f);
		environment_collision = false;
	}
	
	void setActive(){
		planeRgb = planeObj.GetComponent<Rigidbody>();
	}

	void Update () {
	}
	
	

	
	void OnCollisionEnter(Collision colli){
		if (!planeCrash) {

			if (colli.gameObject.tag == "Environment") {
				planeCrash = true;
				// Environment crashes make the plane's collider solid and freeze its body 0.6 s
				// later, after the forward push.
				set_failed_true ();
				PlayerPrefs.SetInt ("Failed", 1);
				isWaterDetected = false;
				environment_collision = true;
					
				planeRgb.useGravity = true;
				if (explodeOnce) {
					destroyMessage ();
				    explodeOnce = false;
					
					sF.enabled = false;
					// forceAp lets only the first applyForce call push, so either 3000 or 5000 is
					// applied once.
					applyForce (3000);
					PlaySound.instance.PlayCrashSound();
					Instantiate (explosionPrefab, planeObj.transform.position + new Vector3 (0, 0.1f, 0), transform.rotation);

				

					plane_Shadow.SetActive(false);
				}
			}

			if (colli.gameObject.tag == "Water") {
				destroyMessage ();
				planeCrash = true;
				// Water crashes turn off the camera helper's colliders and the follow camera
				// instead of freezing the body.
				getColliders ();
				Game_Manager.isFailed = true;
				PlayerPrefs.SetInt ("Failed", 1);
				isWaterDetected = true;
				
				
				planeRgb.useGravity = true;
				applyForce (5000);
				Instantiate(waterImpact,planeObj.transform.position + new Vector3 (0, 0.3f, 0),transform.rotation);

				plane_Shadow.SetActive(false);
			}
		}

	}

	void set_failed_true()
			{
						Game_Manager.isFailed = true;
			planeObj.GetComponent<BoxCollider> ().isTrigger = false;
		Invoke ("freez_it", 0.6f);
}

	void applyForce(int aplyF){
		if (forceAp) {
			forceAp=false;
			planeRgb.AddForce (Vector3.forward * aplyF);
		}
	}




	
	
	void getColliders(){
		
		BoxCollider[] colls = cameraHelper.GetComponents<BoxCollider>();
		foreach(BoxCollider coll in colls){
			coll.enabled =false;
		}
		cameraHelper.GetComponent<CapsuleCollider>().enabled = false;
		sF.enabled = false;
		
	}

	void destroyMessage()
			{
		// Sends planecontroller_destroy to the plane and its children; no component has to handle
		// it.
		planeObj.BroadcastMessage("planecontroller_destroy", SendMessageOptions.DontRequireReceiver);
	}

	void freez_it(){
		planeObj.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
	}
}
