using UnityEngine;

public class staring_rotation : MonoBehaviour {

	public  Aircraft_Handle aH;
	Vector3 str;
	Vector3 stp;
	// Use this for initialization
	void Start () {
	 
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Rolls by the negated x of Aircraft_Handle.position and moves along local z by its y.
	/// </summary>
	void staring_movement(){
		transform.Rotate(0,0,-Aircraft_Handle.position.x);

		transform.Translate (0, 0, Aircraft_Handle.position.y);
	}
}
