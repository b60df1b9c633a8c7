/*
 * Holds two sound switches, read once from PlayerPrefs when the class initialises and defaulting
 * to 1; each toggle flips 1 to 0 or 0 to 1, saves it and returns it.
 */
using UnityEngine;

/// <summary>
/// Saved sound settings: 1 on, 0 off, on by default.
/// </summary>
public class MyAudioSettings {
	public static int background = PlayerPrefs.GetInt ("background", 1);
	public static int soundEffects = PlayerPrefs.GetInt ("soundEffects", 1);

	public static int ToggleSaveSoundEffectsSettings () {
		soundEffects = 1 - soundEffects;
		PlayerPrefs.SetInt ("soundEffects", soundEffects);
		return soundEffects;
	}

	public static int ToggleSaveBackgroundSoundSettings () {
		background = 1 - background;
		PlayerPrefs.SetInt ("background", background);
		return background;
	}
}
