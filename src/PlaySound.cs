/*
 * Plays sounds from one object that outlives scene loads: Awake keeps the first instance and
 * destroys later copies, and Start sets the background music from MyAudioSettings.background.
 * One-shot sounds are skipped while soundEffects is not 1, while the plane and fly loops always
 * start and are only muted then. Music changes only through BgMusicCheck, so it has to be called
 * again after the background setting flips; the two loops stop only through flySound_Pause.
 */
using UnityEngine;

/// <summary>
/// Kept across scenes; one AudioSource a sound, played as MyAudioSettings allows.
/// </summary>
public class PlaySound : MonoBehaviour {
	public static PlaySound instance;

	public AudioSource button_sound, complete_sound, crash_sound, failed_sound, follow_route_sound, increase_speed_sound;
	public AudioSource pass_through_sound, star_sound, welldone_sound, thunder_sound;
	public AudioSource plane_sound, fly_sound, bg_music;

	void Awake () {
		if (instance) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (gameObject);
	}

	void Start () {
		BgMusicCheck ();
	}

	void play (AudioSource sound) {
		if (MyAudioSettings.soundEffects == 1) {
			sound.Play ();
		}
	}
	public void PlayButtonSound () { play (button_sound); }
	public void PlayCompleteSound () { play (complete_sound); }
	public void PlayCrashSound () { play (crash_sound); }
	public void PlayFailedSound () { play (failed_sound); }
	public void PlayFollowRouteSound () { play (follow_route_sound); }
	public void PlayIncreaseSpeedSound () { play (increase_speed_sound); }
	public void PlayPassThroughSound () { play (pass_through_sound); }
	public void PlayStarSound () { play (star_sound); }
	public void PlayWelldoneSound () { play (welldone_sound); }
	public void play_thunder () { play (thunder_sound); }

	void loop_check (AudioSource loop) {
		loop.mute = MyAudioSettings.soundEffects != 1;
		loop.Play ();
	}
	public void PlaneSoundCheck () { loop_check (plane_sound); }
	public void flySoundCheck () { loop_check (fly_sound); }

	public void flySound_Pause () {
		plane_sound.Pause ();
		fly_sound.Pause ();
	}

	public void BgMusicCheck () {
		if (MyAudioSettings.background == 1) {
			bg_music.Play ();
		} else {
			bg_music.Stop ();
		}
	}
}
