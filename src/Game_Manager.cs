/*
 * Runs one level scene. On start it picks the active aircraft from a stored plane number, resets
 * the shared static flags and charges the level's entry cost from the cash balance stored under
 * "health_Index". It then schedules the reveal of the camera and controls. During play, repeating
 * timers drive the fuel gauge and a checkpoint sound, while Update polls the static isComplete and
 * isFailed flags, which it does not set itself, to show the complete or failed dialogue once per
 * level run, and treats Escape as a pause toggle. Button, purchase and reward handlers switch
 * dialogues and pass scene loading to a sliderMgr found by name.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Game_Manager : MonoBehaviour {
	/// <summary>
	/// Bonus_fuel sets this true and bonus_fuel_granted sets it false.
	/// </summary>
	public  static bool isreward;
	public Text loading_video_text;
	public Text loading_video__text;
	public  bool isDemo_level = false;
	public bool isEmergencylanding = false;
	public bool isLevel4 = false;
	/// <summary>
	/// Scene index that Continue, onMenuClick and onNextClick pass to sliderMgr.enableSlider.
	/// </summary>
	public  int menuLevelNumber=1;
	/// <summary>
	/// Start resets this to 1, and the completion block in Update sets it to current_Level.
	/// </summary>
	public  static int current_Level_unlocked=1;
	/// <summary>
	/// Selects the entry cost in show_health and the refund in bonus_health_granted. Only levels 2
	/// to 7 have a cost.
	/// </summary>
	public int current_Level =1;
	public GameObject segull;
	public static bool isPause = false;
	public static bool 	isComplete = false;
	/// <summary>
	/// One-shot guard for the completion block in Update. Start sets it true, which overrides this
	/// initializer, and Update clears it on the first pass.
	/// </summary>
	private bool isCompleteOnce = false;
	public static bool 	isLevelShow = false;
	public static bool 	isFailed = false;
	/// <summary>
	/// One-shot guard for the failure block in Update, set true in Start and cleared on the first
	/// pass.
	/// </summary>
	private bool isFailedOnce = true;
	public  Text 	current_level_text;
	private int currentLevelNumber;

	public GameObject[] Player_Collection;

	public GameObject player;
	public  GameObject gamePlay;
	private Animation play_anim;

	public GameObject pauseDialogue;
	public GameObject completeDialogue;
	public GameObject failedDialogue;
	public GameObject scoreObj;
	public GameObject joyStick;
	public GameObject Camera_Start_anim;
	public Camera  main_Camera;
	private 	Text 	scoreText;
	/// <summary>
	/// Cumulative score persisted under "p_Cash". Start loads it when the key exists, and each
	/// completion adds current_score before saving.
	/// </summary>
	public 		static int score=0;
	private 	int current_score;
	private bool onFailedCallOnce = true;
	public GameObject loading;

	/// <summary>
	/// Cash balance shown as "CASH:" and persisted under "health_Index". On a device without that
	/// key, Start seeds the key with this field's current value, 100000 on first launch.
	/// </summary>
	public static int index=100000;
	public  Text 	life_Health;

	public GameObject Alert;
	/// <summary>
	/// Start resets this to 0. At completion, Update uses it to choose the reward tier.
	/// </summary>
	public static int sprite_obj_count = 0;
	public GameObject[] stars_on_Complete;
	public static bool isLevel_Continue = false;

	public Text cashEarned;
	public Text lifeCash;
	public GameObject throtle_Slider;
	private Slider th_Slider;
	public GameObject handle_anim;
	public GameObject hand;

	private bool isCamera;
	public GameObject squareCheckPoint;
	private bool isSquare_Sound=true;
	/// <summary>
	/// Copied from Store_Manager.plane_number in Awake and used by Start as the index into
	/// Player_Collection.
	/// </summary>
	private int player_number;
	public HeliController hel;
	/// <summary>
	/// Points to the last Game_Manager that ran Awake, so other scripts can reach the manager of
	/// the current scene.
	/// </summary>
	public static Game_Manager instance;

	public GameObject[] fuel;
	public GameObject alert_fuel;
	public GameObject fuel_Counter_bg;
	public GameObject fuel_end_text;
	/// <summary>
	/// Index of the fuel gauge image currently shown. Each consuming tick lowers it by one, and a
	/// negative value means the tank is empty.
	/// </summary>
	private int fuel_index=11;
	/// <summary>
	/// Seconds between fuel ticks. Start reads it once for InvokeRepeating, so changing it
	/// afterwards has no effect on the running timer.
	/// </summary>
	public float fuel_decrease_rate=5f;
	private bool isConsumeFuel = false;
	/// <summary>
	/// Set when the low-fuel alert opens, so that the alert is not raised again. active_gameplay
	/// and bonus_fuel_granted clear it.
	/// </summary>
	public static bool end_fuel_once=false;
	private bool alert_fuel_once = true;
	/// <summary>
	/// True once show_health has either charged the entry cost or found nothing to charge.
	/// alert_dialogue sets it false.
	/// </summary>
	public bool isPlaying = false;
	private int add_health_val;
	/// <summary>
	/// Bonus_health sets this true and Bonus_fuel sets it false before both request the same
	/// rewarded ad, so it records which of the two requests was made last.
	/// </summary>
	public static bool 	ad_bonus_health = true;
	public AudioSource fuel_audio;
	public GameObject Wrong_Landing;
	/// <summary>
	/// Number of levels whose entry cost has been paid, persisted under "level_played". show_health
	/// charges only when this equals current_Level minus 2.
	/// </summary>
	private int level_played;

	/// <summary>
	/// Awake runs before any Start, so instance and player_number are ready before the aircraft is
	/// selected.
	/// </summary>
	void Awake(){
		instance = this;
		player_number = Store_Manager.plane_number;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// On first run this stores the field's default of 0, so the read below always finds a key.
		if (!PlayerPrefs.HasKey ("level_played")) {
			PlayerPrefs.SetInt ("level_played", level_played);
		
		}
		level_played = PlayerPrefs.GetInt ("level_played");
	}
	void Start () {
		// Cases 0 to 4 pick the aircraft and enable its HeliController. Cases 5 and 6 only pick
		// the object and leave hel as assigned in the Inspector. Any other number leaves player as
		// assigned in the Inspector.
		switch(player_number){

		case 0: player = Player_Collection[0];hel =player.GetComponent<HeliController>();hel.enabled=true;break;
		case 1: player = Player_Collection[1];hel =player.GetComponent<HeliController>();hel.enabled=true;break;
		case 2: player = Player_Collection[2];hel =player.GetComponent<HeliController>();hel.enabled=true;break;
		case 3: player = Player_Collection[3];hel =player.GetComponent<HeliController>();hel.enabled=true;break;
		case 4: player = Player_Collection[4];hel =player.GetComponent<HeliController>();hel.enabled=true;break;
		case 5: player = Player_Collection[5];break;
		case 6: player = Player_Collection[6];break;

		}

		// Statics keep their values across scene loads, so a level reloaded from the pause or
		// failed dialogue would otherwise start paused, failed or frozen at time scale 0.
		Time.timeScale=1f;
		isPause=false;
		isLevelShow = false;
		isFailed=false;
		isFailedOnce = true;
		isComplete=false;
		isCompleteOnce = true;
		onFailedCallOnce=true;
		isLevel_Continue = false;

		isConsumeFuel=false;
		end_fuel_once=false;
		alert_fuel_once = true;
		ad_bonus_health = true;

		fuel_audio.mute=true;

		pauseDialogue.SetActive(false);
		completeDialogue.SetActive(false);
		failedDialogue.SetActive(false);

		scoreText = scoreObj.GetComponent<Text>();
		loading.SetActive(false);
		sprite_obj_count =0;
		current_Level_unlocked=1;
		if (PlayerPrefs.HasKey ("p_Cash")) {
			score = PlayerPrefs.GetInt ("p_Cash");
		} 
		// Seeding and then reading back leaves index equal to the stored balance, or stores the
		// current index when no balance exists yet.
		if (!PlayerPrefs.HasKey ("health_Index")) {
			PlayerPrefs.SetInt ("health_Index", index);
		}

		if (PlayerPrefs.HasKey ("health_Index")) {
			index = PlayerPrefs.GetInt ("health_Index");
		}
		// Must run before the reveal is scheduled. If the cash is too low, it opens the alert and
		// level_type is never called, so the controls stay hidden.
		show_health ();
		Invoke ("disable_start_camera", 3f);
		th_Slider = throtle_Slider.GetComponent<Slider>();
		// Invoke timers run on scaled time, so fuel ticks and checkpoint checks stop while
		// Time.timeScale is 0 during a pause. The first fuel tick comes one full period after
		// start.
		InvokeRepeating ("countScore", 0.2f, 0.2f);
		InvokeRepeating ("changeFuelImage", fuel_decrease_rate, fuel_decrease_rate);
		current_level_text.text = current_Level+"";
		play_anim = gamePlay.GetComponent<Animation> ();
		if (isDemo_level == true) {
			// The throttle hint is polled every 0.2 s, starting 1.5 s after the level begins.
			InvokeRepeating ("play_throtle_animation", 1.5f, 0.2f);
		}
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		AdsManager.Instance.HideNativeAdatTop_Right ();
		AdsManager.Instance.HideNativeMedium_atTop_right ();
		AdsManager.Instance.HideBanner ();

	}

	/// <summary>
	/// Reveals the gameplay HUD 8 seconds after it is called.
	/// </summary>
	void segull_camera(){
		Invoke ("game_Play_active", 8f);

	}
	void time_scale_down(){
		Time.timeScale = 0.5f;

	}
	/// <summary>
	/// Plays the throttle hint while the stored "Demo" flag is 0 and the game_play clip is not
	/// running. Once the slider passes 0.5 it stores Demo=1 and hides the hand and handle. The
	/// repeating invoke keeps firing after that, but both checks then fail.
	/// </summary>
	void play_throtle_animation(){
		if (PlayerPrefs.GetInt ("Demo") == 0 && !play_anim.IsPlaying("game_play")) {
			play_anim ["throttle_slide"].speed =1f;
			play_anim.Play ("throttle_slide");

		}

		if (th_Slider.value > 0.5f && PlayerPrefs.GetInt ("Demo") == 0) {
			PlayerPrefs.SetInt ("Demo", 1);
			handle_anim.GetComponent<Image>().enabled =false;
			handle_anim.SetActive (false);
			hand.SetActive (false);
		}
	}
	void game_Play_Sound(){
		PlaySound.instance.PlayFollowRouteSound ();
	}
	/// <summary>
	/// Turns on the main camera, shows the HUD with its intro animation and enables the joystick.
	/// </summary>
	void game_Play_active(){
		main_Camera.enabled = true;
		gamePlay.SetActive (true);
		play_anim.Play ("game_play", PlayMode.StopAll);

		PlaySound.instance.PlayIncreaseSpeedSound ();
		joyStick.SetActive (true);
	}
	/// <summary>
	/// Charges the entry cost the first time a level is reached in order. For example, on level 4
	/// with level_played 2 and a balance of 25000, it deducts 20000 to leave 5000 and sets
	/// level_played to 3, so later runs of level 4 take the free branch. With a balance of 15000 it
	/// opens the alert instead and nothing is deducted.
	/// </summary>
	void show_health (){
		switch(current_Level){
		case 2:
			if (level_played == 0) {
				if (index >= 10000) {
					index -= 10000;
					level_played++;
					PlayerPrefs.SetInt ("level_played", level_played);
					life_Health.text = "CASH: " + index;
					level_type ();
					isPlaying = true;
				} else {
					alert_dialogue ();
				}
			} else {
				life_Health.text = "CASH: " + index;
				level_type ();
				isPlaying = true;
			}
			break;
		case 3:
			if (level_played == 1) {
				if (index >= 10000) {
					index -= 10000;
					level_played++;
					PlayerPrefs.SetInt ("level_played", level_played);
					life_Health.text = "CASH: " + index;
					level_type ();
					isPlaying = true;
				} else {
					alert_dialogue ();
				}
			} else {
				life_Health.text = "CASH: " + index;
				level_type ();
				isPlaying = true;
			}
			break;
		case 4:
			if (level_played == 2) {
				if (index >= 20000) {
					index -= 20000;
					level_played++;
					PlayerPrefs.SetInt ("level_played", level_played);
					life_Health.text = "CASH: " + index;
					level_type ();
					isPlaying = true;
				} else {
					alert_dialogue ();
				}
			} else {
				life_Health.text = "CASH: " + index;
				level_type ();
				isPlaying = true;
			}

			break;
		case 5:
			if (level_played == 3) {
				if (index >= 30000) {
					index -= 30000;
					level_played++;
					PlayerPrefs.SetInt ("level_played", level_played);
					life_Health.text = "CASH: " + index;
					level_type ();
					isPlaying = true;
				} else {
					alert_dialogue ();
				}
			} else {
				life_Health.text = "CASH: " + index;
				level_type ();
				isPlaying = true;
			}

			break;
		case 6:
			if (level_played == 4) {
				if (index >= 40000) {
					index -= 40000;
					level_played++;
					PlayerPrefs.SetInt ("level_played", level_played);
					life_Health.text = "CASH: " + index;
					level_type ();
					isPlaying = true;
				} else {
					alert_dialogue ();
				}
			} else {
				life_Health.text = "CASH: " + index;
				level_type ();
				isPlaying = true;
			}

			break;
		case 7:
			if (level_played == 5) {
				if (index >= 50000) {
					index -= 50000;
					level_played++;
					PlayerPrefs.SetInt ("level_played", level_played);
					life_Health.text = "CASH: " + index;
					level_type ();
					isPlaying = true;
				} else {
					alert_dialogue ();
				}
			} else {
				life_Health.text = "CASH: " + index;
				level_type ();
				isPlaying = true;
			}

			break;
		}
		// The balance is saved whether or not anything was charged.
		PlayerPrefs.SetInt ("health_Index", index);
	}
	/// <summary>
	/// Blocks play until the player buys or earns cash: flight sound, HUD and joystick are turned
	/// off and the Alert panel is shown.
	/// </summary>
	void alert_dialogue(){
		PlaySound.instance.flySound_Pause ();
		isPlaying = false;
		gamePlay.SetActive (false);
		Alert.SetActive (true);
		joyStick.SetActive (false);

	}
	/// <summary>
	/// Enables the main camera, then reveals the HUD 3.5 s later.
	/// </summary>
	void mianCam(){
		main_Camera.enabled = true;
		Invoke ("game_Play_active", 3.5f);

	}
	/// <summary>
	/// Times the reveal for each level type. Emergency-landing levels enable the camera at 12 s and
	/// show the HUD at 15.5 s. Level-4-type levels do the same at 5 s and 8.5 s. All other levels
	/// show the HUD at 0.5 s. Every type plays the route sound at 1 s.
	/// </summary>
	void level_type(){
		if (isEmergencylanding == true) {
	
			Invoke ("mianCam", 12f);
			Invoke ("game_Play_Sound", 1f);
			
		} else if (isLevel4 == true) {
			Invoke ("mianCam", 5f);
			Invoke ("game_Play_Sound", 1f);
		} else {
			Invoke ("game_Play_active", .5f);
			Invoke ("game_Play_Sound", 1f);
		}
	}

	/// <summary>
	/// Requests the rewarded ad for cash. bonus_health_granted below is the matching grant step.
	/// </summary>
	public void Bonus_health(){
		ad_bonus_health = true;
		button_click_sound ();
		AdsManager.Instance.showUnityRewarded ();

	}
	/// <summary>
	/// Refunds exactly the current level's entry cost, then reloads the current scene so
	/// show_health runs again and can charge. For example, on level 5 with 12000 cash, the balance
	/// rises to 42000 and the reload deducts 30000, returning it to 12000 with the level paid.
	/// </summary>
	public void bonus_health_granted(){
		switch(current_Level){
		case 2:
			index += 10000;
			break;
		case 3:
			index += 10000;
			break;
		case 4:
			index += 20000;
			break;
		case 5:
			index += 30000;
			break;
		case 6:
			index += 40000;
			break;
		case 7:
			index += 50000;
			break;
		}
		PlayerPrefs.SetInt("health_Index",index);
		// Application.loadedLevel is the build index of the scene that is running, so passing it
		// to sliderMgr reloads this level.
		currentLevelNumber = Application.loadedLevel;
		StopAllCoroutines ();
		Alert.SetActive(false);
		loading.SetActive(true);
		PlaySound.instance.PlaneSoundCheck();
		PlaySound.instance.flySoundCheck();
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);
		HideAdmobBanner ();
		small_left_large_right_native_ad_hide ();
	}
	void disable_start_camera(){
		isCamera = true;
	}
	/// <summary>
	/// Hands the start camera from the look-at script to the follow script.
	/// </summary>
	void came_on(){
		Camera_Start_anim.GetComponent<Smooth_Look_At> ().enabled = false;
		Camera_Start_anim.GetComponent<SmoothFollowCSharp> ().enabled = true;
		isCamera = false;
	}
	void popUpAd(){
		AdsManager.Instance.showHezap_elseAplovin ();
		AdsManager.Instance.ShowBannerAtTop_left ();


	}
	void popUpAd_Hide(){

	}
	void small_left_large_right_native_ad(){
		
		AdsManager.Instance.ShowNativeAdatTop_Right ();
		AdsManager.Instance.ShowBannerAtTop_left ();


	}

	void small_left_large_right_native_ad_hide(){
		
		AdsManager.Instance.HideNativeAdatTop_Right ();
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.HideNativeMedium_atTop_right ();
	}

	void unity_ad(){
		AdsManager.Instance.showUnity_orApplovin ();
	}
	void HzpOrunity_ad(){
		AdsManager.Instance.ShowHeyzappAndUnityAdd ();
	}

	/// <summary>
	/// Hides the banner only when the stored "AdStatus" string is exactly "true".
	/// </summary>
	void HideAdmobBanner(){
		if (PlayerPrefs.GetString ("AdStatus") == "true") {
			AdsManager.Instance.HideBanner ();
		}
	}

	/// <summary>
	/// WaitForSeconds(0) resumes on the next frame, so the loop waits about 20 frames before
	/// showing the interstitial. The interstitial is gated by the same "AdStatus" check as the
	/// banner.
	/// </summary>
	IEnumerator showAdmob_int(){
		for (int i = 0; i < 20; i++) {
			yield return new WaitForSeconds (0f);
		}

		if (PlayerPrefs.GetString ("AdStatus") == "true") {
			AdsManager.Instance.ShowInterstitial ();

		}
	}
	void hide_admob_int(){
	}
	/// <summary>
	/// Run through Invoke with a 0.2 s delay, so a pause freezes time shortly after the pause menu
	/// opens.
	/// </summary>
	void time_scale(){
		Time.timeScale = 0f;
	}
	/// <summary>
	/// Resuming sets time to 1 immediately and calls this again 0.2 s later. If the player resumes
	/// within 0.2 s of pausing, the pending time_scale call fires first and this later call undoes
	/// it, so the game does not stay frozen.
	/// </summary>
	void time_scale1(){
		Time.timeScale = 1f;
	}

	void Update () {
        
		// Escape is ignored while a result dialogue, the cash Alert or the fuel counter is on
		// screen.
		if (Input.GetKeyDown (KeyCode.Escape) && !isComplete && !isFailed && !Alert.activeInHierarchy && !fuel_Counter_bg.activeInHierarchy) {
			isPause = !isPause;
			if (isPause) {

				// While the low-fuel offer is open, Escape declines it with the same steps as
				// close_fuel_bonus and flips isPause back, so the game is not paused.
				if (alert_fuel.activeInHierarchy) {
					isPause = !isPause;
					fuel_audio.mute = false;
					Invoke ("active_gameplay", 2f);
					StopAllCoroutines ();
					show_loading_text (string.Empty);
					alert_fuel.SetActive (false);
					fuel_Counter_bg.SetActive (true);
					HideAdmobBanner ();
					small_left_large_right_native_ad_hide ();
				} else {
										

					PlaySound.instance.flySound_Pause ();
					button_click_sound ();
					Invoke ("time_scale", .2f);
					pauseDialogue.SetActive (true);
					gamePlay.SetActive (false);
					completeDialogue.SetActive (false);
					failedDialogue.SetActive (false);
					joyStick.SetActive (false);
					small_left_large_right_native_ad ();
					AdsManager.Instance.ShowUnityHeyzappApplovin ();

				}

			} else {
				// Unpause path, which mirrors onResumeClick.
				Time.timeScale = 1f;
				Invoke ("time_scale1", .2f);

				pauseDialogue.SetActive (false);
				joyStick.SetActive (true);
				play_anim.Play ("game_play", PlayMode.StopAll);
				gamePlay.SetActive (true);
				completeDialogue.SetActive (false);
				failedDialogue.SetActive (false);
				popUpAd_Hide ();
				HideAdmobBanner ();
				small_left_large_right_native_ad_hide ();
				PlaySound.instance.PlaneSoundCheck ();
				PlaySound.instance.flySoundCheck ();

			}
		}
		// Reward tiers by sprite_obj_count: 0 gives one star and 2000, 1 gives one star and 4000,
		// 2 gives two stars and 6000, 3 gives two stars, 8000 and 10000 cash, and 4 or more give
		// three stars, 10000 and 20000 cash. The cash is added to the stored balance, not to
		// index. For example, a stored 5000 at tier 3 saves 15000.
		if (isComplete && !isFailed && !isPause && isCompleteOnce) {
			isCompleteOnce = false;
			PlaySound.instance.flySound_Pause ();
			PlaySound.instance.PlayCompleteSound ();
			add_health_val = PlayerPrefs.GetInt ("health_Index");
			switch (sprite_obj_count) {
			
			case 0:
				current_score += 2000;
				stars_on_Complete [0].SetActive (true);
				// Each Invoke plays one star sound, and the different delays space the sounds to
				// match the stars.
				Invoke ("mission_complete_Reward", .1f);
				lifeCash.text = "0";
				break;
			case 1:
				current_score += 4000;
				stars_on_Complete [0].SetActive (true);
				Invoke ("mission_complete_Reward", .1f);
				lifeCash.text = "0";
				break;
			case 2:
				current_score += 6000;
				stars_on_Complete [0].SetActive (true);
				stars_on_Complete [1].SetActive (true);
				Invoke ("mission_complete_Reward", .1f);
				Invoke ("mission_complete_Reward", .4f);
				lifeCash.text = "0";
				break;
			case 3:
				current_score += 8000;
				stars_on_Complete [0].SetActive (true);
				stars_on_Complete [1].SetActive (true);
				Invoke ("mission_complete_Reward", .1f);
				Invoke ("mission_complete_Reward", .4f);
				add_health_val += 10000;
				lifeCash.text = "10000";
				break;
			case 4:
				current_score += 10000;
				stars_on_Complete [0].SetActive (true);
				stars_on_Complete [1].SetActive (true);
				stars_on_Complete [2].SetActive (true);
				Invoke ("mission_complete_Reward", .1f);
				Invoke ("mission_complete_Reward", .5f);
				Invoke ("mission_complete_Reward", .7f);
				lifeCash.text = "20000";
				add_health_val += 20000;
				break;
			default:
				current_score += 10000;
				stars_on_Complete [0].SetActive (true);
				stars_on_Complete [1].SetActive (true);
				stars_on_Complete [2].SetActive (true);
				Invoke ("mission_complete_Reward", .1f);
				Invoke ("mission_complete_Reward", .5f);
				Invoke ("mission_complete_Reward", .7f);
				lifeCash.text = "20000";
				add_health_val += 20000;
				break;
			}
			// The stored unlock only ever rises. GetInt returns 0 when the key is missing, so the
			// first completion always writes it.
			if ((PlayerPrefs.GetInt ("level_Unlocked") < current_Level)) {
				PlayerPrefs.SetInt("level_Unlocked",current_Level);
			}

			print(""+PlayerPrefs.GetInt("level_Unlocked"));
			current_Level_unlocked = current_Level;
			// current_score starts at 0 for each level run, so score grows only by this level's
			// tier amount.
			score += current_score;
			PlayerPrefs.SetInt ("health_Index", add_health_val);
			PlayerPrefs.SetInt ("p_Cash", score);
			gamePlay.SetActive (false);
			completeDialogue.SetActive (true);
			joyStick.SetActive (false);
			Invoke ("mission_complete_Welldone", .96f);
			cashEarned.text = current_score + "";
			// Time must run for the delayed star and well-done sounds, because Invoke uses scaled
			// time.
			Time.timeScale = 1f;
			AdsManager.Instance.LevelCompleteAD ();
			small_left_large_right_native_ad ();
		}
		if (isFailed && !isPause && !isComplete && isFailedOnce) {
			isFailedOnce = false;

			// && binds tighter than ||, so this reads as water or environment collision while fuel
			// remains. That case shows Wrong_Landing if it is assigned. Otherwise an empty tank
			// shows the fuel-end text, unless the mission timer has run out.
			if (collisionDetect.isWaterDetected == true && fuel_index >= 0 || collisionDetect.environment_collision == true && fuel_index >= 0) {
				if(Wrong_Landing){
				Wrong_Landing.SetActive (true);
				}

			} else if (fuel_index < 0 && plane_activator.is_missionTimeOver == false) {

				fuel_end_text.SetActive (true);
			}

			PlaySound.instance.flySound_Pause ();
			PlaySound.instance.PlayFailedSound ();
			gamePlay.SetActive (false);
			joyStick.SetActive (false);
			failedDialogue.SetActive (true);
			if (onFailedCallOnce) {
				onFailedCallOnce = false;
				AdsManager.Instance.LevelFailAd ();
				small_left_large_right_native_ad ();
			}
		}
	}
	void mission_complete_Welldone(){
		PlaySound.instance.PlayWelldoneSound ();
	}
	void mission_complete_Reward(){
		PlaySound.instance.PlayStarSound ();
	}
		/// <summary>
		/// Plays the pass-through sound once, when the player first comes within 70 units of the
		/// checkpoint. isSquare_Sound latches it off afterwards. Nothing happens if no checkpoint
		/// is assigned.
		/// </summary>
		void countScore () {
				if (squareCheckPoint) {
						float distance = Vector3.Distance(player.transform.position,squareCheckPoint.transform.position);
						if(distance < 70f && isSquare_Sound == true){
							isSquare_Sound = false;
							PlaySound.instance.PlayPassThroughSound();

						}
				}
		}
	/// <summary>
	/// Handles only the pausing side of the toggle. The UI is restored through onResumeClick.
	/// </summary>
	public void onPauseClick(){
		isPause = !isPause;
		if (isPause == true) {
			
			PlaySound.instance.flySound_Pause();
			Invoke ("time_scale", .2f);
			pauseDialogue.SetActive (true);
			gamePlay.SetActive (false);
			completeDialogue.SetActive (false);
			failedDialogue.SetActive (false);
			joyStick.SetActive (false);
			AdsManager.Instance.PauseAD();
			small_left_large_right_native_ad ();
			button_click_sound ();

		}
	}	
	public void onResumeClick(){
		Time.timeScale = 1f;
		Invoke ("time_scale1", .2f);
		PlaySound.instance.PlaneSoundCheck();
		PlaySound.instance.flySoundCheck();
		isPause = false;
		pauseDialogue.SetActive(false);
		play_anim.Play ("game_play", PlayMode.StopAll);

		gamePlay.SetActive(true);
		completeDialogue.SetActive(false);
		failedDialogue.SetActive(false);
		joyStick.SetActive(true);
		popUpAd_Hide ();
		HideAdmobBanner();
		small_left_large_right_native_ad_hide ();
		button_click_sound ();
	}
	/// <summary>
	/// Returns time to normal and loads the menuLevelNumber scene with isLevel_Continue set. The
	/// next Game_Manager Start resets that flag.
	/// </summary>
	public void Continue(){
		Time.timeScale = 1f;
		isPause = false;
		button_click_sound ();
		isLevel_Continue = true;
		loading.SetActive(true);
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(menuLevelNumber);
		small_left_large_right_native_ad_hide ();
		AdsManager.Instance.HideBanner ();
		HideAdmobBanner();
		hide_admob_int();
	}
	/// <summary>
	/// StopAllCoroutines and the cleared text end any running video-loading animation before the
	/// scene changes.
	/// </summary>
	public  void onMenuClick () {
		Time.timeScale = 1f;
		button_click_sound ();
		StopAllCoroutines ();
		show_loading__text (string.Empty);
		Alert.SetActive(false);
		isLevelShow = true;
		loading.SetActive(true);
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(menuLevelNumber);
		HideAdmobBanner();
		hide_admob_int();
		popUpAd_Hide ();
		small_left_large_right_native_ad_hide ();
	}
	/// <summary>
	/// Same scene target as onMenuClick, also with isLevelShow set.
	/// </summary>
	public  void onNextClick () {
		Time.timeScale = 1f;
		button_click_sound ();
		isLevelShow = true;
		Alert.SetActive(false);
		loading.SetActive(true);
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(menuLevelNumber);
		HideAdmobBanner();
		hide_admob_int();
		small_left_large_right_native_ad_hide ();
	}
	/// <summary>
	/// Reloads the running scene by its build index, which runs Start again and resets all the
	/// static flags.
	/// </summary>
	public void onRestartClick () {
		Time.timeScale = 1f;
		currentLevelNumber = Application.loadedLevel;
		Alert.SetActive(false);
		loading.SetActive(true);
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);
		button_click_sound();
		popUpAd_Hide ();
		HideAdmobBanner();
		hide_admob_int();
		small_left_large_right_native_ad_hide ();
	}
	public void fbShare() {
	}
	void button_click_sound(){
		PlaySound.instance.PlayButtonSound();
	}
	/// <summary>
	/// Consumption begins on the first tick where the throttle is above 0 and stays on from then. A
	/// tick lowers the fuel only while the level is live, HeliController.islanded_Success is true,
	/// and neither the fuel offer nor the fuel counter is showing.
	/// </summary>
	void changeFuelImage(){
		Debug.Log ("fuel_index"+fuel_index);
		if (throtle_Slider.GetComponent<Slider> ().value > 0f&& !isConsumeFuel) {
			isConsumeFuel = true;
		}
		if (isConsumeFuel && !isPause && !isFailed && !isComplete && HeliController.islanded_Success && !alert_fuel.activeInHierarchy && !fuel_Counter_bg.activeInHierarchy) {
			fuel_index--;
			foreach (GameObject img in fuel) {

				if (fuel_index >= 0) {
					// First low-fuel moment: when a tick brings the index to 1, it is raised back
					// to 2 and the alert opens. For example, 2 becomes 1, then 2 again, with the
					// alert shown. The image updates below are then skipped, and later ticks are
					// blocked while the alert is active.
					if (fuel_index == 1 && alert_fuel_once && !end_fuel_once) {
						fuel_audio.mute = false;
						fuel_index++;
						end_fuel_once = true;
						alert_fuel_once = false;
						alert_fuel.SetActive (true);
					} 

					if (!alert_fuel.activeInHierarchy) {
						// Shows only the gauge image at fuel_index and hides the rest.
						if (img == fuel [fuel_index]) {
							img.SetActive (true);
						} else {
							img.SetActive (false);
						}
					}
				} else {
					
					fuel_audio.mute = true;
					// On an empty tank this message is sent once for each entry in the fuel array
					// on that tick. DontRequireReceiver avoids errors on children without a
					// handler.
					player.transform.BroadcastMessage ("fuel_end_force", SendMessageOptions.DontRequireReceiver);
					
				}
			}
		}
	}
	public void Buy_player_Health(){
		// The grant method is passed to Billing.purchase as its callback.
		Billing.purchase ("health_bundle1", inap_player_Health_granted);
	}
	public void Buy_player_Health2(){
		Billing.purchase ("health_bundle2", inap_player_Health_granted2);
	}
	public void inap_player_Health_granted(){

		// Adds the bundle amount to the in-memory balance, saves it, then reloads the level so
		// show_health can charge from the new total.
		PlayerPrefs.SetInt("health_Index",index + Store_Manager.healthBundle1_amount);
		index = PlayerPrefs.GetInt("health_Index");
		currentLevelNumber = Application.loadedLevel;
		Alert.SetActive(false);
		loading.SetActive(true);
		PlaySound.instance.PlaneSoundCheck();
		PlaySound.instance.flySoundCheck();
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);
		HideAdmobBanner();

		
	}
	public void inap_player_Health_granted2(){
		
		PlayerPrefs.SetInt("health_Index",index + Store_Manager.healthBundle2_amount);
		index = PlayerPrefs.GetInt("health_Index");
		currentLevelNumber = Application.loadedLevel;
		Alert.SetActive(false);
		loading.SetActive(true);
		PlaySound.instance.PlaneSoundCheck();
		PlaySound.instance.flySoundCheck();
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);
		HideAdmobBanner();
		
		
	}
	public void inapp_fuel(){

		button_click_sound ();
		// The lambda binds Store_Manager.fuel_amount as the refill level.
		Billing.purchase ("fuel", () => bonus_fuel_granted (Store_Manager.fuel_amount));
	}
	/// <summary>
	/// Marks this as a fuel request, restarts the loading-text animation, and requests the rewarded
	/// ad. StopAllCoroutines first ensures two text animations never run at once.
	/// </summary>
	public void Bonus_fuel(){
		isreward = true;
		button_click_sound ();
		ad_bonus_health = false;
		fuel_audio.mute = true;
		StopAllCoroutines ();
		StartCoroutine (loading_video ());
		AdsManager.Instance.showUnityRewarded ();
	
	}
	/// <summary>
	/// Sets the gauge directly to fuel_val and clears end_fuel_once. alert_fuel_once stays false,
	/// so the low-fuel alert does not open again in this run.
	/// </summary>
	public void bonus_fuel_granted(int fuel_val){
		Debug.Log("bonus_fuel_granted"+fuel_val);
		isreward = false;
		fuel_index = fuel_val;
		end_fuel_once = false;
		changeFuelImage();
		changeFuelImage();
		// Stopping the coroutines cancels the loading animation before its "Video Not found!"
		// message appears.
		StopAllCoroutines ();
		show_loading_text (string.Empty);
		alert_fuel.SetActive (false);
		fuel_audio.mute = true;
		HideAdmobBanner ();
	}
	/// <summary>
	/// Declines the fuel offer: the warning audio is unmuted and the fuel counter is shown.
	/// end_fuel_once is cleared 2 s later by active_gameplay.
	/// </summary>
	public void close_fuel_bonus(){
		fuel_audio.mute = false;
		Invoke ("active_gameplay", 2f);
		StopAllCoroutines ();
		show_loading_text (string.Empty);
		alert_fuel.SetActive (false);
		fuel_Counter_bg.SetActive (true);
		HideAdmobBanner ();
	}
	void active_gameplay(){
		end_fuel_once = false;
	
	}
	/// <summary>
	/// Advances i by 0.05 each frame, because WaitForSeconds(0) resumes on the next frame. The dot
	/// animation therefore lasts about 142 frames rather than a set time. The ranges have gaps,
	/// such as 4 to 4.5, where the previous text stays. If nothing stops the coroutine, it shows
	/// "Video Not found!" for 1 s and then clears.
	/// </summary>
	IEnumerator loading_video(){
		float i = 0f;
		show_loading_text ("Please Wait video Loading");
		while (i < 7.1f) {
			if (i > 0.1f && i < 0.5f) {
				show_loading_text ("Please Wait video Loading.");
			} else if (i > .5f && i < 1f) {
				show_loading_text ("Please Wait video Loading..");
			} else if (i > 1f && i < 1.5f) {
				show_loading_text ("Please Wait video Loading...");
			} else if (i > 1.5f && i < 2f) {
				show_loading_text ("Please Wait video Loading.");
			} else if (i > 2f && i < 2.5f) {
				show_loading_text ("Please Wait video Loading..");
			} else if (i > 2.5f && i < 3f) {
				show_loading_text ("Please Wait video Loading...");
			} else if (i > 3f && i < 3.5f) {
				show_loading_text ("Please Wait video Loading.");
			} else if (i > 3.5f && i < 4f) {
				show_loading_text ("Please Wait video Loading..");
			} else if (i > 4.5f && i < 5f) {
				show_loading_text ("Please Wait video Loading...");
			} else if (i > 5f && i < 5.5f) {
				show_loading_text ("Please Wait video Loading.");
			} else if (i > 5.5f && i < 6f) {
				show_loading_text ("Please Wait video Loading..");
			} else if (i > 6.5f && i < 7f) {
				show_loading_text ("Please Wait video Loading...");
			}
			i += 0.05f;
			yield return new WaitForSeconds (0f);
		}
		show_loading_text ("Video Not found!");
		yield return new WaitForSeconds (1f);
		show_loading_text (string.Empty);
	}
	/// <summary>
	/// The null check lets scenes without this label run the animation without errors.
	/// </summary>
	void show_loading_text(string text){
		print ("text");
		if (loading_video_text) {
			loading_video_text.text = text;
		}

	}
	/// <summary>
	/// Same frame-counted dot animation. Its loop and closing messages go to loading_video__text.
	/// </summary>
	IEnumerator loading__video(){
		float i = 0f;
		show_loading_text ("Please Wait Video Loading");
		while (i < 7.1f) {
			if (i > 0.1f && i < 0.5f) {
				show_loading__text ("Please Wait Video Loading.");
			} else if (i > .5f && i < 1f) {
				show_loading__text ("Please Wait Video Loading..");
			} else if (i > 1f && i < 1.5f) {
				show_loading__text ("Please Wait Video Loading...");
			} else if (i > 1.5f && i < 2f) {
				show_loading__text ("Please Wait Video Loading.");
			} else if (i > 2f && i < 2.5f) {
				show_loading__text ("Please Wait Video Loading..");
			} else if (i > 2.5f && i < 3f) {
				show_loading__text ("Please Wait Video Loading...");
			} else if (i > 3f && i < 3.5f) {
				show_loading__text ("Please Wait Video Loading.");
			} else if (i > 3.5f && i < 4f) {
				show_loading__text ("Please Wait Video Loading..");
			} else if (i > 4.5f && i < 5f) {
				show_loading__text ("Please Wait Video Loading...");
			} else if (i > 5f && i < 5.5f) {
				show_loading__text ("Please Wait Video Loading.");
			} else if (i > 5.5f && i < 6f) {
				show_loading__text ("Please Wait Video Loading..");
			} else if (i > 6.5f && i < 7f) {
				show_loading__text ("Please Wait Video Loading...");
			}
			i += 0.05f;
			yield return new WaitForSeconds (0f);
		}
		show_loading__text ("  Video Not found!");
		yield return new WaitForSeconds (1f);
		show_loading__text (string.Empty);
	}
	/// <summary>
	/// onMenuClick calls this with an empty string to clear the second label.
	/// </summary>
	void show_loading__text(string text){
		
		if (loading_video__text) {
			loading_video__text.text = text;
		}
		
	}
}
