/*
 * Drives a camera that slides sideways around a fixed starting point and keeps facing Look_At.
 * Each unpaused frame, Update calls retouching, which reads touches inside recTpos and sets the
 * drift direction (scroleFactor) and offset (moveX). Update then turns moveX into an in-range
 * offset, MoveX_new, and places the camera at originalPosition shifted left by it. Start must run
 * first, because it captures the origin and builds the touch rectangle that retouching reads.
 */
using UnityEngine;

public class SmoothMouseLook : MonoBehaviour {
	public Transform Look_At;
	private float MoveY_new=0.0f,MoveX_new=0.0f;
	private bool left=false, right=false;
	private float moveX=0.0f , moveY=0.0f;
	private float scroleFactor = 0.1f;
	private Vector2 touchBoundray;
	private Vector3 myPos;
	private bool isTouch = false;
	[HideInInspector]
	public float rotationX = 0F;
	[HideInInspector]
	public float rotationY = 0F;
	[HideInInspector]
	public float inputY=0f;
	private Quaternion originalRotation;
	private Vector3 originalPosition;
	private Transform myTransform;
	
	[HideInInspector]
	public float recoilX = 0;
	[HideInInspector]
	public float recoilY = 0;
	public float sensitivity = 4f;
	public float sensitivityAmt = 4f;
	public  float minimumX = -360F;
	public  float maximumX = 360F;
	public float minimumY = -85F;
	public float maximumY = 85F;
	public float smoothSpeed = 0.35f;
	public bool hideCursor = true;
	public static SmoothMouseLook instance;
	private Vector2 lastTouch = Vector2.zero; //We need to store the last touch position to later be able to get the touch direction
	/// <summary>
	/// The touch area starts 22% up the screen and spans the full width. Its height is 0.55 of the
	/// screen width, not the height. Screen size is read once, in Start.
	/// </summary>
	private Rect recTpos;

	/// <summary>
	/// The most recently enabled instance becomes the static instance.
	/// </summary>
	void OnEnable(){
		instance = this;
	}

	private float touchFingerId = -1;

	void Start()
	{
		// Frozen rotation stops physics from turning the body against the LookAt in Update.
		if(GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
		
		myTransform = transform;
		originalRotation = myTransform.localRotation;
		originalPosition=myTransform.localPosition;
		sensitivityAmt=sensitivity;
		recTpos = new Rect(0, Screen.height*0.22f, Screen.width* 1, Screen.width * 0.55f);
	}

	void Update()
	{
		// Both checks skip all movement while paused, when timeScale is zero.
		if (Time.timeScale > 0 && Time.smoothDeltaTime > 0) {
			retouching ();
			if(isTouch){
				// A held touch advances moveX at scroleFactor*30 per second, so ±0.1 gives ±3
				// units per second.
				moveX+=scroleFactor*3f*Time.deltaTime*10;
				moveX=Mathf.Clamp(moveX , -10.2f , 15);
				// An offset is used only while originalPosition.x+moveX stays strictly between 282
				// and 308; MoveX_new otherwise keeps its last accepted value.
				if(originalPosition.x+moveX>282f && originalPosition.x+moveX<308f)
				{
					MoveX_new=moveX;
				}else{
					// Zeroing the factor stops drift at the edge until a new swipe or the
					// free-drift branch restarts it.
					scroleFactor=0;
				}
			}else{
				// With no touch the camera drifts at scroleFactor*22.5 per second and bounces
				// between the limits.
				moveX+=scroleFactor*1.5f*Time.deltaTime*15;
				
				if(originalPosition.x+moveX>282f && originalPosition.x+moveX<308f)
				{
					MoveX_new=moveX;
				}else if(scroleFactor>0 && moveX>0 ) {
					scroleFactor = -scroleFactor;
				}else if(scroleFactor<0 && moveX<0 ){
					scroleFactor = -scroleFactor;
				}else if(scroleFactor==0){
					scroleFactor=scroleFactor+0.1f;
				}
			}
			
			myTransform.position=originalPosition+new Vector3(-MoveX_new,-MoveY_new,0f);
			transform.LookAt(Look_At);
		}
	}
	
	/// <summary>
	/// The remainder keeps the sign, so 400 becomes 40 and -400 becomes -40, and the result is then
	/// clamped to min and max.
	/// </summary>
	public static float ClampAngle(float angle,float min,float max)
	{
		angle = angle % 360;
		if ((angle >= -360F) && (angle <= 360F)) {
			if (angle < -360F) {
				angle += 360F;
			}
			if (angle > 360F) {
				angle -= 360F;
			}			
		}
		return Mathf.Clamp (angle, min, max);
	}
	/// <summary>
	/// Only the first finger to begin inside recTpos is tracked. Any ended or cancelled touch of
	/// that finger resets tracking, even outside the area.
	/// </summary>
	void retouching(){
		foreach (Touch touch  in Input.touches) {
			if(recTpos.Contains(touch.position)){
				if (touch.phase == TouchPhase.Began) {
					isTouch = true;
					if(touchFingerId == -1) {
						lastTouch = touch.position;
						touchFingerId = touch.fingerId;
					}
				}else if(touchFingerId == touch.fingerId && touch.phase == TouchPhase.Moved){
					Vector2 newPos = touch.position;
					Vector2 deltaTouch = newPos - lastTouch;
					// Only the sign of the horizontal move is kept, so scroleFactor becomes ±0.1.
					// Unity's Mathf.Sign gives +1 for zero, so a purely vertical move counts as
					// rightward.
					scroleFactor = (Mathf.Sign(newPos.x - lastTouch.x))/10;
					lastTouch = newPos;
					// moveX eases toward this frame's horizontal pixel delta instead of adding it.
					moveX = Mathf.Lerp(moveX, deltaTouch.x,Time.deltaTime*1.5f);
				}	
			}
			if(touchFingerId == touch.fingerId ){
				if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled ){
					lastTouch = Vector2.zero;
					touchFingerId = -1;
					isTouch = false;
				}
			}
		} 
	}
}
