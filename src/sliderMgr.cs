/*
 * Records the requested level in a static field, then shows the loading slider and enables its
 * SplashManager.
 */
using UnityEngine;

public class sliderMgr : MonoBehaviour {

	public static int levelIndex = 1;
	public GameObject loadingSlider;
	private int img_number;

	void Start () {
	
	}

	public void enableSlider(int levelIndex) {
		sliderMgr.levelIndex = levelIndex;
        loadingSlider.SetActive(true);
        loadingSlider.GetComponent<SplashManager>().enabled = true;
	}
}
