// The scenes, built in code as Unity would load them: "Menu" at index 1 and the six levels at 2 to 7.
// Inspector fields are filled with plain objects named after the field; there is no art.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every helper below goes through named, so asking twice for a name returns the same object; that
/// lets fill and later add calls reach objects made earlier under that name.
/// </summary>
public static class Scenes {
	static Dictionary<string, GameObject> named;

	/// <summary>
	/// Index 1 builds the menu; any other index builds a level named one lower, so 2 gives Level1
	/// and 7 gives Level6.
	/// </summary>
	public static string build (int index) {
		// A fresh map each build, so a name used in the last scene makes a new object here.
		named = new Dictionary<string, GameObject> ();
		if (index == 1) {
			menu ();
			return "Menu";
		}
		level (index);
		return "Level" + (index - 1);
	}

	/// <summary>The object of that name in this scene, made when it is first asked for.</summary>
	static GameObject obj (string name, bool active = true, GameObject parent = null) {
		// Active state and parent count only when the object is first made; a later call with
		// other values returns it unchanged.
		if (!named.TryGetValue (name, out GameObject go)) {
			named [name] = go = new GameObject (name);
			go.SetActive (active);
			if (parent) go.transform.parent = parent.transform;
		}
		return go;
	}

	static T add<T> (string name, bool active = true, GameObject parent = null) where T : Component {
		GameObject go = obj (name, active, parent);
		// An existing T is reused rather than stacked, so calling add<Text>("x") twice returns one
		// Text.
		return go.GetComponent<T> () ?? go.AddComponent<T> ();
	}

	static GameObject[] objs (string name, int count, bool active = true, GameObject parent = null) {
		// Names are numbered from 0: objs("star", 3) gives star0, star1 and star2.
		return Enumerable.Range (0, count).Select (i => obj (name + i, active, parent)).ToArray ();
	}

	static T[] adds<T> (string name, int count, GameObject parent = null) where T : Component {
		return Enumerable.Range (0, count).Select (i => add<T> (name + i, true, parent)).ToArray ();
	}

