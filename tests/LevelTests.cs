using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The levels' jobs, each run from the example's start with typed commands.</summary>
public class LevelTests {
	/// <summary>
	/// Goes from the menu through the store's level dialogue into Level1 and waits 4 s; the tests
	/// treat what follows as play with the default plane0.
	/// </summary>
	const string level1 = "click Main_Menu play\nwait 3\nclick Store_Manager select_level_dialogue\nclick Main_Menu load_level\nwait 4\n";
	/// <summary>
	/// Full throttle for 1.5 s, then a touch at x 1100 dragged from y 150 up to 250, held 0.3 s and
	/// released, then 1 s more; the tests treat the plane as airborne after this.
	/// </summary>
	const string take_off = "slide throttle 1\nwait 1.5\ntouch 1100 150 Began\ntouch 1100 250 Moved\nwait 0.3\ntouch 1100 250 Ended\nwait 1\n";
	/// <summary>
	/// The reverse drag, from y 150 down to 50 for 0.6 s, then throttle 0.3 and 5 s to settle;
	/// after take_off the completion tests expect this to end the level.
	/// </summary>
	const string land = "touch 1100 150 Began\ntouch 1100 50 Moved\nwait 0.6\ntouch 1100 50 Ended\nslide throttle 0.3\nwait 5\n";
	/// <summary>
	/// 52 s of flight after take-off, which the fuel video and empty fuel tests expect to bring up
	/// alert_fuel.
	/// </summary>
	const string fuel_alert = level1 + take_off + "wait 52\n";

	/// <summary>
	/// Multiline makes ^ and $ match at every line, so only whole lines equal to line are counted
	/// and a longer line containing it is not; Escape keeps characters such as ':' and '.' literal.
	/// </summary>
	static int count (string output, string line) { return Regex.Matches (output, "^" + Regex.Escape (line) + "$", RegexOptions.Multiline).Count; }

	/// <summary>
	/// The search is for "scene " with a space, so load lines such as "scene: Level1" are skipped
	/// and the last dump is returned; with no dump, LastIndexOf gives -1 and Substring throws,
	/// failing the test.
	/// </summary>
	static string last_show (string output) { return output.Substring (output.LastIndexOf ("scene ")); }

	[Fact]
	public void a_level_flies_the_plane_chosen_in_the_store_and_takes_its_price () {
		Game game = new Game ();
		string output = game.run ("click Main_Menu play\nwait 3\nclick Store_Manager plane1_click\nclick Store_Manager buy_plane\n"
			+ "click Store_Manager select_level_dialogue\nclick Main_Menu load_level\nwait 4\nshow\n");
		string show = last_show (output);
		Assert.Contains ("scene Level1", show);
		Assert.Contains ("  plane1\n", show);
		Assert.DoesNotContain ("  plane0\n", show);
		Assert.Contains ("  indicator1\n", show);
		Assert.True (game.component ("plane1", "HeliController").enabled);
		// 20000 is the 30000 a new player has (as a_level_played_before_is_free shows) less
		// Level1's price of 10000.
		Assert.Contains ("life_Health: \"CASH: 20000\"", show);
		Assert.Contains ("current_level_text: \"2\"", show);
		Assert.Contains ("pref level_played = 1", show);
		Assert.Contains ("  gamePlay\n", show);
	}

	[Theory]
	[InlineData ("level1", 0.5f)]
	[InlineData ("level3", 15.5f)]
	[InlineData ("level4", 8.5f)]
	public void the_controls_show_after_the_levels_intro (string level, float seconds) {
		// For level1 the first show comes at 1.4 s and must lack gamePlay, the second at 1.6 s
		// must have it; splitting on "scene Level" takes the text from the first dump to the
		// second, since load lines read "scene: Level1".
		string output = Game.play ("click Main_Menu " + level + "\nwait " + (seconds + 0.9f) + "\nshow\nwait 0.2\nshow\n");
		Assert.DoesNotContain ("gamePlay", output.Split ("scene Level") [1]);
		Assert.Contains ("  gamePlay\n", last_show (output));
		Assert.Contains ("  joyStick\n", last_show (output));
		Assert.Equal (level == "level1", last_show (output).Contains ("  hand\n"));
	}

	[Fact]
	public void a_level_played_before_is_free () {
		// level_played seeded to 1 marks Level1 as played, so no price is taken and the cash stays
		// at 30000.
		string output = new Game ().pref ("level_played", 1).run (level1 + "show\n");
		Assert.Contains ("life_Health: \"CASH: 30000\"", last_show (output));
		Assert.Contains ("pref level_played = 1", output);
	}

