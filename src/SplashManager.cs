using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the loading slider; once enabled it fills the slider, then loads sliderMgr.levelIndex.
/// </summary>
public class SplashManager : MonoBehaviour {
	public float loading_time = 1f;
	Slider slider;

	void OnEnable () {
		slider = GetComponent<Slider> ();
		slider.value = 0f;
	}

	void Update () {
		slider.value += Time.deltaTime / loading_time;
		if (slider.value >= 1f) {
			enabled = false;
			Application.LoadLevel (sliderMgr.levelIndex);
		}
	}
}
