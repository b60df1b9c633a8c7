/*
 * Drives the menu scene end to end through Game: each test feeds newline-separated text commands
 * (click object method, wait seconds, key, touch x y phase, show) and checks the text that comes
 * back. Game.play runs a script on a fresh game, while new Game () with pref or set seeds a stored
 * preference or a value on a named type first. run can be called again on the same game to carry
 * on from where it stopped. Where a script shows more than once, the output is split on "scene
 * Menu", so index 1 holds the first dump and index 0 whatever came before it.
 */
using System;
using System.Globalization;
using Xunit;

/// <summary>The menu's jobs, each run from the example's start with typed commands.</summary>
public class MenuTests {
	/// <summary>
	/// Presses play on the main menu and waits 3 seconds, so the following clicks reach the store.
	/// </summary>
	const string store = "click Main_Menu play\nwait 3\n";
	/// <summary>
	/// Extends the store script by opening the level select dialogue from the store.
	/// </summary>
	const string levels = store + "click Store_Manager select_level_dialogue\n";

	[Fact]
	public void first_run_stores_the_defaults_and_shows_them () {
		// With no prefs seeded, the first show must already hold the written defaults.
		string output = Game.play ("show");
		Assert.Contains ("pref p_Cash = 50000", output);
		Assert.Contains ("pref health_Index = 30000", output);
		Assert.Contains ("pref level_Unlocked = 1", output);
		Assert.Contains ("pref AdStatus = true", output);
		Assert.Contains ("menu_cash: \"50000 \"", output);
		Assert.Contains ("menu_life_cash: \"30000 \"", output);
		// Names are matched with their two-space indent and newline, so "soundOn" cannot match
		// inside a longer object name.
		Assert.Contains ("  soundOn\n", output);
		Assert.Contains ("  musicOn\n", output);
		Assert.Contains ("sound: bg_music", output);
		Assert.DoesNotContain ("ad_life_dialogue", output);
	}

	[Fact]
	public void life_cash_under_ten_thousand_opens_the_life_dialogue () {
		// 9999 sits one under the 10000 threshold the test name states, so the dialogue must open
		// at start.
		string output = new Game ().pref ("health_Index", 9999).run ("show");
		Assert.Contains ("  ad_life_dialogue\n", output);
		Assert.Contains ("menu_life_cash: \"9999 \"", output);
	}

	[Fact]
	public void settings_save_sound_and_music_off_and_silence_the_buttons () {
		string output = Game.play ("click Main_Menu setting\nclick Main_Menu MenuSound_click false\nclick Main_Menu MenuMusic_click false\n"
			+ "show\nclick Main_Menu backToMenu\nwait 1.5\nshow\n");
		Assert.Contains ("pref soundEffects = 0", output);
		Assert.Contains ("pref background = 0", output);
		Assert.Contains ("  soundOff\n", output);
		Assert.Contains ("  musicOff\n", output);
		// Cuts the output at the first dump's saved prefs, so the button sound check covers only
		// clicks made after the settings were stored.
		string after = output.Substring (output.IndexOf ("pref soundEffects"));
		Assert.DoesNotContain ("sound: button_sound", after);
		// Looks only at the dump after backToMenu and the 1.5 second wait, where the menu object
		// must be active again.
		Assert.Contains ("  menu\n", after.Substring (after.IndexOf ("scene Menu")));
	}

	[Fact]
	public void saved_sound_settings_show_on_the_next_start () {
		// Both prefs are 0, so the buttons start off and clicking more must play no sound at all.
		string output = new Game ().pref ("soundEffects", 0).pref ("background", 0).run ("click Main_Menu more\nshow");
		Assert.Contains ("  soundOff\n", output);
		Assert.Contains ("  musicOff\n", output);
		Assert.DoesNotContain ("sound:", output);
	}

