/*
 * Builds each scene's objects in code and registers them with EngineHost. Register hands
 * EngineHost one builder per scene name, and every builder is wrapped by Add so that the shared
 * picture counter starts over each time a scene is built. Builders assemble objects with Make,
 * Hidden, Button and Picture, then wire the scripts' public fields to those objects, their
 * GUITextures and fresh placeholder textures and clips. Stage and Vehicles take their bikes from
 * BuildBike, which makes the suspensions before the wheels that read them. Hidden objects cannot
 * be found by name until something activates them, so Commands reaches them only after that.
 */
using UnityEngine;

/// <summary>
/// The game's scenes built in code, in build order, in place of Unity's scene files: every object
/// carries the name and tag the scripts look up and every public field they use is wired; art is
/// blank named placeholders.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Makes Register idempotent: Program.Start calls it on every start, and a second pass would
	/// add each scene again.
	/// </summary>
	private static bool registered;
	/// <summary>
	/// Count of pictures placed in the scene being built; Picture turns it into a screen rectangle,
	/// and Add sets it back to 0 before each build.
	/// </summary>
	private static int buttons;

	public static void Register() {
		if ( registered )
			return;
		registered = true;
		// Scenes are added in this order; the four stages share one builder and differ only in
		// name.
		Add( "Main_Menu_Final", MainMenu );
		for ( int stage = 1; stage <= 4; stage++ )
			Add( "Stage" + stage, Stage );
		Add( "Select-Bike-Level", SelectBike );
		Add( "Select-Track-Level", SelectTrack );
		Add( "Vehicles", Vehicles );
	}

	private static void Add( string name, System.Action build ) {
		// The wrapper runs on every load, so loading a scene again gives it the same picture
		// layout as its first load.
		EngineHost.AddScene( name, () => {
			buttons = 0;
			build();
		} );
	}

	//------------------------- MAIN MENU ------------------------

	private static void MainMenu() {
		// Some objects only carry a script and need no field wiring.
		Make( "reseting_all_prefabs_value" ).AddComponent<reseting_all_prefabs_value>();
		Make( "ADSintializer" ).AddComponent<ADSintializer>();
		GameObject music = Make( "Music" );
		music.AddComponent<AudioSource>();
		music.AddComponent<Music>();
		Make( "Volume" ).AddComponent<Volume>();

		// The loading picture is hidden from the start and handed to the start button as its
		// loading_screen_gui.
		GameObject loading = Hidden( Make( "Loading_Picture" ) );
		Picture( loading, "loading" );

		Screen_Switchers_Main_Menu switcher = Make( "Screen_Switchers_Main_Menu" ).AddComponent<Screen_Switchers_Main_Menu>();
		// All four panels start inactive, so Start_Btn and the other main-menu buttons under
		// main_menu_screen cannot be found by name until that panel is activated.
		GameObject main = switcher.main_menu_screen = Hidden( Make( "Main_Menu_Screen" ) );
		switcher.bike_selection_screen = Hidden( Make( "Bike_Selection_Screen" ) );
		switcher.track_selection_screen = Hidden( Make( "Track_Selection_Screen" ) );
		switcher.loading_screen = Hidden( Make( "Loading_Screen" ) );

		// Each button follows one pattern: its GUITexture is the picture, the plain texture is
		// that picture's own texture, and the pressed look is a separate texture.
		GameObject button = Button( "Start_Btn", main );
		Start_Btn_Main_Menu start = button.AddComponent<Start_Btn_Main_Menu>();
		start.start_btn_gui_texture = Picture( button, "start_btn_simple" );
		start.start_btn_simple = start.start_btn_gui_texture.texture;
		start.start_btn_onclick = new Texture2D( "start_btn_onclick" );
		start.loading_screen_gui = loading;
		start.strat_btn_pressed = new AudioClip( "start_btn_pressed" );

		button = Button( "Music_Btn", main );
		Music_Btn_Main_Menu musicButton = button.AddComponent<Music_Btn_Main_Menu>();
		musicButton.music_btn_gui_texture = Picture( button, "music_btn_simple" );
		musicButton.music_btn_simple = musicButton.music_btn_gui_texture.texture;
		musicButton.music_btn_onclick = new Texture2D( "music_btn_onclick" );
		musicButton.btn_pressed_sound = new AudioClip( "btn_pressed" );

		button = Button( "Sound_Btn", main );
		Sound_Btn_Main_Menu sound = button.AddComponent<Sound_Btn_Main_Menu>();
		sound.sound_btn_gui_texture = Picture( button, "sound_btn_simple" );
		sound.sound_btn_simple = sound.sound_btn_gui_texture.texture;
		sound.sound_btn_onclick = new Texture2D( "sound_btn_onclick" );
		sound.btn_pressed_sound = new AudioClip( "btn_pressed" );

		button = Button( "About_Btn", main );
		About_Btn_Main_Menu about = button.AddComponent<About_Btn_Main_Menu>();
		about.about_btn_gui_texture = Picture( button, "about_btn_simple" );
		about.about_btn_simple = about.about_btn_gui_texture.texture;
		about.about_btn_onclick = new Texture2D( "about_btn_onclick" );
		about.btn_pressed_sound = new AudioClip( "btn_pressed" );

		button = Button( "Rate_Btn", main );
		rate_btn rate = button.AddComponent<rate_btn>();
		rate.rate_btn_gui_texture = Picture( button, "rate_btn_simple" );
		rate.rate_btn_simple = rate.rate_btn_gui_texture.texture;
		rate.rate_btn_onclick = new Texture2D( "rate_btn_onclick" );
		rate.btn_pressed_sound = new AudioClip( "btn_pressed" );

		GameObject trophies = Make( "Total_Trophies", main );
		// The GUIText is added and assigned to the script's field in one expression, so the script
		// writes into its own object's text.
		trophies.AddComponent<total_trophy_numbers>().trophy_number_gui = trophies.AddComponent<GUIText>();
		GameObject bank = Make( "Dollar_In_Bank", main );
		bank.AddComponent<dollar_In_Bank>().dollar_amount = bank.AddComponent<GUIText>();
	}

	//------------------------- BIKE SELECTION ------------------------

	private static void SelectBike() {
		// Stage and selection scenes use Is_Music_On_Off on their Music object, where the main
		// menu uses Music plus a separate Volume object.
		MusicOnOff();
		GameObject loading = Hidden( Make( "Loading_Picture" ) );
		Picture( loading, "loading" );

		GameObject picture = Make( "Bike_Picture" );
		Bike_Selection selection = Make( "Bike_Selection" ).AddComponent<Bike_Selection>();
		selection.bike_gui_texture = Picture( picture, "bike_1" );
		selection.bike_1 = selection.bike_gui_texture.texture;
		selection.bike_2 = new Texture2D( "bike_2" );
		selection.loading_screen_gui = loading;

		// A null parent puts the button at the root, so it is active and can be clicked as soon as
		// the scene loads.
		GameObject button = Button( "Next_Btn", null );
		next_Btn_Bike_Selection next = button.AddComponent<next_Btn_Bike_Selection>();
		next.next_btn_gui_texture = Picture( button, "next_btn_simple" );
		next.next_btn_simple = next.next_btn_gui_texture.texture;
		next.next_btn_onclick = new Texture2D( "next_btn_onclick" );
		next.next_btn_pressed = new AudioClip( "btn_pressed" );

		button = Button( "Back_Btn", null );
		back_Btn_Bike_Selection back = button.AddComponent<back_Btn_Bike_Selection>();
		back.back_btn_gui_texture = Picture( button, "back_btn_simple" );
		back.back_btn_simple = back.back_btn_gui_texture.texture;
		back.back_btn_onclick = new Texture2D( "back_btn_onclick" );
		back.back_btn_pressed = new AudioClip( "btn_pressed" );

		// The Play and Buy buttons are also handed to Bike_Selection through play_Btn and buy_Btn.
		button = selection.play_Btn = Button( "Play_Btn", null );
		play_btn_bike_select play = button.AddComponent<play_btn_bike_select>();
		play.play_btn_gui_texture = Picture( button, "play_btn_simple" );
		play.play_btn_simple = play.play_btn_gui_texture.texture;
		play.play_btn_onclick = new Texture2D( "play_btn_onclick" );
		play.loading_screen_gui = loading;
		play.btn_pressed_sound = new AudioClip( "btn_pressed" );

		selection.buy_Btn = Button( "Buy_Btn", null );
		Picture( selection.buy_Btn, "buy_btn_simple" );

		GameObject model = Make( "Bike_Model" );
		GameObject camera = Make( "Hangar_Camera" );
		// The hangar camera is given a fixed tilt of 20 degrees about X and 30 about Y, and
		// AngarCamera gets the bike model as its target.
		camera.transform.rotation = Quaternion.Euler( 20, 30, 0 );
		camera.AddComponent<AngarCamera>().target = model.transform;
	}

	//------------------------- TRACK SELECTION ------------------------

	private static void SelectTrack() {
		MusicOnOff();
		GameObject loading = Hidden( Make( "Loading_Picture" ) );
		Picture( loading, "loading" );
		Make( "set_tims_scale_value" ).AddComponent<set_tims_scale_value>().loading_screen_gui = loading;

		Screen_Switchers_Main_Menu switcher = Make( "Screen_Switchers_Main_Menu" ).AddComponent<Screen_Switchers_Main_Menu>();
		GameObject main = switcher.main_menu_screen = Hidden( Make( "Main_Menu_Screen" ) );
		switcher.bike_selection_screen = Hidden( Make( "Bike_Selection_Screen" ) );
		switcher.track_selection_screen = Hidden( Make( "Track_Selection_Screen" ) );
		switcher.loading_screen = Hidden( Make( "Loading_Screen" ) );
		// Unlike the main menu, this loading screen carries a loading_Screen script and its own
		// picture, although it starts hidden like the other panels.
		switcher.loading_screen.AddComponent<loading_Screen>();
		Picture( switcher.loading_screen, "loading" );

		// The track picture, its selector and the three buttons all hang under the hidden main
		// panel, so they become findable only once that panel is active.
		GameObject picture = Make( "Track_Picture", main );
		Track_Selection selection = Make( "Track_Selection", main ).AddComponent<Track_Selection>();
		selection.track_gui_texture = Picture( picture, "track_1" );
		selection.track_1 = selection.track_gui_texture.texture;
		selection.track_2 = new Texture2D( "track_2" );
		selection.track_3 = new Texture2D( "track_3" );
		selection.track_4 = new Texture2D( "track_4" );

		GameObject button = Button( "Next_Btn", main );
		next_Btn_track_Selection next = button.AddComponent<next_Btn_track_Selection>();
		next.next_btn_gui_texture = Picture( button, "next_btn_simple" );
		next.next_btn_simple = next.next_btn_gui_texture.texture;
		next.next_btn_onclick = new Texture2D( "next_btn_onclick" );

		button = Button( "Back_Btn", main );
		back_Btn_track_Selection back = button.AddComponent<back_Btn_track_Selection>();
		back.back_btn_gui_texture = Picture( button, "back_btn_simple" );
		back.back_btn_simple = back.back_btn_gui_texture.texture;
		back.back_btn_onclick = new Texture2D( "back_btn_onclick" );

		button = Button( "Play_Btn", main );
		play_Btn_Track_selection play = button.AddComponent<play_Btn_Track_selection>();
		play.start_btn_gui_texture = Picture( button, "play_btn_simple" );
		play.start_btn_simple = play.start_btn_gui_texture.texture;
		play.start_btn_onclick = new Texture2D( "play_btn_onclick" );
	}

	//------------------------- STAGES ------------------------

	private static void Stage() {
		MusicOnOff();
		// BikeFollowObject goes on the camera without any field being set.
		Make( "Main_Camera" ).AddComponent<BikeFollowObject>();
		Make( "ChartBoostAdds" ).AddComponent<ChartBoostAdds>();

		Bike bike = BuildBike( "MotorCycle" );
		// The body is tagged Player and carries StageEnd, so it is this object that meets the
		// Finish, star and fail-zone triggers below.
		bike.body.tag = "Player";
		bike.body.AddComponent<StageEnd>();
		bike.control.Fork = bike.fork.transform;
		bike.control.backFork = bike.backFork.transform;

		GameObject ground = Make( "Ground" );
		// The ground collider is not a trigger, so "contact MotorCycle Ground" sends
		// OnCollisionStay with a Collision to both sides.
		ground.AddComponent<Collider>();
		ground.AddComponent<is_grounded_check>().motor_bike = bike.body;
		for ( int star = 1; star <= 3; star++ ) {
			GameObject pickup = Make( "Star" + star );
			// The three stars are spaced along X at 10, 20 and 30, at height 2; each is a trigger,
			// so a contact with the bike becomes OnTriggerStay carrying the other's collider.
			pickup.transform.position = new Vector3( star * 10, 2, 0 );
			pickup.AddComponent<Collider>().isTrigger = true;
			pickup.AddComponent<Stars_Collect>();
		}
		GameObject finish = Make( "Finish" );
		// The finish carries the StageEnd tag and sits at X 50, past the last star.
		finish.tag = "StageEnd";
		finish.transform.position = new Vector3( 50, 1, 0 );
		finish.AddComponent<Collider>().isTrigger = true;
		// The fail zone sits below the ground at Y -5 and, like the stars and finish, is a
		// trigger.
		GameObject fail = Make( "Fail_Zone" );
		fail.transform.position = new Vector3( 0, -5, 0 );
		fail.AddComponent<Collider>().isTrigger = true;
		fail.AddComponent<CollisionDetection>();

		// The three GUITexts are children of the bar and are wired into its script's fields.
		GameObject bar = Make( "Bar" );
		time_Stars_trophy_baar barScript = bar.AddComponent<time_Stars_trophy_baar>();
		barScript.Stars_collected = Make( "Stars_Collected", bar ).AddComponent<GUIText>();
		barScript.trophies_collected = Make( "Trophies_Collected", bar ).AddComponent<GUIText>();
		barScript.total_time = Make( "Total_Time", bar ).AddComponent<GUIText>();

		Screen_Switcher_Game_Play switcher = Make( "Screen_Switcher_Game_Play" ).AddComponent<Screen_Switcher_Game_Play>();
		switcher.motor_bike = bike.body;

		// Each gameplay panel starts hidden and is handed to the switcher, which gets the bike
		// body as motor_bike.
		GameObject panel = switcher.tap_to_play_screen = Hidden( Make( "Tap_To_Play_Screen" ) );
		GameObject button = Button( "Tap_To_Play", panel );
		tap_to_play tap = button.AddComponent<tap_to_play>();
		tap.tap_to_play_gui_texture = Picture( button, "tap_to_play_simple" );
		tap.tap_to_play_simple = tap.tap_to_play_gui_texture.texture;
		tap.tap_to_play_onclick = new Texture2D( "tap_to_play_onclick" );

		panel = switcher.game_play_btns_screen = Hidden( Make( "Game_Play_Btns_Screen" ) );
		button = Button( "Race_Btn", panel );
		race_Btn race = button.AddComponent<race_Btn>();
		race.race_btn_gui_texture = Picture( button, "race_btn_simple" );
		race.race_btn_simple = race.race_btn_gui_texture.texture;
		race.race_btn_onclick = new Texture2D( "race_btn_onclick" );
		// Both sound fields point at the bike body, the only object here with the engine
		// AudioSource that BuildBike starts.
		race.bike_idle_sound = bike.body;
		race.bike_run_sound = bike.body;
		button = Button( "Break_Btn", panel );
		break_Btn brake = button.AddComponent<break_Btn>();
		brake.break_btn_gui_texture = Picture( button, "break_btn_simple" );
		brake.break_btn_simple = brake.break_btn_gui_texture.texture;
		brake.break_btn_onclick = new Texture2D( "break_btn_onclick" );
		button = Button( "Left_Btn", panel );
		left_balance_Btn left = button.AddComponent<left_balance_Btn>();
		left.left_btn_gui_texture = Picture( button, "left_btn_simple" );
		left.left_btn_simple = left.left_btn_gui_texture.texture;
		left.left_btn_onclick = new Texture2D( "left_btn_onclick" );
		button = Button( "Right_Btn", panel );
		right_balance_Btn right = button.AddComponent<right_balance_Btn>();
		right.right_btn_gui_texture = Picture( button, "right_btn_simple" );
		right.right_btn_simple = right.right_btn_gui_texture.texture;
		right.right_btn_onclick = new Texture2D( "right_btn_onclick" );
		button = Button( "Jump_Btn", panel );
		jump_Btn jump = button.AddComponent<jump_Btn>();
		jump.jump_btn_gui_texture = Picture( button, "jump_btn_simple" );
		jump.jump_btn_simple = jump.jump_btn_gui_texture.texture;
		jump.jump_btn_onclick = new Texture2D( "jump_btn_onclick" );
		button = Button( "Pause_Btn", panel );
		pause_Btn pause = button.AddComponent<pause_Btn>();
		pause.pause_btn_gui_texture = Picture( button, "pause_btn_simple" );
		pause.pause_btn_simple = pause.pause_btn_gui_texture.texture;

		panel = switcher.pause_menu_screen = Hidden( Make( "Pause_Menu_Screen" ) );
		button = Button( "Resume_Btn", panel );
		play_Btn_GP resume = button.AddComponent<play_Btn_GP>();
		resume.play_btn_gui_texture = Picture( button, "play_btn_simple" );
		resume.play_btn_simple = resume.play_btn_gui_texture.texture;
		resume.play_btn_onclick = new Texture2D( "play_btn_onclick" );
		resume.btn_pressed_sound = new AudioClip( "btn_pressed" );
		// Pause, failed and completed panels each get their own Home_Btn and Replay_Btn, so a
		// command by name reaches the intended one only while just one of these panels is active.
		HomeAndReplay( panel );

		panel = switcher.level_failed_screen = Hidden( Make( "Level_Failed_Screen" ) );
		panel.AddComponent<EnableAdd>();
		HomeAndReplay( panel );

		panel = switcher.level_completed_screen = Hidden( Make( "Level_Completed_Screen" ) );
		panel.AddComponent<EnableAdd>();
		congrats_Screen_display congrats = panel.AddComponent<congrats_Screen_display>();
		congrats.current_time = Make( "Current_Time", panel ).AddComponent<GUIText>();
		congrats.best_time = Make( "Best_Time", panel ).AddComponent<GUIText>();
		congrats.trophies_total = Make( "Trophies_Total", panel ).AddComponent<GUIText>();
		congrats.current_stars = Picture( Make( "Current_Stars", panel ), "stars_0" );
		// Four textures in order stars_0 to stars_3; the first is the same texture the
		// Current_Stars picture starts with.
		congrats.stars = new Texture2D[] { congrats.current_stars.texture, new Texture2D( "stars_1" ), new Texture2D( "stars_2" ), new Texture2D( "stars_3" ) };
		congrats.bike_sound_off = bike.body;
		// This Next_Btn is also given to the congrats script as nextBtn_On_Off.
		button = congrats.nextBtn_On_Off = Button( "Next_Btn", panel );
		next_Btn next = button.AddComponent<next_Btn>();
		next.next_btn_gui_texture = Picture( button, "next_btn_simple" );
		next.next_btn_simple = next.next_btn_gui_texture.texture;
		next.next_btn_onclick = new Texture2D( "next_btn_onclick" );
		next.btn_pressed_sound = new AudioClip( "btn_pressed" );
		HomeAndReplay( panel );

		// The loading screen is made last, so its picture takes the next rectangle after all the
		// buttons above.
		switcher.loading_screen = Hidden( Make( "Loading_Screen" ) );
		Picture( switcher.loading_screen, "loading" );
	}

	private static void HomeAndReplay( GameObject panel ) {
		GameObject button = Button( "Home_Btn", panel );
		home_Btn home = button.AddComponent<home_Btn>();
		home.home_btn_gui_texture = Picture( button, "home_btn_simple" );
		home.home_btn_simple = home.home_btn_gui_texture.texture;
		home.home_btn_onclick = new Texture2D( "home_btn_onclick" );
		home.btn_pressed_sound = new AudioClip( "btn_pressed" );

		button = Button( "Replay_Btn", panel );
		replay_Btn replay = button.AddComponent<replay_Btn>();
		replay.replay_btn_gui_texture = Picture( button, "replay_btn_simple" );
		replay.replay_btn_simple = replay.replay_btn_gui_texture.texture;
		replay.replay_btn_onclick = new Texture2D( "replay_btn_onclick" );
		replay.btn_pressed_sound = new AudioClip( "btn_pressed" );
	}

	//------------------------- VEHICLE KIT DEMO ------------------------

	private static void Vehicles() {
		VehicleChoose choose = Make( "VehicleChoose" ).AddComponent<VehicleChoose>();
		choose.spawnPoint = Make( "Spawn_Point" );
		// The spawn point sits at (5, 2, 0), apart from the bikes, which BuildBike places at (0,
		// 1, 0).
		choose.spawnPoint.transform.position = new Vector3( 5, 2, 0 );
		// The car models are art: blank placeholders.
		choose.Coupe = Hidden( Make( "Coupe" ) );
		choose.PickUp = Hidden( Make( "PickUp" ) );
		choose.BigFoot = Hidden( Make( "BigFoot" ) );

		Bike bike = BuildBike( "Bike" );
		// Both kit bikes come from BuildBike and then start hidden; they differ only in the fork
		// scripts added to each.
		choose.Bike = Hidden( bike.body );
		bike.control.Fork = bike.fork.transform;
		// The Bike variant keeps BikeControl driving the front fork and adds BikeBackForkMod for
		// the back fork with the back suspension.
		BikeBackForkMod backForkMod = bike.body.AddComponent<BikeBackForkMod>();
		backForkMod.backFork = bike.backFork.transform;
		backForkMod.suspension = bike.backSuspension;

		Bike moto = BuildBike( "Moto" );
		choose.Moto = Hidden( moto.body );
		// The Moto variant instead gets separate BikeFork and BikeBackFork scripts, each paired
		// with the fork object and suspension on its side.
		BikeFork fork = moto.body.AddComponent<BikeFork>();
		fork.fork = moto.fork;
		fork.suspension = moto.forwardSuspension;
		BikeBackFork backFork = moto.body.AddComponent<BikeBackFork>();
		backFork.fork = moto.backFork;
		backFork.suspension = moto.backSuspension;
	}

	//------------------------- PARTS ------------------------

	private class Bike {
		/// <summary>
		/// The parts BuildBike returns, so callers can wire their own scripts to the body,
		/// suspensions and forks.
		/// </summary>
		public GameObject body;
		public BikeControl control;
		public GameObject forwardSuspension;
		public GameObject backSuspension;
		public GameObject fork;
		public GameObject backFork;
	}

	/// <summary>
	/// A bike of the vehicle kit: the body with its scripts, a front and a back suspension each
	/// holding its wheel, the forks and the rider.
	/// </summary>
	private static Bike BuildBike( string name ) {
		Bike bike = new Bike();
		bike.body = Make( name );
		// The body starts one unit above the origin with mass 10, against mass 5 for each wheel.
		bike.body.transform.position = new Vector3( 0, 1, 0 );
		bike.body.AddComponent<Rigidbody>().mass = 10.0f;
		bike.body.AddComponent<Collider>();
		// The engine sound loops from the start; the switcher sets its volume.
		bike.body.AddComponent<AudioSource>().Play();
		bike.body.AddComponent<BikeParts>();
		// BikeControl is given a force of 50; its Fork is left for the caller to set.
		bike.control = bike.body.AddComponent<BikeControl>();
		bike.control.force = 50.0f;
		bike.body.AddComponent<V2DInputController>();
		bike.body.AddComponent<V2DGameSettingPanel>();

		// The front suspension is at +0.8 on X and the back at -0.7, both 0.3 below the body, so
		// the front of the bike faces +X.
		bike.forwardSuspension = Suspension( "ForwardSuspension", bike.body, SuspensionType.FORWARD, new Vector3( 0.8f, -0.3f, 0 ) );
		bike.backSuspension = Suspension( "BackSuspension", bike.body, SuspensionType.BACK, new Vector3( -0.7f, -0.3f, 0 ) );
		// Wheels must follow their suspensions: Wheel reads the Suspension component that
		// Suspension has already added.
		Wheel( "ForwardWheel", bike.forwardSuspension, WheelType.FORWARD, "bikefrontwheel" );
		Wheel( "BackWheel", bike.backSuspension, WheelType.BACK, "bikerearwheel" );

		// Fork and BackFork are bare children placed relative to the body; only the scripts wired
		// by the caller use them.
		bike.fork = Make( "Fork", bike.body );
		bike.fork.transform.localPosition = new Vector3( 0.7f, 0, 0 );
		bike.backFork = Make( "BackFork", bike.body );
		bike.backFork.transform.localPosition = new Vector3( -0.3f, -0.1f, 0 );

		// The rider is tagged Biker_Boy and has its own collider, so contacts can name it apart
		// from the body.
		GameObject rider = Make( "Biker_Boy", bike.body );
		rider.tag = "Biker_Boy";
		rider.transform.localPosition = new Vector3( 0, 0.8f, 0 );
		rider.AddComponent<Collider>();
		return bike;
	}

	private static GameObject Suspension( string name, GameObject body, SuspensionType type, Vector3 position ) {
		GameObject go = Make( name, body );
		go.transform.localPosition = position;
		go.AddComponent<Suspension>().type = type;
		// The joint allows 0.1 of linear travel, and its Y drive springs back with spring 50,
		// damper 5 and at most force 50.
		ConfigurableJoint joint = go.AddComponent<ConfigurableJoint>();
		joint.linearLimit.limit = 0.1f;
		joint.yDrive.positionSpring = 50.0f;
		joint.yDrive.positionDamper = 5.0f;
		joint.yDrive.maximumForce = 50.0f;
		return go;
	}

	private static void Wheel( string name, GameObject suspension, WheelType type, string tag ) {
		// The wheel is made at the root rather than under its suspension; the only link between
		// them is the SetUp call.
		GameObject go = Make( name );
		go.tag = tag;
		// Scaled to 0.6 on every axis, with its own Rigidbody of mass 5 and a collider so contact
		// commands can name it.
		go.transform.localScale = new Vector3( 0.6f, 0.6f, 0.6f );
		go.AddComponent<Rigidbody>().mass = 5.0f;
		go.AddComponent<Collider>();
		Wheel wheel = go.AddComponent<Wheel>();
		wheel.type = type;
		wheel.SetUp( suspension.GetComponent<Suspension>() );
	}

	//------------------------- HELPERS ------------------------

	private static void MusicOnOff() {
		GameObject music = Make( "Music" );
		music.AddComponent<AudioSource>();
		music.AddComponent<Is_Music_On_Off>();
	}

	private static GameObject Make( string name, GameObject parent = null ) {
		GameObject go = new GameObject( name );
		// Local positions set after this call are relative to the parent, as the suspension, fork
		// and rider offsets rely on.
		if ( parent != null )
			go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Panels start hidden until their switcher shows them.
	/// </summary>
	private static GameObject Hidden( GameObject go ) {
		// Inactive objects are skipped by GameObject.Find, which Commands uses, and by the Show
		// listing, which lists only objects active in the hierarchy.
		go.SetActive( false );
		return go;
	}

	/// <summary>
	/// A button with its click sound source.
	/// </summary>
	private static GameObject Button( string name, GameObject parent ) {
		// Every button gets an AudioSource, even when no click clip is wired to it.
		GameObject go = Make( name, parent );
		go.AddComponent<AudioSource>();
		return go;
	}

	/// <summary>
	/// A picture on the next free screen rectangle of the scene.
	/// </summary>
	private static GUITexture Picture( GameObject go, string texture ) {
		GUITexture picture = go.AddComponent<GUITexture>();
		picture.texture = new Texture2D( texture );
		// Six columns 150 apart and rows 70 apart, each rectangle 120 by 50, so no two pictures
		// overlap. For example, the ninth picture of a scene (counter 8) lands at column 2, row 1,
		// at (320, 90), and Commands.Tap presses its center at (380, 115).
		picture.pixelInset = new Rect( 20 + buttons % 6 * 150, 20 + buttons / 6 * 70, 120, 50 );
		// Every picture, not just buttons, takes a slot, so loading pictures and star displays
		// also move later buttons along.
		buttons++;
		return picture;
	}
}
