using UnityEngine;

public class speedometer : MonoBehaviour {

	public double mph;
	public double kph;
	public float displayV;
	private UnityEngine.UI.Text speed;
	public Texture2D dialTex;
	public Texture2D needleTex;

	public float topSpeed;

	public float stopAngle;
	public float topSpeedAngle;

	public float speedMov;

	public GameObject speedText;
	UnityEngine.UI.Text spText;

	// Use this for initialization
	void Start () {
		mph = 0;
		kph = 0;
		spText = speedText.GetComponent<UnityEngine.UI.Text>();
	}
	
	// Update is called once per frame
	void Update () {
	// 2.237 converts m/s to mph and 3.6 to km/h; 20 m/s is 72 km/h.
	mph = GetComponent<Rigidbody>().velocity.magnitude * 2.237;
	kph = GetComponent<Rigidbody>().velocity.magnitude * 3.6;
		// With kph at 1.2, displayV is 12 and speedMov is 24.
		displayV = (float)kph * 10;

		spText.text = displayV.ToString ("0.000");

		speedMov = displayV * 2;
	}

	void OnGUI()
	{
		// The dial is square, sized from screen width on both axes, at 45% across and 75% down.
		GUI.DrawTexture(new Rect(Screen.width * 0.45f, Screen.height * 0.75f, Screen.width * 0.15f, Screen.width * 0.15f), dialTex);

		Vector2 fromPos = new Vector2(((Screen.width * 0.45f) + (Screen.width * 0.15f / 2)), ((Screen.height * 0.75f) + (Screen.width * 0.15f / 2)));

		//Get the speed ratio
		float speedRatio = speedMov / topSpeed;

		//Move the needle
		float rotateAngle = Mathf.Lerp(stopAngle, topSpeedAngle, speedRatio);
		// This rotates GUI.matrix for the rest of this OnGUI call, so the needle is drawn turned
		// around the dial centre.
		GUIUtility.RotateAroundPivot(rotateAngle, fromPos);

		//Draw the needle on the speedometer
		GUI.DrawTexture(
			new Rect(fromPos.x, fromPos.y - (needleTex.height /2),
			         Screen.width * 0.06f, needleTex.height * 0.5f)
			, needleTex);
	}
}