	[Fact]
	public void sound_and_music_buttons_flip () {
		string output = Game.play ("click Main_Menu sound\nclick Main_Menu music\nshow");
		Assert.Contains ("  soundOff\n", output);
		Assert.Contains ("  musicOff\n", output);
		Assert.DoesNotContain ("soundOn", output);
	}

	[Fact]
	public void escape_opens_the_quit_dialogue_no_returns_and_yes_quits () {
		string output = Game.play ("key Escape\nwait 2.5\nshow\nclick Main_Menu noButton\nwait 1.5\nshow\nkey Escape\nwait 2.5\nclick Main_Menu yesButton\nshow\n");
		// shows [1] is taken after the first escape, and shows [2] after noButton.
		string[] shows = output.Split ("scene Menu");
		Assert.Contains ("  quitDialogue\n", shows [1]);
		Assert.DoesNotContain ("  menu\n", shows [1]);
		Assert.Contains ("  menu\n", shows [2]);
		Assert.DoesNotContain ("quitDialogue", shows [2]);
		// The show after yesButton adds nothing, so quit must be the last line of the output.
		Assert.EndsWith ("quit\n", output);
	}

	[Fact]
	public void store_shows_each_planes_price_and_stats () {
		// Three dumps follow: one after Next_player, one for plane4, and one for plane0, which
		// starts out owned.
		string output = Game.play (store + "click Store_Manager Next_player\nshow\nclick Store_Manager plane4_click\nshow\nclick Store_Manager plane0_click\nshow\n");
		string[] shows = output.Split ("scene Menu");
		Assert.Contains ("plane_Price: \"20000 \"", shows [1]);
		Assert.Contains ("stat_percent0: \"60 %\"", shows [1]);
		Assert.Contains ("  price_container\n", shows [1]);
		Assert.Contains ("plane_Price: \"80000 \"", shows [2]);
		Assert.Contains ("stat_percent3: \"70 %\"", shows [2]);
		Assert.Contains ("  store_plane4\n", shows [2]);
		Assert.Contains ("  owned\n", shows [3]);
		Assert.Contains ("  select_to_level\n", shows [3]);
		// An owned plane shows the owned and select objects instead of a price.
		Assert.DoesNotContain ("price_container", shows [3]);
	}

	[Fact]
	public void buying_a_plane_takes_its_price_and_owns_it () {
		string output = Game.play (store + "click Store_Manager plane1_click\nclick Store_Manager buy_plane\nwait 0.1\nshow\n");
		// The default 50000 minus the 20000 taken leaves 30000, which is also the store cash
		// label.
		Assert.Contains ("pref p_Cash = 30000", output);
		Assert.Contains ("pref plane_1 = 1", output);
		Assert.Contains ("store_cash: \"30000 \"", output);
		Assert.Contains ("  owned\n", output);
		Assert.DoesNotContain ("plane_Price", output);
	}

	[Theory]
	[InlineData ("plane3_click", "Not Enough Cash !")]
	[InlineData ("plane5_click", "Coming Soon...!")]
	public void a_plane_that_cannot_be_bought_says_why (string plane, string alert) {
		string output = Game.play (store + "click Store_Manager " + plane + "\nclick Store_Manager buy_plane\nshow\nwait 1\nshow\n");
		string[] shows = output.Split ("scene Menu");
		Assert.Contains ("  alert_cash\n", shows [1]);
		Assert.Contains ("cash_not_enough: \"" + alert + "\"", shows [1]);
		// After 1 second the alert and its text are gone.
		Assert.DoesNotContain ("alert_cash", shows [2]);
		Assert.DoesNotContain ("cash_not_enough", shows [2]);
		Assert.Contains ("pref p_Cash = 50000", output);
		// A refused buy writes no plane ownership pref and leaves cash at its default.
		Assert.DoesNotContain ("pref plane_", output);
	}