	[Fact]
	public void too_little_life_cash_in_a_level_shows_the_alert () {
		// 5000 is below Level1's 10000, so the Alert takes the place of the controls and both
		// prefs stay as seeded.
		string output = new Game ().pref ("health_Index", 5000).run ("click Main_Menu level1\nwait 4\nshow\n");
		string show = last_show (output);
		Assert.Contains ("  Alert\n", show);
		Assert.DoesNotContain ("gamePlay", show);
		Assert.DoesNotContain ("joyStick", show);
		Assert.Contains ("pref level_played = 0", show);
		Assert.Contains ("pref health_Index = 5000", show);
	}

	[Theory]
	[InlineData (2, 0, 10000)]
	[InlineData (6, 4, 40000)]
	[InlineData (7, 5, 50000)]
	public void each_level_charges_its_price_on_its_first_play (int index, int played, int price) {
		// index is one above the number on the button: for the first row the script clicks level1
		// with level_played 0 and expects cash 100000 - 10000 = 90000 and level_played 1.
		string output = new Game ().pref ("level_played", played).pref ("health_Index", 100000)
			.run ("click Main_Menu level" + (index - 1) + "\nwait 4\nshow\n");
		Assert.Contains ("life_Health: \"CASH: " + (100000 - price) + "\"", last_show (output));
		Assert.Contains ("pref level_played = " + (played + 1), output);
	}

	[Fact]
	public void throttle_and_stick_fly_the_plane_and_the_camera_follows () {
		Game game = new Game ();
		string output = game.run (level1 + take_off + "show\n");
		// Values from the other load context are reached through dynamic and cast to float where
		// they are compared.
		dynamic plane = game.find ("plane0").transform.position;
		Assert.True (plane.z > 50 && plane.y > 5);
		Assert.Contains ("speed_text: \"1440.000\"", last_show (output));
		Assert.Contains ("pref Demo = 1", output);
		Assert.DoesNotContain ("  hand\n", last_show (output));
		dynamic camera = game.find ("main_Camera").transform.position;
		// The camera must stay within 15 units of the plane along z.
		Assert.True (Math.Abs ((float)(camera.z - plane.z)) < 15);
		Assert.NotEqual (0f, (float)game.find ("indicator0").transform.eulerAngles.z);
	}

	[Fact]
	public void gear_and_camera_buttons_reach_the_plane () {
		Game game = new Game ();
		// One click of landing_DownGear must leave gear_down false, and switch_camera must leave
		// only the cockpit camera active.
		game.run (level1 + "click plane_activator landing_DownGear\nclick plane_activator switch_camera\n");
		Assert.False ((bool)game.component ("plane0", "HeliController").gear_down);
		Assert.True (game.find ("cockpit_camera").activeSelf);
		Assert.False (game.find ("main_Camera").activeSelf);
	}

	[Fact]
	public void pause_stops_time_and_resume_goes_on_by_button_and_by_escape () {
		Game game = new Game ();
		string output = game.run (level1 + take_off + "click Game_Manager onPauseClick\nwait 0.5\nshow\n");
		Assert.Contains ("  pauseDialogue\n", last_show (output));
		Assert.DoesNotContain ("gamePlay", last_show (output));
		float z = game.find ("plane0").transform.position.z;
		game.run ("wait 2\n");
		// Exact equality: while paused the plane must not move at all during the 2 s.
		Assert.Equal (z, (float)game.find ("plane0").transform.position.z);
		output = game.run ("click Game_Manager onResumeClick\nwait 1\nshow\n");
		Assert.DoesNotContain ("pauseDialogue", last_show (output));
		// More than 20 units in 1 s shows that the flight goes on after resume.
		Assert.True (game.find ("plane0").transform.position.z > z + 20);
		// Escape toggles: the first press pauses and the second resumes.
		output = game.run ("key Escape\nwait 1\nshow\n");
		Assert.Contains ("  pauseDialogue\n", last_show (output));
		z = game.find ("plane0").transform.position.z;
		output = game.run ("key Escape\nwait 1\nshow\n");
		Assert.DoesNotContain ("pauseDialogue", last_show (output));
		Assert.True (game.find ("plane0").transform.position.z > z + 20);
	}

