/*
 * Every half second, unless the game has failed, casts a ray straight down from this transform and
 * publishes through static flags whether it hit water or land within 2.4 units.
 */
using UnityEngine;

public class rayCast : MonoBehaviour {

	private float distance;

	public static bool isLandDistance;

	public static bool isWater=false;

	public Vector3 myPos;


		Transform rayEmiter;
		void Start () {
		rayEmiter= GameObject.FindGameObjectWithTag("rayEm").transform;
		InvokeRepeating ("raycaster",0.5f,0.5f);
		isWater = false;
		
	}

	void Update(){

	}


	void raycaster(){


		if (!Game_Manager.isFailed) {
						myPos = rayEmiter.position;
						Vector3 fwd = transform.TransformDirection (Vector3.down);
						Debug.DrawRay (transform.position, fwd , Color.green);
						RaycastHit Hit;
						if (Physics.Raycast (transform.position, fwd, out Hit)) {

								if (Hit.collider.gameObject.tag == "Water") {
										isWater = true;			
								} else {
										isWater = false;


										// Distance is measured from the rayEm object's position,
										// not from the ray's origin.
										distance = Vector3.Distance (myPos, Hit.point);


										if (distance < 2.4f) {

												isLandDistance = true;
										} else {
												isLandDistance = false;
										}


								}
						}
				}
		}
	}