	[Fact]
	public void back_from_the_store_falls_back_to_plane_0_when_the_shown_one_is_not_owned () {
		Game game = new Game ();
		// Plane1 is bought, but plane2, which is not owned, is the one shown when leaving the
		// store.
		game.run (store + "click Store_Manager plane1_click\nclick Store_Manager buy_plane\nclick Store_Manager plane2_click\nclick Main_Menu storeToMenu\nwait 1.5\n");
		Assert.True (game.find ("store_plane0").activeSelf);
		Assert.False (game.find ("store_plane2").activeSelf);
		game = new Game ();
		// When the shown plane is owned, it stays selected on return to the menu.
		string output = game.run (store + "click Store_Manager plane1_click\nclick Store_Manager buy_plane\nclick Main_Menu storeToMenu\nwait 1.5\nshow\n");
		Assert.True (game.find ("store_plane1").activeSelf);
		Assert.False (game.find ("store_plane0").activeSelf);
		Assert.Contains ("  menu\n", output);
	}

	[Fact]
	public void level_select_shows_number_price_and_typed_mission () {
		// Waits 4 seconds after opening the dialogue before dumping level 1's details.
		string output = Game.play (levels + "wait 4\nshow\n");
		Assert.Contains ("level_Number_Text: \"1\"", output);
		Assert.Contains ("missions_Text: \"Level Price : 10000\"", output);
		Assert.Contains ("mission0: \"Take off and land back on the runway.\"", output);
		Assert.Contains ("  start\n", output);
		Assert.DoesNotContain ("start_disable", output);
	}

	[Fact]
	public void a_locked_level_disables_start_and_offers_the_video_for_the_next_one_only () {
		// Level3 is two past the default unlocked level 1; level2 is the next one, so only it
		// offers the video.
		string output = Game.play (levels + "click Main_Menu level3_Button\nshow\nclick Main_Menu level2_Button\nwait 0.5\nshow\n");
		string[] shows = output.Split ("scene Menu");
		Assert.Contains ("  start_disable\n", shows [1]);
		Assert.DoesNotContain ("  start\n", shows [1]);
		Assert.DoesNotContain ("video_panel", shows [1]);
		Assert.Contains ("level_Number_Text: \"2\"", shows [2]);
		Assert.Contains ("  video_panel\n", shows [2]);
		// Only the first letter of level 2's mission text is checked.
		Assert.Contains ("mission1: \"F", shows [2]);
	}

	[Fact]
	public void starting_a_level_loads_it_through_the_slider () {
		// The first show catches the loading slider; after 4 seconds Level1 has been requested and
		// its scene is the one dumped.
		string output = Game.play (levels + "click Main_Menu load_level\nshow\nwait 4\nshow\n");
		Assert.Contains ("  loading\n", output.Split ("scene Menu") [1]);
		Assert.Contains ("scene: Level1", output);
		Assert.Contains ("scene Level1", output);
	}

	[Fact]
	public void starting_a_level_with_too_little_life_cash_opens_the_life_dialogue () {
		// 9000 opens the life dialogue at start, so it is closed first; load_level must then
		// reopen it instead of loading.
		string output = new Game ().pref ("health_Index", 9000).run (levels + "click Store_Manager close_ad_life_dialogue\nclick Main_Menu load_level\nwait 4\nshow\n");
		Assert.DoesNotContain ("scene: Level1", output);
		Assert.Contains ("  ad_life_dialogue\n", output);
		Assert.DoesNotContain ("  loading\n", output);
	}

	[Fact]
	public void a_watched_video_unlocks_the_next_level () {
		string output = Game.play (levels + "click Main_Menu level2_Button\nclick Main_Menu watch_video\nshow\n");
		// The default ad result is Finished, which raises level_Unlocked from 1 to 2 and enables
		// start.
		Assert.Contains ("video: Finished", output);
		Assert.Contains ("pref level_Unlocked = 2", output);
		Assert.Contains ("  start\n", output);
		Assert.DoesNotContain ("video_panel", output);
	}