	[Fact]
	public void fuel_burns_after_take_off_and_its_alert_shows_near_empty () {
		// Three dumps: after 12 s at full throttle on the ground, 11 s after take-off, and 40 s
		// later.
		string output = Game.play (level1 + "slide throttle 1\nwait 12\nshow\n" + take_off + "wait 11\nshow\nwait 40\nshow\n");
		string[] shows = output.Split ("\nscene ");
		// shows [0] is the text before the first dump, so [1] to [3] are the dumps in order; all
		// 11 fuel markers must still be there before take-off.
		Assert.Equal (11, Regex.Matches (shows [1], "  fuel[0-9]+\n").Count);
		Assert.Single (Regex.Matches (shows [2], "  fuel[0-9]+\n"));
		Assert.DoesNotContain ("fuel10", shows [2]);
		Assert.Contains ("  alert_fuel\n", shows [3]);
		Assert.Contains ("  fuel2\n", shows [3]);
	}

	[Fact]
	public void the_fuel_video_refills_half_the_tank () {
		string output = Game.play (fuel_alert + "click Game_Manager Bonus_fuel\nwait 6\nshow\n");
		Assert.Contains ("video: Finished", output);
		Assert.Contains ("bonus_fuel_granted5", output);
		string show = last_show (output);
		Assert.DoesNotContain ("alert_fuel", show);
		Assert.Contains ("  fuel4\n", show);
		// set parses "Skipped" into the enum of Advertisement.result, so this video ends
		// unfinished; Escape then closes the dialogue, and the alert must be gone with
		// loading_video_text empty.
		output = new Game ().set ("UnityEngine.Advertisements.Advertisement", "result", "Skipped")
			.run (fuel_alert + "click Game_Manager Bonus_fuel\nwait 0.5\nkey Escape\nwait 0.1\nshow\n");
		show = last_show (output);
		Assert.DoesNotContain ("alert_fuel", show);
		Assert.Contains ("loading_video_text: \"\"", show);
	}

	[Fact]
	public void empty_fuel_stops_the_engine_and_the_crash_fails_with_the_fuel_text () {
		Game game = new Game ();
		// After the refill is declined, the plane must lose more than 5 units of height in the
		// following second.
		game.run (fuel_alert + "click Game_Manager close_fuel_bonus\nwait 25\n");
		float y = game.find ("plane0").transform.position.y;
		string output = game.run ("wait 1\n");
		Assert.True ((float)game.find ("plane0").transform.position.y < y - 5);
		// A crash after running dry must give fuel_end_text rather than Wrong_Landing.
		output = game.run ("hit plane0 Environment\nwait 1\nshow\n");
		string show = last_show (output);
		Assert.Contains ("  failedDialogue\n", show);
		Assert.Contains ("  fuel_end_text\n", show);
		Assert.DoesNotContain ("Wrong_Landing", show);
	}

	[Fact]
	public void landing_after_take_off_completes_the_level_with_its_rewards () {
		// Expects health_Index 20000, the 30000 start less Level1's 10000, level_Unlocked 2 and
		// complete_sound exactly once.
		string output = Game.play (level1 + take_off + land + "show\n");
		string show = last_show (output);
		Assert.Contains ("  completeDialogue\n", show);
		Assert.Contains ("  star0\n", show);
		Assert.DoesNotContain ("star1", show);
		Assert.Contains ("cashEarned: \"2000\"", show);
		Assert.Contains ("lifeCash: \"0\"", show);
		Assert.Contains ("pref p_Cash = 52000", show);
		Assert.Contains ("pref health_Index = 20000", show);
		Assert.Contains ("pref level_Unlocked = 2", show);
		Assert.Equal (1, count (output, "sound: complete_sound"));
		Assert.Contains ("sound: welldone_sound", output);
	}

	[Fact]
	public void completing_a_lower_level_keeps_the_higher_unlock () {
		// level_Unlocked seeded to 4 must stay 4 after completing Level1.
		string output = new Game ().pref ("level_Unlocked", 4).run (level1 + take_off + land + "show\n");
		Assert.Contains ("  completeDialogue\n", last_show (output));
		Assert.Contains ("pref level_Unlocked = 4", output);
	}

	[Fact]
	public void no_completion_without_take_off_or_with_the_gear_up () {
		// Throttle 0.3 with no stick drag must keep all 11 fuel markers and show no completion;
		// the second run lands with the gear toggled and must not complete either.
		string output = Game.play (level1 + "slide throttle 0.3\nwait 10\nshow\n");
		Assert.DoesNotContain ("completeDialogue", last_show (output));
		Assert.Equal (11, Regex.Matches (last_show (output), "  fuel[0-9]+\n").Count);
		output = Game.play (level1 + take_off + "click plane_activator landing_DownGear\n" + land + "show\n");
		Assert.DoesNotContain ("completeDialogue", last_show (output));
	}

