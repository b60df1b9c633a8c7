/*
 * Runs the main menu scene. It switches between the menu, store, level-selection, settings and
 * quit panels by playing each panel's legacy Animation clip in reverse and then, through a delayed
 * Invoke, changing which GameObjects are active. Awake reads level progress from PlayerPrefs
 * ("level_Unlocked" and "level_played"). The level buttons use that progress to enable the start
 * button or open the rewarded-video panel. load_level checks a "health_Index" balance before the
 * next unplayed level, then asks sliderMgr to show a slot after a two-second delay. Escape presses
 * go through a small state machine built on isEscape and anim_played. Ads, sounds and audio
 * settings are handed to the AdsManager, PlaySound and MyAudioSettings singletons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Many methods here are called only by name through Invoke, so renaming one silently breaks its
/// delayed call. The static instance is set in Start, not Awake, so another script that reads it
/// earlier gets whatever value was stored before.
/// </summary>
public class Menu_Manager : MonoBehaviour
{
    public Text loading_video_text;
    
	public static Menu_Manager instance;
	/// <summary>
	/// isEscape flips on every handled Escape press. Every branch except the one that opens the
	/// quit dialog flips it back, so it stays true only while the quit dialog is open. isSound and
	/// isMusic are read only by sound() and music().
	/// </summary>
	private bool isEscape , isSound = true, isMusic = true;
	/// <summary>
	/// level_number is the selected level, 1 to 6, and is used as level_number - 1 to index
	/// mission, obj_text and the price checks. level_unlocked mirrors the "level_Unlocked" pref.
	/// </summary>
	int level_number = 1, level_unlocked = 1;
    public GameObject health_dialogue;
    public GameObject store_manager_;
    public GameObject player;
    public GameObject static_plane, menu, quitDialogue, levelsDialogue;
    /// <summary>
    /// Indices 0–2 are the buttons for levels 1–3 and indices 3–5 are for levels 4–6.
    /// levels_disable_buttons follows the same layout, so both arrays need six entries.
    /// </summary>
    public GameObject[] levels_buttons;
    public GameObject[] levels_disable_buttons;
    public Text missions_Text;
    /// <summary>
    /// Only the level 1 case of level_selection_pannel touches these, using indices 0 to 2.
    /// </summary>
    public GameObject[] plane_images;
    public GameObject settingDialogue;
    public GameObject soundOn, soundOff, musicOn, musicOff;
	public GameObject store_obj;
    public GameObject inapp_cash_dialogue;
    public GameObject ad_life_dialogue;
    public GameObject bg_Menu_Sprite, bg_Store_Sprite;
    /// <summary>
    /// While this is true, Update clears every PlayerPrefs key on every frame.
    /// </summary>
    public bool deletePrefs;
    /// <summary>
    /// When true, Awake overwrites the stored progress with 6 on every launch.
    /// </summary>
    public bool unlock_All_levels;
    int levelUnlocked;
    /// <summary>
    /// Gates Escape handling. It is cleared when a press is handled or play/store_View starts, and
    /// anim_played_set restores it 2 s later (4 s after play).
    /// </summary>
    bool anim_played = true;
    /// <summary>
    /// Static flag that is true while the store/play flow is showing instead of the main menu.
    /// play, store_View and the continue path in Start set it; backToMenu, levelToMenu and
    /// storeToMenu clear it.
    /// </summary>
    public static bool isPlay;
	public GameObject start, start_disable, locked_levels, locked_levels_temp;
    public GameObject[] locked_levels_other;
    public GameObject[] locked_levels_other_temp;
    /// <summary>
    /// loading is shown just before a level loads. temploading is shown from 1 s to 3 s after
    /// play(), and while it is active the Escape panel branches are skipped.
    /// </summary>
    public GameObject loading,temploading;
    /// <summary>
    /// One objective string per level, read as obj_text[level_number - 1], so level 6 needs at
    /// least six entries.
    /// </summary>
    public string[] all_objective_text;
    string[] obj_text, empty_array;
	public Text level_Number_Text;
    /// <summary>
    /// Delay in seconds between typed characters in print_text. Each character also waits one extra
    /// frame first.
    /// </summary>
    public float letterPause = 0.2f;
    public Text[] mission;
	/// <summary>
	/// Cached in Awake. Each panel has one clip that plays forward to open and is reversed to
	/// close.
	/// </summary>
	Animation menu_ani, store_ani, quit_ani, level_ani ,setting_ani;
	public GameObject container_Slider;
    /// <summary>
    /// Static, so the interstitial from play() appears only the first time within one app session,
    /// even across scene reloads.
    /// </summary>
    private static bool isadmob1 = true;
    public static bool show_Admob_Once = true;
    /// <summary>
    /// Copy of the "level_played" pref. The level numbered level_played + 1 is the one that costs
    /// health_Index to enter.
    /// </summary>
    int level_played;
    /// <summary>
    /// Opened by a level button when the chosen level is exactly one above level_unlocked.
    /// </summary>
    public GameObject video_panel;
    /// <summary>
    /// Static flag that is true while a rewarded video for a level is pending. Start and
    /// close_videoPanel reset it to false.
    /// </summary>
    public static bool is_videoForlevel;

    /// <summary>
    /// Seeds missing prefs before anything reads them, loads progress, and caches the Animation
    /// components that the transition methods index by clip name.
    /// </summary>
    private void Awake()
    {
        
        if (!PlayerPrefs.HasKey("AdStatus"))
        {
            PlayerPrefs.SetString("AdStatus", "true");
        }
        if (!PlayerPrefs.HasKey("level_Unlocked"))
        {
            PlayerPrefs.SetInt("level_Unlocked", 1);
        }
        if (unlock_All_levels)
        {
            PlayerPrefs.SetInt("level_Unlocked", 6);
        }
        // When the key is missing, the field still holds its default of 0, so a first launch
        // stores 0.
        if (!PlayerPrefs.HasKey("level_played"))
        {
            PlayerPrefs.SetInt("level_played", level_played);
        }
        level_played = PlayerPrefs.GetInt("level_played");

        // Runs here, before Start, so level_unlocked is current before any level button is
        // pressed.
        level_unlocked_refresh();
        store_ani = store_obj.GetComponent<Animation>();
        quit_ani = quitDialogue.GetComponent<Animation>();
        level_ani = levelsDialogue.GetComponent<Animation>();
        setting_ani = settingDialogue.GetComponent<Animation>();
        menu_ani = menu.GetComponent<Animation>();
        // obj_text refers to the same array as all_objective_text, not a copy.
        obj_text = all_objective_text;
    }
    /// <summary>
    /// Reloads level_unlocked and resets the level label to "1". When more than three levels are
    /// open, it hides the second-group lock overlay and swaps each locked_levels_other object for
    /// its _temp counterpart. For example, a stored 4 hides locked_levels and shows the temp
    /// objects. Values of 3 or less leave every object as it was. Null array entries are skipped
    /// through Unity's implicit bool check.
    /// </summary>
    public void level_unlocked_refresh()
    {
        if (PlayerPrefs.HasKey("level_Unlocked"))
        {
            
            level_unlocked = PlayerPrefs.GetInt("level_Unlocked");
            level_Number_Text.text = "1";
            if(level_unlocked > 3)
            {
                locked_levels.SetActive(false);

                foreach (GameObject level_lokced in locked_levels_other)
                {
                    if (level_lokced)
                    {
                        level_lokced.SetActive(false);
                    }
                }
                foreach (GameObject level_temp_lokced in locked_levels_other_temp)
                {
                    if (level_temp_lokced)
                    {
                        level_temp_lokced.SetActive(true);
                    }
                }
            }
        }
    }

	// Use this for initialization

	void Start ()
    {
        // Invoke delays and Animation playback in this script run on scaled time, so timeScale is
        // set back to 1 before any of them are scheduled.
        instance = this;
        Time.timeScale = 1;
        level_number = 1;
		isEscape = false;
        isPlay = false;
        is_videoForlevel = false;
        // MyAudioSettings uses 1 for on and 0 for off. Any other value leaves both icons
        // unchanged.
        if (MyAudioSettings.background == 1)
        {
            musicOff.SetActive(false);
            musicOn.SetActive(true);
        }
        else if (MyAudioSettings.background == 0)
        {
            musicOff.SetActive(true);
            musicOn.SetActive(false);
        }
        if (MyAudioSettings.soundEffects == 1)
        {
            soundOff.SetActive(false);
            soundOn.SetActive(true);
        }
        else if (MyAudioSettings.soundEffects == 0)
        {
            soundOff.SetActive(true);
            soundOn.SetActive(false);
        }

        // When returning from a level with isLevel_Continue set, the scene skips the main menu and
        // opens the store directly. The slider is then revealed about 1 s later.
        if (Game_Manager.isLevel_Continue)
        {
            menu.SetActive(false);
            store_obj.SetActive(true);
            isPlay = true;
            static_plane.SetActive(false);
            Store_Manager.instance.plane_price_refresh();
            Invoke("activate_container_Slider", 1.01f);

        }
		else
        {
            // A fresh entry shows the panel state for level 1, since level_number was just reset.
            level_selection_pannel();
        }
        // The slider is hidden in both branches. On the continue path, the pending
        // activate_container_Slider call turns it back on.
        container_Slider.SetActive(false);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        if (Game_Manager.isLevel_Continue)
        {
            AdsManager.Instance.HideBanner();

        }
        else
        {
            AdsManager.Instance.ShowNativeMedium_atTop_right();
        }
    }
    /// <summary>
    /// Invoked by name from play() 1.2 s after the click.
    /// </summary>
    void showAdmobIntestital()
    {
        AdsManager.Instance.ShowInterstitial();
    }

    void show_Mediation()
    {
    }
    /// <summary>
    /// Each Escape press is handled according to the topmost visible panel. Transitions finish
    /// after a 1 s Invoke, so presses are ignored until anim_played_set runs.
    /// </summary>
    void Update()
	{
        if (deletePrefs)
        {
            PlayerPrefs.DeleteAll();
        }
		if (Input.GetKeyDown(KeyCode.Escape) && anim_played)
		{
            print("store_obj.activeInHierarchy"+store_obj.activeInHierarchy + "!inapp_cash_dialogue" + !inapp_cash_dialogue.activeSelf+"!ad_life_dialogue.activeSelf" + !ad_life_dialogue.activeSelf+"!temploading.activeSelf"+ !temploading.activeSelf+"anim_played"+anim_played);
			isEscape = !isEscape;
			anim_played = false;
            if (isEscape)
			{
				// From the main menu, the menu clip plays backwards. Setting speed to -1 and time
				// to the clip length makes it run from its end to its start.
				// play_click_anim_active then opens the quit dialog 1 s later.
				if (menu.activeInHierarchy && !inapp_cash_dialogue.activeSelf && !ad_life_dialogue.activeSelf && !temploading.activeSelf)
				{
					
					ad_life_dialogue.SetActive(false);
					inapp_cash_dialogue.SetActive(false);
					menu_ani["menu_anim"].speed = -1;
					menu_ani["menu_anim"].time = menu_ani["menu_anim"].length;
					menu_ani.Play("menu_anim");
					Invoke("play_click_anim_active", 1f);
				}

				else if (levelsDialogue.activeInHierarchy && !inapp_cash_dialogue.activeSelf && !ad_life_dialogue.activeSelf && !temploading.activeSelf)
				{
                    // From the level screen, isEscape is flipped back. An open video panel is
                    // closed first; otherwise level_2_menu animates back to the store panel, not
                    // the main menu.
                    isEscape = !isEscape;

                    if (video_panel.activeSelf)
                    {
                        close_videoPanel();
                    }
                    else
                    {
                        level_2_menu();
                        ad_life_dialogue.SetActive(false);
                        inapp_cash_dialogue.SetActive(false);
                        print("leveltomenu");
                    }
                    
                    AdsManager.Instance.HideBanner();
                    print("ltomenu");
				}
				else if (store_obj.activeInHierarchy && !inapp_cash_dialogue.activeSelf && !ad_life_dialogue.activeSelf && !temploading.activeSelf)
				{
                    // From the store, this reverses the store clip and shows the menu after 1 s.
                    // Unlike the storeToMenu button, it leaves the backgrounds, the static plane
                    // and isPlay unchanged.
                    isEscape = !isEscape;

                    print("store_obj.activeInHierarchy" + store_obj.activeInHierarchy + "!inapp_cash_dialogue" + !inapp_cash_dialogue.activeSelf + "!ad_life_dialogue.activeSelf" + !ad_life_dialogue.activeSelf + "!temploading.activeSelf" + !temploading.activeSelf);
                    print("storeToMenu_anim_play");
                    storeToMenu_anim_play();
                    inapp_cash_dialogue.SetActive(false);
                    ad_life_dialogue.SetActive(false);

                    print("store");
                }
                else if (settingDialogue.activeInHierarchy)
				{
                    // From settings, this uses the same reverse-then-activate sequence as
                    // backToMenu, without its sound or static-plane changes.
                    isEscape = !isEscape;
                    back_2_menu();
                    AdsManager.Instance.HideNativeAdatTop_Right();
                    AdsManager.Instance.HideBanner();
                }
                else if (inapp_cash_dialogue.activeSelf)
                {
                    // Reached when an open dialog blocked the panel branches above. It cancels the
                    // store's coroutines and clears its loading text before closing the dialog.
                    print("adlife");
                    isEscape = !isEscape;
                    Store_Manager.instance.Stop_all_Coroutines();
                    Store_Manager.instance.show_loading_text("");
                    inapp_cash_dialogue.SetActive(false);
                }
                else if (temploading.activeSelf)
                {
                    print("adlife");
                    isEscape = !isEscape;
                    temploading.SetActive(false);
                }

                // This check is a separate if rather than part of the chain above, so it also runs
                // after a branch above has handled the press, flipping isEscape once more.
                if (ad_life_dialogue.activeSelf)
                {
                    print("ad_life");
                    isEscape = !isEscape;
                    Store_Manager.instance.Stop_all_Coroutines();
                    Store_Manager.instance.show_loading__text("");
                    ad_life_dialogue.SetActive(false);

                }
			}
			else
			{
				// isEscape is now false, which means the quit dialog was open, so it is closed.
				play_quit();
            }
            Invoke("anim_played_set", 2.0f);
		}
	}


    void Hide_small_medium_ad()
    {
        AdsManager.Instance.HideNativeMedium_atTop_right();
        AdsManager.Instance.HideBanner();
    }
    /// <summary>
    /// Runs 1 s after the menu clip starts reversing. It swaps the menu for the quit dialog and
    /// resets the clip speed to 1 so the next forward play opens the menu normally.
    /// </summary>
    void play_click_anim_active()
    {
        quitDialogue.SetActive(true);
        menu.SetActive(false);
        menu_ani["menu_anim"].speed = 1;

        AdsManager.Instance.ShowNativeAdatTop_Right();
        AdsManager.Instance.ShowBannerAtTop_left();
        AdsManager.Instance.ShowUnityAddAndApplovinHeyzapp();
    }

    void show_aplovinVid()
    {
        AdsManager.Instance.ShowAppLovin();
    }
    void anim_played_set()
	{
		anim_played = true;
	}
	/// <summary>
	/// Reverses the quit clip. quit_reverse_anim restores the menu 1 s later, once the clip has run
	/// backwards over its full length if that length is one second.
	/// </summary>
	void play_quit()
	{
        print("playquit");
		quit_ani["quit_anim"].speed = -1;
		quit_ani["quit_anim"].time = quit_ani["quit_anim"].length;
		quit_ani.Play("quit_anim");
		Invoke("quit_reverse_anim", 1f);
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.HideNativeAdatTop_Right();
        AdsManager.Instance.ShowNativeMedium_atTop_right();
    }
	void quit_reverse_anim()
	{
		quitDialogue.SetActive(false);
		menu.SetActive(true);
		quit_ani["quit_anim"].speed = 1;
	}

    /// <summary>
    /// Timeline from the click: at 0 s the menu clip reverses; at 1 s delay_play swaps the menu for
    /// the store and temploading appears; at 1.2 s the interstitial shows, first call per session
    /// only; at 2.01 s the slider appears; at 3 s temploading hides; at 4 s Escape is accepted
    /// again.
    /// </summary>
    public void play()
    {
        click_sound();
        isPlay = true;
        anim_played = false;
        Invoke("anim_played_set", 4.0f);
        static_plane.SetActive(false);
        Store_Manager.instance.plane_price_refresh();
        play_click_anim();
        Invoke("activate_container_Slider", 2.01f);
        Invoke("activate_temploading", 1);
        Invoke("deactivate_temploading", 3);
        if (isadmob1)
        {
            Invoke("showAdmobIntestital", 1.2f);
            isadmob1 = false;
        }

        AdsManager.Instance.ShowNativeMedium_atTop_right();
        AdsManager.Instance.HideBanner();

    }
    /// <summary>
    /// Invoked by name so the slider appears only after the panel transition has finished.
    /// </summary>
    void activate_container_Slider()
    {
        container_Slider.SetActive(true);
    }
	/// <summary>
	/// The Invoke is scheduled before the clip starts, so delay_play fires 1 s after the reverse
	/// playback begins.
	/// </summary>
	void play_click_anim()
	{
		Invoke("delay_play", 1f);
		menu_ani["menu_anim"].speed = -1;
		menu_ani["menu_anim"].time = menu_ani["menu_anim"].length;
		menu_ani.Play("menu_anim");
	}
	void delay_play()
	{
		menu.SetActive(false);
		store_obj.SetActive(true);
		menu_ani["menu_anim"].speed = 1;
	}
	/// <summary>
	/// Switches straight from the store to the level dialog with no transition clip.
	/// </summary>
	public void select_level_dialogue()
	{
        print("select_level_dialogue");
		click_sound();
		store_obj.SetActive(false);
		levelsDialogue.SetActive(true);
        Store_Manager.instance.active_plane_acessaries();
    }
	public void more()
    {
		click_sound();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Publisher");
    }

    public void share()
    {
		click_sound();
        SocialNetworks.ShareURL("City Airplane Flying simulator", "https://play.google.com/store/apps/details?id=com.city.airplane.flight.simulator");
    }
    public void fbShare()
    {
		click_sound();
    }
    public void link_modrenGalaxy()
    {
		click_sound();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.modren.galaxy.combat.game");
    }
    public void link_VrXracer()
    {
		click_sound();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.vr.x.racer.challange");
    }
	public void setting()
    {
		click_sound();
		menu.SetActive(false);
		settingDialogue.SetActive(true);
		AdsManager.Instance.ShowBannerAtTop_left();
		AdsManager.Instance.ShowNativeAdatTop_Right();
    }
	/// <summary>
	/// Follows the same menu-to-store transition as play(), but with no temploading and no
	/// interstitial. It also swaps to the store background and re-accepts Escape after 2 s.
	/// </summary>
	public void store_View()
    {
		click_sound();
		isPlay = true;
		anim_played = false;
		Invoke("anim_played_set", 2.0f);
		play_click_anim();
		bg_Store_Sprite.SetActive(true);
		bg_Menu_Sprite.SetActive(false);
		Store_Manager.instance.plane_price_refresh();
        Invoke("activate_container_Slider", 2.01f);

        AdsManager.Instance.HideNativeAdatTop_Right();

        AdsManager.Instance.ShowSmartBannerAtTop();
        AdsManager.Instance.ShowNativeMedium_atTop_right();
        AdsManager.Instance.HideBanner();
    }
    public void backToMenu()
    {
		click_sound();
        isEscape = false;
        back_2_menu();
		static_plane.SetActive(true);
		isPlay = false;
		AdsManager.Instance.HideNativeAdatTop_Right();
		AdsManager.Instance.HideBanner();
    }
	/// <summary>
	/// Reverses the settings clip. After 1 s, back_2_menu_anim shows the menu and hides both the
	/// settings and level dialogs, whichever was open.
	/// </summary>
	void back_2_menu()
	{
		
		setting_ani["setting_anim 1"].speed = -1.0f;
		setting_ani["setting_anim 1"].time = setting_ani["setting_anim 1"].length;
		setting_ani.Play("setting_anim 1");
		Invoke("back_2_menu_anim", 1.0f);
	}
	void back_2_menu_anim()
	{
		menu.SetActive(true);
		levelsDialogue.SetActive(false);
		settingDialogue.SetActive(false);
		setting_ani["setting_anim 1"].speed = 1.0f;
	}
	/// <summary>
	/// Despite the name, level_2_menu_activation shows the store panel. This method additionally
	/// restores the static plane and clears isPlay.
	/// </summary>
	public void levelToMenu()
	{
		click_sound();
        isEscape = false;
        level_2_menu();
		static_plane.SetActive(true);
		isPlay = false;
		AdsManager.Instance.HideBanner();
	}
	void level_2_menu()
	{
		level_ani["levels_anim"].speed = -1;
		level_ani["levels_anim"].time = level_ani["levels_anim"].length;
		level_ani.Play("levels_anim");
		Invoke("level_2_menu_activation", 1.0f);
	}
	void level_2_menu_activation()
	{
		levelsDialogue.SetActive(false);
		store_obj.SetActive(true);
		level_ani["levels_anim"].speed = 1;
	}
	/// <summary>
	/// Starts the 1 s reverse store transition right away. The background, static plane and store
	/// state are reset immediately, without waiting for the clip.
	/// </summary>
	public void storeToMenu()
	{
        storeToMenu_anim_play();
        bg_Store_Sprite.SetActive(false);
		bg_Menu_Sprite.SetActive(true);
        static_plane.SetActive(true);
		Store_Manager.instance.enable_plane_OnBack();
        isPlay = false;
		AdsManager.Instance.HideBanner();
		click_sound();
    }
	void storeToMenu_anim_play()
	{
		Invoke("store_2_menu", 1.0f);
		store_ani["store_anim"].speed = -1;
		store_ani["store_anim"].time = store_ani["store_anim"].length;
		store_ani.Play("store_anim");
	}
	void store_2_menu()
	{
		store_obj.SetActive(false);
		menu.SetActive(true);
		store_ani["store_anim"].speed = 1;
	}
	/// <summary>
	/// Clears isEscape so the next Escape on the menu opens the quit dialog again, then closes the
	/// dialog the same way the Escape path does.
	/// </summary>
	public void noButton()
    {
        print("nobutton");
        click_sound();
        isEscape = false;
        play_quit();
		AdsManager.Instance.HideNativeAdatTop_Right();
		AdsManager.Instance.HideBanner();
	}
    /// <summary>
    /// Application.Quit has no effect inside the Unity editor.
    /// </summary>
    public void yesButton()
    {
		click_sound();
        Application.Quit();
    }
	/// <summary>
	/// Looks up the object named "SliderMgr" on every call, so that object must exist and be
	/// active. Slot 1 is used here; the levelN methods use slots 2 to 7.
	/// </summary>
	public void startLevel()
	{
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(1);
	}
	/// <summary>
	/// These two toggles swap only the icons and their local flag. The MenuSound_click and
	/// MenuMusic_click methods are the ones that write MyAudioSettings.
	/// </summary>
	public void sound()
	{
		isSound = !isSound;
		if (isSound)
		{
			soundOff.SetActive(false);
			soundOn.SetActive(true);
		}
		else
		{
			soundOff.SetActive(true);
			soundOn.SetActive(false);
		}
	}
	public void music()
	{
		isMusic = !isMusic;
		if (isMusic)
		{
			musicOff.SetActive(false);
			musicOn.SetActive(true);
		}
		else
		{
			musicOff.SetActive(true);
			musicOn.SetActive(false);
		}
	}

    /// <summary>
    /// status true shows the "on" icon. The value written first is 0 for true and 1 for false, and
    /// it is then replaced by whatever ToggleSaveSoundEffectsSettings returns. Start reads 1 as on.
    /// </summary>
    public void MenuSound_click(bool status)
    {
        soundOff.SetActive(!status);
        soundOn.SetActive(status);
        if (status)
        {
            MyAudioSettings.soundEffects = 0;
            MyAudioSettings.soundEffects = MyAudioSettings.ToggleSaveSoundEffectsSettings();
        }
        else
        {
            MyAudioSettings.soundEffects = 1;
            MyAudioSettings.soundEffects = MyAudioSettings.ToggleSaveSoundEffectsSettings();
        }

        // Both PlaySound checks run after the setting changes, so they read the updated value.
        PlaySound.instance.PlaneSoundCheck();
        PlaySound.instance.flySoundCheck();
    }
    public void MenuMusic_click(bool status)
    {
        musicOff.SetActive(!status);
        musicOn.SetActive(status);
        if (status)
        {
            MyAudioSettings.background = 0;
            MyAudioSettings.background = MyAudioSettings.ToggleSaveBackgroundSoundSettings();
        }
        else
        {
            MyAudioSettings.background = 1;
            MyAudioSettings.background = MyAudioSettings.ToggleSaveBackgroundSoundSettings();

        }

        // Rechecks background music against the value just stored.
        PlaySound.instance.BgMusicCheck();

    }
    /// <summary>
    /// Every level button follows the same steps: set level_number, refresh the button row, restart
    /// the typewriter for that level's objective, and set the start buttons. StopAllCoroutines also
    /// cancels a running loading_video.
    /// </summary>
    public void level1_Button()
    {
        level_number = 1;
        level_Number_Text.text = "" + level_number;
        level_selection_pannel();
        obj_text = empty_array;
        obj_text = all_objective_text;
        StopAllCoroutines();
        StartCoroutine(print_text());
        if (level_unlocked>= 1)
        {
            start.SetActive(true);
            start_disable.SetActive(false);
        }
        click_sound();
    }
    /// <summary>
    /// A locked level offers the video panel only when it is the next one. With level_unlocked 1,
    /// pressing 2 opens the panel, while pressing 3 just shows the disabled start button.
    /// </summary>
    public void level2_Button()
    {
        level_number = 2;
        level_Number_Text.text = "" + level_number;
        level_selection_pannel();
        obj_text = empty_array;
        obj_text = all_objective_text;
        StopAllCoroutines();
        StartCoroutine(print_text());
        if (level_unlocked >= 2)
        {
            start.SetActive(true);
            start_disable.SetActive(false);
        }
        else
        {
            start.SetActive(false);
            start_disable.SetActive(true);
            if (level_unlocked == 1)
            {
                video_panel.SetActive(true);
            }
        }
        click_sound();
    }

	/// <summary>
	/// When level 3 is open, this also hides the lock overlay for the second group of levels.
	/// </summary>
	public void level3_Button()
	{
		level_number = 3;
		level_Number_Text.text = "" + level_number;
		level_selection_pannel();
		obj_text = empty_array;
		obj_text = all_objective_text;
		StopAllCoroutines();
		StartCoroutine(print_text());
		if (level_unlocked >= 3)
		{
			start.SetActive(true);
			start_disable.SetActive(false);
			locked_levels.SetActive(false);
		}
		else
		{
			start.SetActive(false);
			start_disable.SetActive(true);
            if (level_unlocked == 2)
            {
                video_panel.SetActive(true);
            }
        }
		click_sound();
	}
	public void level4_Button()
	{
		level_number = 4;
		level_Number_Text.text = "" + level_number;
		level_selection_pannel();
		obj_text = empty_array;
		obj_text = all_objective_text;
		StopAllCoroutines();
		StartCoroutine(print_text());
		if (level_unlocked >= 4)
		{
			start.SetActive(true);
			start_disable.SetActive(false);
		}
		else
		{
			start.SetActive(false);
			start_disable.SetActive(true);
            if (level_unlocked == 3)
            {
                video_panel.SetActive(true);
            }
        }
		click_sound();
	}
	public void level5_Button()
	{
		level_number = 5;
		level_Number_Text.text = "" + level_number;
		level_selection_pannel();
		obj_text = empty_array;
		obj_text = all_objective_text;
		StopAllCoroutines();
		StartCoroutine(print_text());
		if (level_unlocked >= 5)
		{
			start.SetActive(true);
			start_disable.SetActive(false);
		}
		else
		{
			start.SetActive(false);
			start_disable.SetActive(true);
            if (level_unlocked == 4)
            {
                video_panel.SetActive(true);
            }
        }
		click_sound();
	}
	public void level6_Button()
	{
		level_number = 6;
		level_Number_Text.text = "" + level_number;
		level_selection_pannel();
		obj_text = empty_array;
		obj_text = all_objective_text;
		StopAllCoroutines();
		StartCoroutine(print_text());
		if (level_unlocked >= 6)
		{
			start.SetActive(true);
			start_disable.SetActive(false);
		}
		else
		{
			start.SetActive(false);
			start_disable.SetActive(true);
            if (level_unlocked == 5)
            {
                video_panel.SetActive(true);
            }
        }
		click_sound();
	}

    /// <summary>
    /// Clears every mission text, enables only mission[level_number - 1], and types the objective
    /// one character at a time. For example, 20 characters with letterPause 0.2 take about 4 s plus
    /// 20 frames. A level_number outside 1 to 6 leaves all texts empty.
    /// </summary>
    IEnumerator print_text()
	{
		foreach (Text letters in mission)
		{
			letters.text = "";
		}
		switch (level_number)
		{
			case 1:
				mission[0].gameObject.SetActive(true);
				mission[0].enabled = true;
				disable_text();

				foreach (char letter in obj_text[level_number - 1].ToCharArray())
				{
					// While the level dialog is hidden, characters are skipped, not queued, and
					// the loop keeps advancing, so reopening the dialog shows only the characters
					// added after it reopened.
					if (levelsDialogue.activeInHierarchy)
					{
						mission[0].text += letter;
					}
					// Yielding 0 waits one frame before the letterPause wait begins.
					yield return 0;
					yield return new WaitForSeconds(letterPause);
				}
				break;
			case 2:
				mission[1].gameObject.SetActive(true);
				mission[1].enabled = true;
				disable_text();
				foreach (char letter in obj_text[level_number - 1].ToCharArray())
				{
					if (levelsDialogue.activeInHierarchy)
					{
						mission[1].text += letter;
					}
					yield return 0;
					yield return new WaitForSeconds(letterPause);
				}
				break;
			case 3:
				mission[2].gameObject.SetActive(true);
				mission[2].enabled = true;
				disable_text();
				foreach (char letter in obj_text[level_number - 1].ToCharArray())
				{
					if (levelsDialogue.activeInHierarchy)
					{
						mission[2].text += letter;
					}
					yield return 0;
					yield return new WaitForSeconds(letterPause);
				}
				break;
			case 4:
				mission[3].gameObject.SetActive(true);
				mission[3].enabled = true;
				disable_text();
				foreach (char letter in obj_text[level_number - 1].ToCharArray())
				{
					if (levelsDialogue.activeInHierarchy)
					{
						mission[3].text += letter;
					}
					yield return 0;
					yield return new WaitForSeconds(letterPause);
				}
				break;
			case 5:
				mission[4].gameObject.SetActive(true);
				mission[4].enabled = true;
				disable_text();
				foreach (char letter in obj_text[level_number - 1].ToCharArray())
				{
					if (levelsDialogue.activeInHierarchy)
					{
						mission[4].text += letter;
					}
					yield return 0;
					yield return new WaitForSeconds(letterPause);
				}
				break;
			case 6:
				mission[5].gameObject.SetActive(true);
				mission[5].enabled = true;
				disable_text();
				foreach (char letter in obj_text[level_number - 1].ToCharArray())
				{
					if (levelsDialogue.activeInHierarchy)
					{
						mission[5].text += letter;
					}
					yield return 0;
					yield return new WaitForSeconds(letterPause);
				}
				break;
		}
	}
    /// <summary>
    /// Compares each entry by reference with the current level's Text and disables all the others.
    /// Re-enabling the current one is left to print_text.
    /// </summary>
    void disable_text()
    {
        foreach (Text letters in mission)
        {
            if (letters != mission[level_number - 1])
            {
                letters.enabled = false;
            }
        }
    }
    /// <summary>
    /// Highlights the selected level's button and greys the other two in its group of three. The
    /// price label appears only for the next unplayed level. For example, with level_played 2,
    /// level 3 shows "Level Price : 20000" and level 2 shows an empty label. Values outside 1 to 6
    /// change nothing.
    /// </summary>
    void level_selection_pannel()
    {
        
        switch (level_number)
        {
            case 1:
                levels_buttons[0].SetActive(true);
                levels_buttons[1].SetActive(false);
                levels_buttons[2].SetActive(false);
                levels_disable_buttons[0].SetActive(false);
                levels_disable_buttons[1].SetActive(true);
                levels_disable_buttons[2].SetActive(true);
                plane_images[0].SetActive(true);
                plane_images[1].SetActive(false);
                plane_images[2].SetActive(false);
                if(level_played == 0)
                {
                    missions_Text.text = "Level Price : 10000";
                }
                else
                {
                    missions_Text.text = "";
                }
                break;
            case 2:
                levels_buttons[0].SetActive(false);
                levels_buttons[1].SetActive(true);
                levels_buttons[2].SetActive(false);
                levels_disable_buttons[0].SetActive(true);
                levels_disable_buttons[1].SetActive(false);
                levels_disable_buttons[2].SetActive(true);
                if (level_played == 1)
                {
                    missions_Text.text = "Level Price : 10000";
                }
                else
                {
                    missions_Text.text = "";
                }
                break;
            case 3:
                levels_buttons[0].SetActive(false);
                levels_buttons[1].SetActive(false);
                levels_buttons[2].SetActive(true);
                levels_disable_buttons[0].SetActive(true);
                levels_disable_buttons[1].SetActive(true);
                levels_disable_buttons[2].SetActive(false);
                if (level_played == 2)
                {
                    missions_Text.text = "Level Price : 20000";
                }
                else
                {
                    missions_Text.text = "";
                }
                break;
            case 4:
                levels_buttons[3].SetActive(true);
                levels_buttons[4].SetActive(false);
                levels_buttons[5].SetActive(false);
                levels_disable_buttons[3].SetActive(false);
                levels_disable_buttons[4].SetActive(true);
                levels_disable_buttons[5].SetActive(true);
                if (level_played == 3)
                {
                    missions_Text.text = "Level Price : 30000";
                }
                else
                {
                    missions_Text.text = "";
                }
                break;
            case 5:
                levels_buttons[3].SetActive(false);
                levels_buttons[4].SetActive(true);
                levels_buttons[5].SetActive(false);
                levels_disable_buttons[3].SetActive(true);
                levels_disable_buttons[4].SetActive(false);
                levels_disable_buttons[5].SetActive(true);
                if (level_played == 4)
                {
                    missions_Text.text = "Level Price : 40000";
                }
                else
                {
                    missions_Text.text = "";
                }
                break;
            case 6:
                levels_buttons[3].SetActive(false);
                levels_buttons[4].SetActive(false);
                levels_buttons[5].SetActive(true);
                levels_disable_buttons[3].SetActive(true);
                levels_disable_buttons[4].SetActive(true);
                levels_disable_buttons[5].SetActive(false);
                if (level_played == 5)
                {
                    missions_Text.text = "Level Price : 50000";
                }
                else
                {
                    missions_Text.text = "";
                }
                break;
        }
    }
    /// <summary>
    /// For the next unplayed level (level_played == level_number - 1), health_Index must reach the
    /// price shown by level_selection_pannel. Otherwise ad_life_dialogue opens and nothing loads.
    /// For example, level_played 0 with 9500 stored opens the dialog for level 1. Levels already
    /// played load freely. This method only compares the balance and writes no prefs.
    /// </summary>
    public void load_level()
    {
        switch (level_number)
        {
            case 1:

                if (level_played == 0)
                {
                    // GetInt returns 0 for a missing key, so a player with no stored balance
                    // always gets the dialog here.
                    if (PlayerPrefs.GetInt("health_Index") >= 10000)
                    {
                        activate_loading();
                        Invoke("level1", 2f);
                    }
                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }
                else
                {
                    activate_loading();
                    Invoke("level1", 2f);
                }
                break;
            case 2:
                if (level_played == 1)
                {
                    if (PlayerPrefs.GetInt("health_Index") >= 10000)
                    {
                        activate_loading();
                        Invoke("level2", 2f);
                    }
                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }
                else
                {
                    activate_loading();
                    Invoke("level2", 2f);
                }
                break;
            case 3:
                if (level_played == 2)
                {
                    if (PlayerPrefs.GetInt("health_Index") >= 20000)
                    {
                        activate_loading();
                        Invoke("level3", 2f);
                    }
                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }
                else
                {
                    activate_loading();
                    Invoke("level3", 2f);
                }
                break;
            case 4:
                if (level_played == 3)
                {
                    if (PlayerPrefs.GetInt("health_Index") >= 30000)
                    {
                        activate_loading();
                        Invoke("level4", 2f);
                    }
                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }
                else
                {
                    activate_loading();
                    Invoke("level4", 2f);
                }
                break;
            case 5:
                if (level_played == 4)
                {
                    if (PlayerPrefs.GetInt("health_Index") >= 40000)
                    {
                        activate_loading();
                        Invoke("level5", 2f);
                    }
                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }
                else
                {
                    activate_loading();
                    Invoke("level5", 2f);
                }
                break;
            case 6:
                if (level_played == 5)
                {
                    if (PlayerPrefs.GetInt("health_Index") >= 50000)
                    {
                        activate_loading();
                        Invoke("level6", 2f);
                    }
                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }
                else
                {
                    activate_loading();
                    Invoke("level6", 2f);
                }
                break;
        }

        // The ads are hidden and the click sound plays on every call, including when loading is
        // refused.
        AdsManager.Instance.HideBanner();

        AdsManager.Instance.HideLargeNative();
        AdsManager.Instance.HideMediumNative();
        click_sound();
    }
    /// <summary>
    /// loading stays visible for the 2 s before the levelN method runs, and nothing in this script
    /// hides it again.
    /// </summary>
    void activate_loading()
    {
        loading.SetActive(true);
    }
    void activate_temploading()
    {
        temploading.SetActive(true);
    }
    void deactivate_temploading()
    {
        temploading.SetActive(false);
    }
    /// <summary>
    /// Each levelN method shows slider slot N + 1 on the object named "SliderMgr", which is found
    /// by name at call time.
    /// </summary>
    public void level1()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(2);
    }
    public void level2()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(3);
    }

    public void level3()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(4);
    }

    public void level4()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(5);
    }

    public void level5()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(6);
    }

    public void level6()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(7);
    }

    /// <summary>
    /// StopAllCoroutines also ends a running print_text. The loading animation starts before the
    /// rewarded ad is requested, so the text appears at once.
    /// </summary>
    public void watch_video()
    {
        is_videoForlevel = true;
        StopAllCoroutines();
        show_loading_text("");
        StartCoroutine(loading_video());
        AdsManager.Instance.showUnityRewarded();
    }

    /// <summary>
    /// Stops the loading animation along with any typewriter, clears the text and the pending-video
    /// flag, and brings back the top banner.
    /// </summary>
    public void close_videoPanel()
    {
        StopAllCoroutines();
        show_loading_text("");
        is_videoForlevel = false;
        video_panel.SetActive(false);
        AdsManager.Instance.ShowBannerAtTop_center();
    }
    void click_sound()
    {
        PlaySound.instance.PlayButtonSound();
    }

    /// <summary>
    /// i grows by 0.05 per pass, and each pass yields WaitForSeconds(0), which resumes about one
    /// frame later. The 142 passes up to 7.1 are therefore counted in frames, about 2.4 s at 60
    /// fps. When i sits on a range boundary or between ranges, the previous text stays. Unless
    /// stopped from outside, it ends by showing "Video Not found!" for 1 s and then clearing.
    /// </summary>
    IEnumerator loading_video()
    {
        
        float i = 0;
        show_loading_text("please Wait video Loading");
        while (i < 7.1f)
        {
            if ((i > 0.1f) && (i < 0.5f))
            {
                show_loading_text("please Wait video Loading.");
            }
            else if ((i > 0.5f) && (i < 1f))
            {
                show_loading_text("please Wait video Loading..");
            }
            else if ((i > 1f) && (i < 1.5f))
            {
                show_loading_text("please Wait video Loading...");
            }
            else if ((i > 1.5f) && (i < 2f))
            {
                show_loading_text("please Wait video Loading.");
            }
            else if ((i > 2f) && (i < 2.5f))
            {
                show_loading_text("please Wait video Loading..");
            }
            else if ((i > 2.5f) && (i < 3f))
            {
                show_loading_text("please Wait video Loading...");
            }
            else if ((i > 3f) && (i < 3.5f))
            {
                show_loading_text("please Wait video Loading.");
            }
            else if ((i > 3.5f) && (i < 4f))
            {
                show_loading_text("please Wait video Loading..");
            }
            else if ((i > 4.5f) && (i < 5f))
            {
                show_loading_text("please Wait video Loading...");
            }
            else if ((i > 5f) && (i < 5.5f))
            {
                show_loading_text("please Wait video Loading.");
            }
            else if ((i > 5.5f) && (i < 6f))
            {
                show_loading_text("please Wait video Loading..");
            }
            else if ((i > 6.5f) && (i < 7f))
            {
                show_loading_text("please Wait video Loading...");
            }
            i = i + 0.05f;
            yield return new WaitForSeconds(0);
        }
        show_loading_text("Video Not found!");
        yield return new WaitForSeconds(1);
        show_loading_text("");
    }
    /// <summary>
    /// The Unity null check lets the coroutines run safely even when no Text is assigned.
    /// </summary>
    void show_loading_text(string text)
    {
        if (loading_video_text)
        {
            loading_video_text.text = text;
        }
        
    }
}
