using UnityEngine;

/// <summary>
/// Holds three inspector floats that no method here reads.
/// </summary>
public class lockRot : MonoBehaviour {

	public float av;
	public float bv;
	public float cv;
	
	Vector3 rotn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