	[Theory]
	[InlineData ("Environment", "crash_sound", "explosionPrefab(Clone)")]
	[InlineData ("Water", "failed_sound", "waterImpact(Clone)")]
	public void a_crash_fails_the_level_once_with_the_wrong_landing_text (string tag, string sound, string effect) {
		// Two hits a second apart: each sound counted exactly once shows the second hit fails
		// nothing again, and for the Water row the crash's own sound is failed_sound, still
		// counted once.
		string output = Game.play (level1 + take_off + "hit plane0 " + tag + "\nwait 1\nhit plane0 Environment\nwait 1\nshow\n");
		string show = last_show (output);
		Assert.Contains ("  failedDialogue\n", show);
		Assert.Contains ("  Wrong_Landing\n", show);
		Assert.DoesNotContain ("fuel_end_text", show);
		Assert.Contains ("  " + effect + "\n", show);
		Assert.Equal (1, count (output, "sound: " + sound));
		Assert.Equal (1, count (output, "sound: failed_sound"));
	}

	[Fact]
	public void the_time_running_out_fails_a_time_based_level () {
		// Level5 is timed: at 5 s time_text starts with "Time : 5", and 60 s later the level has
		// failed with time_end_text.
		string output = Game.play ("click Main_Menu level5\nwait 5\nshow\nwait 60\nshow\n");
		string[] shows = output.Split ("\nscene ");
		Assert.Contains ("time_text: \"Time : 5", shows [1]);
		string show = last_show (output);
		Assert.Contains ("  failedDialogue\n", show);
		Assert.Contains ("  time_end_text\n", show);
		Assert.DoesNotContain ("Wrong_Landing", show);
	}

	[Fact]
	public void after_a_level_the_buttons_load_the_menu_the_store_or_the_same_level () {
		string done = level1 + take_off + land;
		Assert.Contains ("  menu\n", last_show (Game.play (done + "click Game_Manager onMenuClick\nwait 2\nshow\n")));
		// onNextClick also lands on the menu here.
		Assert.Contains ("  menu\n", last_show (Game.play (done + "click Game_Manager onNextClick\nwait 2\nshow\n")));
		string output = Game.play (done + "click Game_Manager Continue\nwait 2\nshow\n");
		Assert.Contains ("  store\n", last_show (output));
		Assert.DoesNotContain ("  menu\n", last_show (output));
		// Restarting after an early crash loads Level1 again, so its load line appears twice.
		output = Game.play (level1 + "hit plane0 Environment\nclick Game_Manager onRestartClick\nwait 2\nshow\n");
		Assert.Equal (2, count (output, "scene: Level1"));
		Assert.Contains ("  gamePlay\n", last_show (output));
	}

	[Fact]
	public void the_life_cash_video_grants_the_level_price_and_reloads () {
		// 5000 is short of 10000; the video grants the price and Level1 loads again, so 5000 +
		// 10000 - 10000 leaves 5000 shown and level_played 1.
		string output = new Game ().pref ("health_Index", 5000).run ("click Main_Menu level1\nwait 4\nclick Game_Manager Bonus_health\nwait 4\nshow\n");
		Assert.Equal (2, count (output, "scene: Level1"));
		string show = last_show (output);
		Assert.DoesNotContain ("Alert", show);
		Assert.Contains ("life_Health: \"CASH: 5000\"", show);
		Assert.Contains ("pref level_played = 1", show);
	}

	[Fact]
	public void buying_life_cash_in_a_level_is_refused_unless_paid () {
		// Without Billing.paid the purchase of health_bundle1 is refused and the Alert stays; with
		// it the level starts showing 35000.
		string commands = "click Main_Menu level1\nwait 4\nclick Game_Manager Buy_player_Health\nwait 4\nshow\n";
		string output = new Game ().pref ("health_Index", 5000).run (commands);
		Assert.Contains ("purchase refused: health_bundle1", output);
		Assert.Contains ("  Alert\n", last_show (output));
		output = new Game ().pref ("health_Index", 5000).set ("Billing", "paid", true).run (commands);
		Assert.Contains ("life_Health: \"CASH: 35000\"", last_show (output));
	}

	[Fact]
	public void passing_the_checkpoint_plays_its_sound_once () {
		// The checkpoint sound must come exactly once in 10 s of flight after take_off, and never
		// without take-off.
		Assert.Equal (1, count (Game.play (level1 + take_off + "wait 10\n"), "sound: pass_through_sound"));
		Assert.Equal (0, count (Game.play (level1 + "wait 10\n"), "sound: pass_through_sound"));
	}