	[Fact]
	public void a_skipped_video_unlocks_nothing_and_gives_no_other_reward () {
		// A Skipped result must leave both level_Unlocked and life cash at their defaults.
		string output = new Game ().set ("UnityEngine.Advertisements.Advertisement", "result", "Skipped")
			.run (levels + "click Main_Menu level2_Button\nclick Main_Menu watch_video\nclick Main_Menu close_videoPanel\nshow\n");
		Assert.Contains ("video: Skipped", output);
		Assert.Contains ("pref level_Unlocked = 1", output);
		Assert.Contains ("pref health_Index = 30000", output);
		Assert.Contains ("  start_disable\n", output);
		Assert.DoesNotContain ("video_panel", output);
	}

	[Fact]
	public void a_coin_reward_left_by_a_skipped_video_wins_over_the_level_unlock () {
		Game game = new Game ().set ("UnityEngine.Advertisements.Advertisement", "result", "Skipped");
		// A skipped coins video is followed by selecting level 2 on the same game.
		game.run (levels + "click Store_Manager buy_Coins_From_View_add\nclick Main_Menu level2_Button\n");
		// A later finished video pays the 10000 coins (50000 to 60000) rather than unlocking level
		// 2.
		string output = game.set ("UnityEngine.Advertisements.Advertisement", "result", "Finished").run ("click Main_Menu watch_video\nshow\n");
		Assert.Contains ("pref p_Cash = 60000", output);
		Assert.Contains ("pref level_Unlocked = 1", output);
	}

	[Fact]
	public void unlocking_by_video_stops_at_level_6 () {
		// Starting at 6, a finished video must leave level_Unlocked at 6.
		string output = new Game ().pref ("level_Unlocked", 6).run (levels + "click Main_Menu watch_video\nshow\n");
		Assert.Contains ("pref level_Unlocked = 6", output);
	}

	[Fact]
	public void a_coins_video_adds_10000_cash () {
		string output = Game.play (store + "click Store_Manager buy_Coins_From_View_add\nwait 0.1\nshow\n");
		Assert.Contains ("pref p_Cash = 60000", output);
		Assert.Contains ("store_cash: \"60000 \"", output);
		// The coins reward must not touch life cash.
		Assert.Contains ("pref health_Index = 30000", output);
	}

	[Fact]
	public void a_life_video_adds_10000_life_cash () {
		// The life video works straight from the menu, with no store navigation.
		string output = Game.play ("click Store_Manager buy_life_From_View_add\nshow\n");
		Assert.Contains ("pref health_Index = 40000", output);
		Assert.Contains ("menu_life_cash: \"40000 \"", output);
		Assert.DoesNotContain ("Video Loading", output);
		Assert.Contains ("pref p_Cash = 50000", output);
	}

	[Fact]
	public void in_app_dialogues_open_and_close_and_billing_refuses () {
		string output = Game.play ("click Store_Manager inapp_cash\nshow\nclick Store_Manager buy_CoinBundle3\nclick Store_Manager close_inapp_dialogue\n"
			+ "click Store_Manager Show_ad_life_dialogue\nclick Store_Manager buy_life_bundle2_inapp\nshow\nclick Store_Manager close_Purchase_life_dialogue\nshow\n");
		string[] shows = output.Split ("scene Menu");
		Assert.Contains ("  inapp_cash_dialogue\n", shows [1]);
		// AdStatus defaults to true, which shows the button0 variant of the bundle button.
		Assert.Contains ("  coin_bundle2_button0\n", shows [1]);
		Assert.DoesNotContain ("coin_bundle2_button1", shows [1]);
		// Without a billing setting, both purchases are refused and cash and life cash keep their
		// defaults.
		Assert.Contains ("purchase refused: coin_bundle3", output);
		Assert.Contains ("purchase refused: life_bundle2", output);
		Assert.Contains ("  ad_life_dialogue\n", shows [2]);
		Assert.DoesNotContain ("inapp_cash_dialogue", shows [2]);
		Assert.DoesNotContain ("ad_life_dialogue", shows [3]);
		Assert.Contains ("pref p_Cash = 50000", output);
		Assert.Contains ("pref health_Index = 30000", output);
	}

