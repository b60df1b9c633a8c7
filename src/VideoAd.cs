/*
 * Keeps one persistent rewarded-video object that shows Heyzap incentivized ads or Unity Ads and
 * turns a completed view into a reward. Start keeps a single instance, reads a PlayerPrefs key to
 * decide whether to show, prefetches a Heyzap ad and registers a listener. Both that listener and
 * the Unity Ads result callback send completed views to grant_Reward. grant_Reward picks the
 * reward from the loaded scene and from static flags on Store_Manager, Menu_Manager and
 * Game_Manager, so those flags must be set before an ad is shown.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using System;

using Heyzap;

public class VideoAd : MonoBehaviour {
	/// <summary>
	/// Status flags set by the module callbacks below; cached and show together gate ShowVideo and
	/// onModuleCached.
	/// </summary>
	public bool videoRequested;
	public bool cached;
	public bool loaded;
	public bool watched;
	public bool watching;
	public bool failed;

	/// <summary>
	/// Singleton reference; the first VideoAd to run Start claims it.
	/// </summary>
	public static VideoAd instance;

	/// <summary>
	/// Turned off in Start once a DoneWatching key exists, which onMediaFinished writes after a
	/// completed view.
	/// </summary>
	public bool show = true;

	void Start () {
		// A later VideoAd, for example one in a reloaded scene, removes its whole GameObject so
		// only the first survives scene loads.
		if (instance != null) {
			DestroyImmediate (gameObject);
			return;
		}

		instance = this;
		DontDestroyOnLoad (gameObject);

		// watched comes from the key's presence alone; the level index stored under it is not read
		// here.
		watched = PlayerPrefs.HasKey ("DoneWatching");
		if (watched || PlayerPrefs.HasKey ("Restarting") && watched) {
			// The branch runs whenever DoneWatching exists; it clears Restarting and stops
			// showing.
			PlayerPrefs.DeleteKey ("Restarting");
			show = false;
		}
		// Prefetches an incentivized ad so one can be ready before the first Show call.
		Heyzap.HZIncentivizedAd.Fetch ();
		// Heyzap reports display states as strings; only the complete and incomplete results are
		// acted on, and every callback starts a new fetch so the next ad loads ahead of time.
		HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {
			if ( adState.Equals("incentivized_result_complete") ) {
				grant_Reward ();
			}
			else if ( adState.Equals("incentivized_result_incomplete") ) {
				// An unfinished view clears the pending level unlock so a later reward is not
				// taken as one.
				Menu_Manager.is_videoForlevel=false;
			}
			
			Heyzap.HZIncentivizedAd.Fetch();
		};
		HZIncentivizedAd.SetDisplayListener(listener);

	}
	

	void grant_Reward(){
		// In the Menu scene coin_reward comes before a level unlock, which comes before a life; in
		// any other scene health is granted when ad_bonus_health is set, else fuel.
		if (Application.loadedLevelName == "Menu") {
			Debug.Log("rewarded....");
			if (Store_Manager.coin_reward == true) {
				Store_Manager.instance.Update_Cash (10000);
				hideAdmobBanner();
		
			} else if (Menu_Manager.is_videoForlevel) {
				Debug.Log("is video level");
				unlock_Level ();
				Menu_Manager.instance.close_videoPanel ();
			
			} else {
				Store_Manager.instance.reward_life ();
				hideAdmobBanner();
			
			}
		} else {

			if (Game_Manager.ad_bonus_health) {
				Game_Manager.instance.bonus_health_granted ();
				hideAdmobBanner();

			} else {		

				// Mathf.RoundToInt turns half of fuel_amount into the int that bonus_fuel_granted
				// takes.
				Game_Manager.instance.bonus_fuel_granted (Mathf.RoundToInt (Store_Manager.fuel_amount / 2));
				hideAdmobBanner();
		
			}
		}
	}

	/// <summary>
	/// Advances level_Unlocked by one, from 1 up to 6, saves it, refreshes the menu and presses the
	/// newly unlocked level's button; a value outside 1 to 5, including a missing key read as 0,
	/// changes nothing.
	/// </summary>
	void unlock_Level(){
				if (PlayerPrefs.GetInt ("level_Unlocked") == 1) {
						PlayerPrefs.SetInt ("level_Unlocked", 2);
						PlayerPrefs.Save ();
						Menu_Manager.instance.level_unlocked_refresh ();
						Menu_Manager.instance.level2_Button ();

				} else if (PlayerPrefs.GetInt ("level_Unlocked") == 2) {
						PlayerPrefs.SetInt ("level_Unlocked", 3);
						PlayerPrefs.Save ();
						Menu_Manager.instance.level_unlocked_refresh ();
						Menu_Manager.instance.level3_Button ();

				} else if (PlayerPrefs.GetInt ("level_Unlocked") == 3) {
						PlayerPrefs.SetInt ("level_Unlocked", 4);
						PlayerPrefs.Save ();
						Menu_Manager.instance.level_unlocked_refresh ();
						Menu_Manager.instance.level4_Button ();
				} else if (PlayerPrefs.GetInt ("level_Unlocked") == 4) {
						PlayerPrefs.SetInt ("level_Unlocked", 5);
						PlayerPrefs.Save ();
						Menu_Manager.instance.level_unlocked_refresh ();
						Menu_Manager.instance.level5_Button ();
				} else if (PlayerPrefs.GetInt ("level_Unlocked") == 5) {
						PlayerPrefs.SetInt ("level_Unlocked", 6);
						PlayerPrefs.Save ();
						Menu_Manager.instance.level_unlocked_refresh ();
						Menu_Manager.instance.level6_Button ();
			}

				
			
	}

	private void hideAdmobBanner(){
		
		// Goes through the AdsManager singleton, so it must exist when a reward is granted.
		AdsManager.Instance.HideBanner();
	}

	

	#region VideoAd Event Handlers

	public void ShowVideo() {
		if (cached && show) {
		}
	}

	void onModuleClosed(string obj) {
		watched = true;
	}

	/// <summary>
	/// Marks the module cached and, if a video was requested while showing is allowed, flags it as
	/// being watched.
	/// </summary>
	void onModuleCached(string obj) {
		cached = true;
		if (videoRequested && show)
			watching = true;
	}

	void onModuleFailed(string placement, string error, bool cached) {
	}

	void onModuleLoaded(string obj) {
		loaded = true;
	}

	#endregion
	#region MediaPlayerCallback event handlers

	/// <summary>
	/// Stores the current scene index under DoneWatching; the key's presence stops showing at the
	/// next Start.
	/// </summary>
	void onMediaFinished(bool viewCompleted) {
		if (viewCompleted) {

			PlayerPrefs.SetInt("DoneWatching", Application.loadedLevel);
		}
	}
	#endregion
	#region Heyzap Mediation

	/// <summary>
	/// The result comes back through the listener registered in Start.
	/// </summary>
	public void PlayHZMediationVideoAd() {
		Heyzap.HZIncentivizedAd.Show();
	}

	#endregion 

	public void show_unityRewardedAd(){
		ShowAd ();
	}


	/// <summary>
	/// An empty zone becomes null so Unity Ads is asked for its default placement; nothing is shown
	/// if that placement is not ready.
	/// </summary>
	public void ShowAd(string zone = "")
	{
		if (string.Equals(zone, string.Empty))
			zone = null;

		ShowOptions options = new ShowOptions();
		// Finished views are rewarded through AdCallbackhandler.
		options.resultCallback = AdCallbackhandler;

		if (Advertisement.IsReady(zone))
		{
			Advertisement.Show(zone, options);
		}
	}

	void AdCallbackhandler(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			grant_Reward ();
			break;
			
		// Skipped and failed views give no reward and clear the pending level unlock flag.
		case ShowResult.Skipped:
			Menu_Manager.is_videoForlevel = false;
			break;

		case ShowResult.Failed:
			Menu_Manager.is_videoForlevel = false;
			break;
			
		}
	}

	/// <summary>
	/// Pauses game time while a Unity ad is showing and restores the earlier scale afterwards; the
	/// first yield gives the ad a frame to start before isShowing is polled.
	/// </summary>
	IEnumerator WaitForAd()
	{
		float currentTimeScale = Time.timeScale;
		Time.timeScale = 0f;
		yield return null;
		
			while (Advertisement.isShowing) {
					yield return null;
			}
		Time.timeScale = currentTimeScale;
	}
}