	[Fact]
	public void the_seagull_flies_at_the_plane_and_its_hit_shows_the_smoke () {
		Game game = new Game ();
		game.run (level1);
		float z = game.find ("segull").transform.position.z;
		game.run ("wait 1\n");
		// The seagull must come more than 4 units closer along z in 1 s.
		Assert.True ((float)game.find ("segull").transform.position.z < z - 4);
		string output = game.run ("enter segull_ring segull\nwait 1\nshow\n");
		Assert.Contains ("  segull_smoke\n", last_show (output));
		// find gives null for both because destroyed objects leave Engine.scene.
		Assert.Null (game.find ("segull"));
		Assert.Null (game.find ("segull_ring"));
		Assert.True (game.component ("main_Camera", "SmoothFollowCSharp").enabled);
	}

	[Fact]
	public void thunder_switches_cameras_shows_fire_and_plays () {
		Game game = new Game ();
		string output = game.run (level1 + "enter thunder_zone Planecol\nwait 2.5\n");
		Assert.True (game.find ("cam1").activeSelf);
		Assert.False (game.find ("plane_col_2").activeSelf);
		// fire shows fire and plane_col_3 in the first dump, both gone 2.5 s later with cam1 off;
		// thunder_sound must appear twice in this second run's output alone.
		output = game.run ("enter thunder_zone fire\nshow\nwait 2.5\nshow\n");
		Assert.Contains ("  fire\n", output);
		Assert.Contains ("  plane_col_3\n", output.Split ("\nscene ") [1]);
		Assert.DoesNotContain ("plane_col_3", last_show (output));
		Assert.False (game.find ("cam1").activeSelf);
		Assert.Equal (2, count (output, "sound: thunder_sound"));
	}

	[Fact]
	public void the_intro_switches_cameras_and_speeds_at_3_and_7_seconds () {
		Game game = new Game ();
		// Waits end at 1.2, 4.2 and 8.2 s, bracketing the switches at 3 and 7 s; the speeds are
		// compared as exact floats.
		game.run ("click Main_Menu level1\nwait 1.2\n");
		Assert.False (game.find ("intro_cam2").activeSelf);
		game.run ("wait 3\n");
		Assert.True (game.find ("intro_cam2").activeSelf);
		Assert.Equal (8f, (float)game.component ("intro_plane", "iMove").speed);
		game.run ("wait 4\n");
		Assert.True (game.find ("intro_cam1").activeSelf);
		Assert.False (game.find ("intro_cam2").activeSelf);
		Assert.Equal (13.3f, (float)game.component ("intro_plane", "iMove").speed);
		Assert.True ((float)game.find ("intro_plane").transform.position.z > 30);
	}

	[Fact]
	public void small_parts_blink_hide_spin_orbit_and_call_ads () {
		Game game = new Game ();
		game.run ("click Main_Menu level1\nwait 2\n");
		bool shown = game.component ("hand", "SpriteRenderer").enabled;
		float z = game.find ("Camera_Start_anim").transform.position.z;
		// 0.28 s later the hand's renderer must have flipped and the start camera moved, with the
		// propeller turned.
		game.run ("wait 0.28\n");
		Assert.NotEqual (shown, (bool)game.component ("hand", "SpriteRenderer").enabled);
		Assert.NotEqual (z, (float)game.find ("Camera_Start_anim").transform.position.z);
		Assert.NotEqual (0f, (float)game.find ("propeller").transform.eulerAngles.z);
		// callUnity 0 shows no interstitial, and callUnity 1 shows none within 0.3 s but one in
		// the next 0.2 s, so the ad comes between 0.3 and 0.5 s after the click.
		string output = game.run ("click callUnityad callUnity 0\nwait 1\nclick callUnityad callUnity 1\nwait 0.3\n");
		Assert.Equal (0, count (output, "ad: interstitial shown"));
		Assert.Equal (1, count (game.run ("wait 0.2\n"), "ad: interstitial shown"));
	}

	[Fact]
	public void the_fuel_counter_hides_after_4_seconds () {
		Game game = new Game ();
		// 3.9 s and 4.1 s after closing the fuel bonus bracket the 4 s hide.
		game.run (fuel_alert + "click Game_Manager close_fuel_bonus\nwait 3.9\n");
		Assert.True (game.find ("fuel_Counter_bg").activeSelf);
		game.run ("wait 0.2\n");
		Assert.False (game.find ("fuel_Counter_bg").activeSelf);
	}

	[Fact]
	public void the_heyzap_video_grants_like_a_unity_video () {
		// Played straight from the menu; health_Index ends at 40000, the 30000 start plus 10000.
		string output = Game.play ("click VideoAd PlayHZMediationVideoAd\nshow\n");
		Assert.Contains ("video: incentivized_result_complete", output);
		Assert.Contains ("pref health_Index = 40000", output);
	}
}