	[Fact]
	public void ads_off_shows_the_other_bundle_buttons () {
		string output = new Game ().pref ("AdStatus", "false").run ("click Store_Manager inapp_cash\nshow\n");
		Assert.Contains ("  coin_bundle2_button1\n", output);
		Assert.DoesNotContain ("coin_bundle2_button0", output);
	}

	[Fact]
	public void paid_purchases_grant_their_bundles () {
		// With paid set, CoinBundle2 adds 80000 (50000 to 130000) and life bundle1 adds 40000
		// (30000 to 70000), and each dialogue closes.
		string output = new Game ().set ("Billing", "paid", true).run ("click Store_Manager inapp_cash\nclick Store_Manager buy_CoinBundle2\n"
			+ "click Store_Manager Show_ad_life_dialogue\nclick Store_Manager buy_life_bundle1_inapp\nshow\n");
		Assert.Contains ("pref p_Cash = 130000", output);
		Assert.Contains ("pref health_Index = 70000", output);
		Assert.DoesNotContain ("inapp_cash_dialogue", output);
		Assert.DoesNotContain ("ad_life_dialogue", output);
	}

	[Theory]
	[InlineData (5, 30000)]
	[InlineData (13, 50000)]
	[InlineData (120, 60000)]
	public void life_cash_grows_10000_per_6_minutes_at_most_3_times (int minutes, int life_cash) {
		// lastTime is written in the invariant culture so the stored text does not depend on the
		// machine's locale. At 5 minutes no 6-minute step has passed, giving 30000; 13 minutes
		// gives two steps, 50000; 120 minutes would give 20 steps, but at most 3 count, giving
		// 60000.
		string output = new Game ().pref ("lastTime", DateTime.Now.AddMinutes (-minutes).ToString (CultureInfo.InvariantCulture)).run ("show\n");
		Assert.Contains ("pref health_Index = " + life_cash, output);
		Assert.Contains ("menu_life_cash: \"" + life_cash + " \"", output);
	}

	[Fact]
	public void share_and_links_hand_on_their_addresses () {
		// Each button must pass its text on as a share or open line.
		string output = Game.play ("click Main_Menu share\nclick Main_Menu more\nclick Main_Menu link_modrenGalaxy\nclick Main_Menu link_VrXracer\n");
		Assert.Contains ("share: City Airplane Flying simulator https://play.google.com/store/apps/details?id=com.city.airplane.flight.simulator", output);
		Assert.Contains ("open: https://play.google.com/store/apps/developer?id=Example+Publisher", output);
		Assert.Contains ("open: https://play.google.com/store/apps/details?id=com.modren.galaxy.combat.game", output);
		Assert.Contains ("open: https://play.google.com/store/apps/details?id=com.vr.x.racer.challange", output);
	}

	[Fact]
	public void menu_camera_turns_by_swipe_drifts_and_orbits () {
		Game game = new Game ();
		// A 200 pixel drag to the left, then half a second for the animation and drift.
		game.run ("touch 600 400 Began\ntouch 400 400 Moved\ntouch 400 400 Ended\nwait 0.5\n");
		Assert.True (game.component ("menu_camera", "Animation").IsPlaying ("camera_rot_left"));
		// Both cameras must have moved off the given coordinates.
		Assert.NotEqual (290f, (float)game.find ("menu_camera").transform.position.x);
		Assert.NotEqual (-10f, (float)game.find ("orbit_camera").transform.position.z);
		Game down = new Game ();
		// A 400 pixel drag down on the screen must play the downward turn.
		down.run ("touch 400 600 Began\ntouch 400 200 Moved\ntouch 400 200 Ended\nwait 0.5\n");
		Assert.True (down.component ("menu_camera", "Animation").IsPlaying ("camera_rot_down"));
	}
}