	/// <summary>Fills each empty GameObject or engine component field of c with the scene's object of
	/// that name.</summary>
	static T fill<T> (T c) where T : Component {
		// Only public instance fields; a field already set is left, as is any whose type lies
		// outside the two engine namespaces, and value types such as Vector3 box to non-null and
		// are skipped. GameObject[] fields pass the namespace test but match neither branch below.
		foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (f.GetValue (c) != null || f.FieldType.Namespace != "UnityEngine" && f.FieldType.Namespace != "UnityEngine.UI") continue;
			// A GameObject field gets the object named exactly as the field, active unless made
			// inactive before, e.g. Menu_Manager.quitDialogue gets the inactive quitDialogue.
			if (f.FieldType == typeof (GameObject)) f.SetValue (c, obj (f.Name));
			else if (typeof (Component).IsAssignableFrom (f.FieldType)) {
				GameObject go = obj (f.Name);
				// A component field takes the first component on that object that fits its type,
				// else a new component of the field's own type.
				f.SetValue (c, go.GetComponents<Component> ().FirstOrDefault (f.FieldType.IsInstanceOfType) ?? go.AddComponent (f.FieldType));
			}
		}
		return c;
	}

	static void animations (GameObject go, params string[] states) {
		// Each state lasts 1 at speed 1; naming a state again replaces it with a fresh one.
		Animation a = go.GetComponent<Animation> () ?? go.AddComponent<Animation> ();
		foreach (string s in states) a.add (s, 1f);
	}

	/// <summary>PlaySound, AdsManager and VideoAd: made with the menu and kept across scenes.</summary>
	static void kept () {
		GameObject sounds = obj ("PlaySound");
		PlaySound play = sounds.AddComponent<PlaySound> ();
		// Each AudioSource field gets a child object named after it, so button_sound prints as
		// "sound: button_sound" when it plays.
		foreach (FieldInfo f in typeof (PlaySound).GetFields ().Where (f => f.FieldType == typeof (AudioSource)))
			f.SetValue (play, add<AudioSource> (f.Name, true, sounds));
		// AdsManager.Awake creates and loads the interstitial, so these clients have to be set
		// before Awake runs; each slot has its own client, so one view hides without the others.
		AdsManager ads = add<AdsManager> ("AdsManager");
		ads.banner = new AdClient ();
		ads.large_native = new AdClient ();
		ads.medium_native = new AdClient ();
		ads.interstitial = new AdClient ();
		add<VideoAd> ("VideoAd");
	}

	static void menu () {
		// Levels don't call kept: these objects reach a level only if they survive the scene load.
		kept ();
		GameObject store = obj ("store", false), levels = obj ("levels", false);
		// These start inactive so fill hands fields such as quitDialogue and settingDialogue the
		// hidden dialogue instead of a new active object.
		foreach (string name in new[] { "quitDialogue", "settingDialogue", "inapp_cash_dialogue", "ad_life_dialogue", "loading", "temploading", "video_panel", "bg_Store_Sprite" })
			obj (name, false);
		Menu_Manager menu = obj ("Main_Menu").AddComponent<Menu_Manager> ();
		menu.store_obj = store;
		menu.levelsDialogue = levels;
		menu.levels_buttons = objs ("level_button", 6, true, levels);
		menu.levels_disable_buttons = objs ("level_disabled", 6, true, levels);
		menu.plane_images = objs ("plane_image", 3, true, levels);
		menu.locked_levels_other = objs ("locked_level", 3, true, levels);
		menu.locked_levels_other_temp = objs ("locked_level_temp", 3, false, levels);
		menu.mission = adds<Text> ("mission", 6, levels);
		menu.missions_Text = add<Text> ("missions_Text", true, levels);
		menu.level_Number_Text = add<Text> ("level_Number_Text", true, levels);
		menu.start = obj ("start", true, levels);
		menu.start_disable = obj ("start_disable", true, levels);
		menu.letterPause = 0.05f;
		menu.all_objective_text = new[] {
			"Take off and land back on the runway.", "Fly over the city and land.", "Land safely in an emergency.",
			"Fly through the storm and land.", "Land before the time runs out.", "Fly the long route and land." };
		// fill runs after the explicit assignments, so it fills only what is still null;
		// menu.menu, quitDialogue, settingDialogue and static_plane below are set only by it, so
		// their uses must come after.
		fill (menu);
		animations (menu.menu, "menu_anim");
		animations (store, "store_anim");
		animations (menu.quitDialogue, "quit_anim");
		animations (levels, "levels_anim");
		animations (menu.settingDialogue, "setting_anim 1");

		Store_Manager shop = obj ("Store_Manager").AddComponent<Store_Manager> ();
		shop.store_dialogue = store;
		shop.level = levels;
		// Seven store planes, only store_plane0 active; prices_Val pairs with them by index,
		// store_plane0 at 0 and store_plane6 at 100000.
		shop.players = Enumerable.Range (0, 7).Select (i => obj ("store_plane" + i, i == 0)).ToArray ();
		shop.prices_Val = new[] { 0, 20000, 30000, 60000, 80000, 50000, 100000 };
		shop.Accessories_slider = adds<Slider> ("stat_slider", 4, store).Select (s => s.gameObject).ToArray ();
		shop.Accessories_percent = adds<Text> ("stat_percent", 4, store).Select (t => t.gameObject).ToArray ();
		shop.level_Accessories_percent = adds<Text> ("level_stat_percent", 4, levels).Select (t => t.gameObject).ToArray ();
		shop.cash_Menu = new[] { add<Text> ("menu_cash"), add<Text> ("store_cash", true, store), add<Text> ("levels_cash", true, levels) };
		shop.life_cash_menu = add<Text> ("menu_life_cash");
		shop.life_cash_Store = add<Text> ("store_life_cash", true, store);
		shop.life_cash_Levels = add<Text> ("levels_life_cash", true, levels);
		// price_container is made here under store; the later obj call for the same name returns
		// this object unchanged.
		shop.plane_Price = add<Text> ("plane_Price", true, obj ("price_container", true, store));
		shop.cash_not_enough = add<Text> ("cash_not_enough", true, obj ("alert_cash")).gameObject;
		shop.cash_not_enough.GetComponent<Text> ().text = "Not Enough Cash !";
		// obj("inapp_cash_dialogue") returns the inactive dialogue made above, so the bundle
		// buttons sit under a hidden parent.
		shop.purchase_c_bundle2 = objs ("coin_bundle2_button", 2, true, obj ("inapp_cash_dialogue"));
		shop.purchase_c_bundle3 = objs ("coin_bundle3_button", 2, true, obj ("inapp_cash_dialogue"));
		foreach (string name in new[] { "owned", "price_container", "select_to_level", "next", "previous" })
			obj (name, true, store);
		fill (shop);

		slider_manager ();
		GameObject camera = obj ("menu_camera");
		// Camera at (290, 5, -20) and static plane at (290, 0, 0): the camera starts 20 units
		// behind the plane and 5 above it.
		camera.transform.position = new Vector3 (290, 5, -20);
		camera.AddComponent<Camera> ();
		animations (camera, "camera_rot_left", "camera_rot_right", "camera_rot_up", "camera_rot_down");
		camera.AddComponent<rotate_cam> ().camera_obj = camera;
		camera.AddComponent<SmoothMouseLook> ().Look_At = menu.static_plane.transform;
		menu.static_plane.transform.position = new Vector3 (290, 0, 0);
		Smooth_Look_At orbit = add<Smooth_Look_At> ("orbit_camera");
		orbit.target = menu.static_plane.transform;
		orbit.target2 = shop.players.Select (p => p.transform).ToArray ();
		orbit.OrbitDegrees = 1f;
		orbit.transform.position = new Vector3 (290, 3, -10);
	}

	static void slider_manager () {
		sliderMgr slider = add<sliderMgr> ("SliderMgr");
		// loading_slider starts inactive and SplashManager is disabled on it, so nothing loads
		// until both are switched on; the add calls reuse this object.
		slider.loadingSlider = obj ("loading_slider", false);
		add<Slider> ("loading_slider");
		add<SplashManager> ("loading_slider").enabled = false;
	}

	static void level (int index) {
		slider_manager ();
		GameObject hud = obj ("gamePlay", false), failed = obj ("failedDialogue"), complete = obj ("completeDialogue");
		animations (hud, "game_play", "throttle_slide");
		// Made inactive first, so later calls such as add<Aircraft_Handle>("joyStick") and
		// add<iMove>("intro_plane") put components on hidden objects.
		foreach (string name in new[] { "joyStick", "Alert", "alert_fuel", "fuel_Counter_bg", "loading", "segull_smoke", "fire", "plane_col_3", "explosionPrefab", "waterImpact", "cockpit_camera", "intro_cam1", "intro_cam2", "intro_plane" })
			obj (name, false);
		obj ("fuel_Counter_bg").AddComponent<disable_this> ();
		// Stick centre (1100, 150) in screen pixels; with radius 100, "touch 1150 150 Began" grabs
		// it at (0.5, 0).
		add<Aircraft_Handle> ("joyStick").transform.position = new Vector3 (1100, 150, 0);
		// A box 2 high centred at y = -1 has its top at y = 0, the level the planes start on.
		obj ("ground").AddComponent<BoxCollider> ().size = new Vector3 (200, 2, 2000);
		obj ("ground").transform.position = new Vector3 (0, -1, 0);
		obj ("squareCheckPoint").transform.position = new Vector3 (0, 20, 300);

		Camera follow = add<Camera> ("main_Camera");
		follow.enabled = false;
		SmoothFollowCSharp follower = follow.gameObject.AddComponent<SmoothFollowCSharp> ();
		GameObject helper = obj ("camera_helper", true, follow.gameObject);
		helper.AddComponent<BoxCollider> ().center = new Vector3 (0, 0, -10);
		helper.AddComponent<CapsuleCollider> ();

		// Seven planes share one spot, tag, follow camera and HUD; their HeliControllers start
		// disabled.
		GameObject[] planes = new GameObject[7];
		for (int i = 0; i < 7; i++) {
			GameObject plane = planes [i] = obj ("plane" + i);
			plane.tag = "Player";
			// With a box 1 high, y = 0.6 leaves the plane's bottom at 0.1, just above the ground's
			// top.
			plane.transform.position = new Vector3 (0, 0.6f, 0);
			plane.AddComponent<Rigidbody> ();
			plane.AddComponent<BoxCollider> ().size = new Vector3 (2, 1, 4);
			HeliController heli = plane.AddComponent<HeliController> ();
			heli.enabled = false;
			heli.cameras = new[] { follow.gameObject, obj ("cockpit_camera") };
			collisionDetect crash = plane.AddComponent<collisionDetect> ();
			crash.planeObj = plane;
			crash.sF = follower;
			crash.cameraHelper = helper;
			crash.plane_Shadow = obj ("shadow" + i, true, plane);
			// fill sees the same named map for all seven planes, so their same-named fields get
			// one shared object.
			fill (crash);
			plane.AddComponent<rayCast> ();
			speedometer meter = plane.AddComponent<speedometer> ();
			meter.speedText = add<Text> ("speed_text", true, hud).gameObject;
			meter.dialTex = meter.needleTex = new Texture2D (64, 64);
			meter.topSpeed = 2880f;
			// rayEm sits 0.5 below the plane's centre, at the bottom face of its box: world y 0.1
			// at the start.
			GameObject ray = obj ("rayEm" + i, true, plane);
			ray.tag = "rayEm";
			ray.transform.localPosition = new Vector3 (0, -0.5f, 0);
			indictorDir indicator = add<indictorDir> ("indicator" + i, true, plane);
			indicator.targets = new[] { obj ("squareCheckPoint").transform };
			indicator.player_obj = plane;
		}
		Transform[] targets = planes.Select (p => p.transform).ToArray ();
		follower.all_target = targets;

		GameObject ring = obj ("segull_ring");
		ring.transform.position = new Vector3 (0, 30, 400);
		segal_mov bird = add<segal_mov> ("segull", true, ring);
		// The bird was parented at world origin, keeping local offset (0, -30, -400); zeroing it
		// moves it to the ring's (0, 30, 400).
		bird.transform.localPosition = Vector3.zero;
		bird.target_obj = targets;
		triggerEnterRing hit = ring.AddComponent<triggerEnterRing> ();
		hit.segull_obj = bird.gameObject;
		hit.activate_SmokeTrail = obj ("segull_smoke");
		hit.main_camera = follow;
		hit.game_play = hud;
		hit.joystick = obj ("joyStick");

		Game_Manager game = obj ("Game_Manager").AddComponent<Game_Manager> ();
		game.current_Level = index;
		// Level flags by index: 2 is the demo, 4 the emergency landing, and 5 sets isLevel4 on the
		// scene named Level4.
		game.isDemo_level = index == 2;
		game.isEmergencylanding = index == 4;
		game.isLevel4 = index == 5;
		game.Player_Collection = planes;
		game.player = planes [0];
		game.gamePlay = hud;
		game.main_Camera = follow;
		game.pauseDialogue = obj ("pauseDialogue");
		game.completeDialogue = complete;
		game.failedDialogue = failed;
		game.stars_on_Complete = objs ("star", 3, false, complete);
		game.cashEarned = add<Text> ("cashEarned", true, complete);
		game.lifeCash = add<Text> ("lifeCash", true, complete);
		game.fuel_end_text = obj ("fuel_end_text", false, failed);
		game.Wrong_Landing = obj ("Wrong_Landing", false, failed);
		game.throtle_Slider = add<Slider> ("throttle", true, hud).gameObject;
		// The hand and handle_anim start active only in the demo level, index 2.
		game.handle_anim = add<Image> ("handle_anim", index == 2, hud).gameObject;
		game.hand = obj ("hand", index == 2, hud);
		game.fuel = objs ("fuel", 11, true, hud);
		game.scoreObj = add<Text> ("score").gameObject;
		game.life_Health = add<Text> ("life_Health");
		fill (game);

		plane_activator activator = obj ("plane_activator").AddComponent<plane_activator> ();
		activator.players = planes;
		// Index 6, the scene named Level5, is the timed level.
		activator.isTime_Based = index == 6;
		activator.Score = add<Text> ("time_text", true, hud).gameObject;
		activator.time_end_text = obj ("time_end_text", false, failed);
		fill (activator);

		Smooth_Look_At start_camera = add<Smooth_Look_At> ("Camera_Start_anim");
		start_camera.target2 = targets;
		start_camera.OrbitDegrees = 10f;
		start_camera.transform.position = new Vector3 (10, 5, -10);

		Thunder thunder = obj ("thunder_zone").AddComponent<Thunder> ();
		thunder.gameplay = hud;
		thunder.Joystick = obj ("joyStick");
		fill (thunder);

		plane_movement intro = obj ("intro").AddComponent<plane_movement> ();
		intro.air_plane = obj ("intro_plane");
		intro.plane_move = add<iMove> ("intro_plane");
		intro.cam1 = obj ("intro_cam1");
		intro.cam2 = obj ("intro_cam2");

		// add<SpriteRenderer>("hand") reuses the HUD's hand, so blink runs on the object active
		// only in the demo.
		add<SpriteRenderer> ("hand").gameObject.AddComponent<blink> ();
		add<rotate_me> ("propeller", true, planes [0]);
		add<callUnityad> ("callUnityad");
	}
}
