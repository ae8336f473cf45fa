/*
 * Exercises a riding stage: the tap-to-play gate and pause, on-screen buttons and multi-finger
 * touches driving the bike controller, jumping and grounding, stars and trophies, the timer, fail
 * and finish panels, stored results and the settings overlay. Most tests begin with Ride and reach
 * the results with Finish, whose argument sets the stars shown. Results are stored under keys
 * ending in Stage-no: a seeded 1 gives best_time1, while an unset value gives best_time0.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests : GameTest {

	/// <summary>
	/// Time is frozen until Tap_To_Play, and pausing zeroes both time and the engine volume.
	/// Entering and leaving Resume without releasing does nothing; only a full click resumes.
	/// </summary>
	[Fact]
	public void TapToPlayRunsPauseFreezesResumeRuns() {
		PlayerPrefs.SetInt( "Volume_main_back_ground", 1 );
		this.Start( "Stage1" );
		Assert.NotNull( Find( "Tap_To_Play" ) );
		Assert.Equal( 0, Time.timeScale );

		this.Do( "click Tap_To_Play" );
		Assert.Equal( 1, Time.timeScale );
		Assert.Equal( 1, Find( "MotorCycle" ).audio.volume );
		Assert.NotNull( Find( "Race_Btn" ) );

		this.Do( "click Pause_Btn" );
		Assert.Equal( 0, Time.timeScale );
		Assert.Equal( 0, Find( "MotorCycle" ).audio.volume );

		this.Do( "enter Resume_Btn", "exit Resume_Btn", "frames 1" );
		Assert.Equal( 0, Time.timeScale );
		this.Do( "click Resume_Btn" );
		Assert.Equal( 1, Time.timeScale );
		Assert.NotNull( Find( "Pause_Btn" ) );
	}

	[Fact]
	public void BikeSoundFollowsTheSoundSetting() {
		PlayerPrefs.SetInt( "Volume_main_back_ground", 0 );
		this.Start( "Stage1" );

		this.Do( "click Tap_To_Play" );

		Assert.Equal( 0, Find( "MotorCycle" ).audio.volume );
	}

	[Fact]
	public void ThrottleBrakeAndLeanDriveTheBike() {
		this.Ride();
		Wheel2D wheel = Bike.parts.GetWheelByName( "BackWheel" );

		this.Do( "enter Race_Btn", "frames 10" );
		Assert.True( wheel.angularSpeed > 1 );

		this.Do( "exit Race_Btn", "enter Break_Btn", "frames 1" );
		Assert.Equal( 0, wheel.angularSpeed );

		// Leaning right turns the body the other way about z, so the Euler angle wraps into 180 to
		// just under 360.
		this.Do( "up Break_Btn", "enter Right_Btn", "frames 10", "up Right_Btn" );
		Assert.InRange( Find( "MotorCycle" ).transform.eulerAngles.z, 180, 359.9f );

		// Each enter paired with an exit must cancel its control: h back to 0, brake released and
		// the jump flag 0.
		V2DInputController input = Find( "MotorCycle" ).GetComponent<V2DInputController>();
		this.Do( "enter Left_Btn", "exit Left_Btn" );
		Assert.Equal( 0, input.h );
		this.Do( "enter Right_Btn", "exit Right_Btn", "enter Break_Btn", "exit Break_Btn", "enter Jump_Btn", "exit Jump_Btn" );
		Assert.Equal( 0, input.h );
		Assert.False( input.is_break_pressed );
		Assert.Equal( 0, Pref( "is_jump_pressed" ) );

		// The fork follows the front suspension by the same 0.05 one frame later.
		float forkHeight = Find( "Fork" ).transform.localPosition.y;
		Find( "ForwardSuspension" ).transform.localPosition += Vector3.up * 0.05f;
		this.Do( "frames 1" );
		Assert.Equal( forkHeight + 0.05f, Find( "Fork" ).transform.localPosition.y, 3 );
	}

	[Fact]
	public void JumpPushesTheBikeUpWhileAWheelTouchesTheGround() {
		this.Ride();

		this.Do( "enter Jump_Btn", "contact Ground BackWheel" );

		Assert.True( Find( "MotorCycle" ).rigidbody.velocity.y > 0 );
	}

	/// <summary>
	/// A front-wheel contact without the jump button gives no upward push; is_grounded stays 1 when
	/// the front wheel parts and drops to 0 only when the rear wheel does.
	/// </summary>
	[Fact]
	public void NoJumpWithoutTheButtonAndOnlyTheRearWheelLeavingUngrounds() {
		this.Ride();
		this.Do( "contact Ground ForwardWheel" );
		Assert.Equal( 0, Find( "MotorCycle" ).rigidbody.velocity.y );

		this.Do( "part Ground ForwardWheel" );
		Assert.Equal( 1, Pref( "is_grounded" ) );
		this.Do( "part Ground BackWheel" );
		Assert.Equal( 0, Pref( "is_grounded" ) );
	}

	private static readonly string[] held = { "Race_Btn", "Left_Btn", "Break_Btn", "Jump_Btn", "Right_Btn" };

	/// <summary>
	/// One finger a button, by its place in held: each touch begins on its button's corner or ends
	/// off every button, for one frame.
	/// </summary>
	private void Touches( TouchPhase phase, params string[] buttons ) {
		EngineHost.SetTouches( buttons.Select( button => {
			Rect inset = Find( button ).GetComponent<GUITexture>().pixelInset;
			Vector2 position = phase == TouchPhase.Began ? new Vector2( inset.x + 1, inset.y + 1 ) : new Vector2( 900, 590 );
			return new Touch { fingerId = Array.IndexOf( held, button ), phase = phase, position = position };
		} ).ToArray() );
		this.Do( "frames 1" );
		// Clearing the touches after the frame keeps a Began or Ended phase from repeating in
		// later frames.
		EngineHost.SetTouches();
	}

	/// <summary>
	/// With Race still held, ending the other three fingers off their buttons releases only those,
	/// and v reaches 1 within three frames. Ending Race resets its texture while Right, still down,
	/// keeps h at 2; once Right ends too, both axes fall to 0.
	/// </summary>
	[Fact]
	public void EachFingerEndingOffItsButtonReleasesThatButtonAlone() {
		this.Ride();
		V2DInputController input = Find( "MotorCycle" ).GetComponent<V2DInputController>();

		this.Touches( TouchPhase.Began, "Race_Btn", "Left_Btn", "Break_Btn", "Jump_Btn" );
		this.Touches( TouchPhase.Ended, "Left_Btn", "Break_Btn", "Jump_Btn" );
		Assert.Equal( 0, input.h );
		Assert.False( input.is_break_pressed );
		Assert.Equal( 0, Pref( "is_jump_pressed" ) );
		this.Do( "frames 3" );
		Assert.Equal( 1.0f, input.v, 3 );

		this.Touches( TouchPhase.Began, "Right_Btn" );
		this.Touches( TouchPhase.Ended, "Race_Btn" );
		Assert.Equal( "race_btn_simple", Texture( "Race_Btn" ) );
		Assert.Equal( 2, input.h );
		this.Touches( TouchPhase.Ended, "Right_Btn" );
		this.Do( "frames 10" );
		Assert.Equal( 0, input.h );
		Assert.Equal( 0, input.v );
	}

	/// <summary>
	/// Bike and rider both collect. Three stars raise total_trophies from 2 to 3, and 130 frames
	/// read as 0:02 on the bar and as 2 in current_stage_time.
	/// </summary>
	[Fact]
	public void ThreeStarsAddATrophyAndTheBarShowsStarsTrophiesAndTime() {
		PlayerPrefs.SetInt( "total_trophies", 2 );
		this.Ride();

		this.Do( "contact Star1 MotorCycle", "contact Star2 Biker_Boy", "contact Star3 MotorCycle", "frames 130" );

		Assert.Null( Find( "Star1" ) );
		Assert.Equal( 3, Pref( "current_Stars0" ) );
		Assert.Equal( 3, Pref( "total_trophies" ) );
		Assert.Equal( "3", Text( "Stars_Collected" ) );
		Assert.Equal( "3", Text( "Trophies_Collected" ) );
		Assert.Equal( "0:02", Text( "Total_Time" ) );
		Assert.Equal( 2, Pref( "current_stage_time" ) );
	}

	/// <summary>
	/// Star1 gets two OnTriggerStay messages before a frame runs, from bike and rider, yet counts
	/// once; with Star3 that makes 2, too few for a trophy.
	/// </summary>
	[Fact]
	public void TwoStarsAddNoTrophyThoughBikeAndRiderTouchOneInTheSameStep() {
		this.Ride();

		Find( "Star1" ).SendMessage( "OnTriggerStay", Find( "MotorCycle" ).collider, SendMessageOptions.DontRequireReceiver );
		Find( "Star1" ).SendMessage( "OnTriggerStay", Find( "Biker_Boy" ).collider, SendMessageOptions.DontRequireReceiver );
		this.Do( "frames 1", "contact Star3 MotorCycle" );

		Assert.Equal( 2, Pref( "current_Stars0" ) );
		Assert.Equal( 0, Pref( "total_trophies" ) );
	}

	/// <summary>
	/// 130 frames before the tap and 130 more while paused leave the timer at zero.
	/// </summary>
	[Fact]
	public void TimerStandsStillBeforeTheTapAndWhilePaused() {
		this.Start( "Stage1" );
		this.Do( "frames 130" );
		Assert.Equal( "0:00", Text( "Total_Time" ) );

		this.Do( "click Tap_To_Play", "click Pause_Btn", "frames 130" );

		Assert.Equal( 0, Pref( "current_stage_time" ) );
	}

	[Fact]
	public void RiderInTheFailZoneFailsAndBikeAtTheFinishCompletes() {
		this.Ride();
		this.Do( "contact Fail_Zone Biker_Boy" );
		Assert.NotNull( Find( "Level_Failed_Screen" ) );
		Assert.Null( Find( "Game_Play_Btns_Screen" ) );

		this.Ride();
		this.Do( "contact MotorCycle Finish" );
		Assert.NotNull( Find( "Level_Completed_Screen" ) );
		Assert.Null( Find( "Level_Failed_Screen" ) );
	}

	/// <summary>
	/// With Stage-no 1 and three stars, total-unlock becomes 1; finishing again with three stars
	/// leaves it at 1 rather than 2.
	/// </summary>
	[Fact]
	public void ThreeStarResultsShowTimesStarsNextAndUnlockAStage() {
		PlayerPrefs.SetInt( "Stage-no", 1 );
		this.Ride();
		this.Do( "frames 130" );

		this.Finish( 3 );

		Assert.Equal( "0:02", Text( "Current_Time" ) );
		Assert.Equal( "0:02", Text( "Best_Time" ) );
		Assert.Equal( 2, Pref( "best_time1" ) );
		Assert.Equal( "stars_3", Texture( "Current_Stars" ) );
		Assert.NotNull( Find( "Next_Btn" ) );
		Assert.Equal( 1, Pref( "total-unlock" ) );
		Assert.Equal( 3, Pref( "Stars1" ) );

		this.Ride();
		this.Finish( 3 );
		Assert.Equal( 1, Pref( "total-unlock" ) );
	}

	/// <summary>
	/// The stage best only rises: stored 0 with two stars becomes 2, stored 2 with one star stays
	/// 2. Fewer than three stars show no Next and leave total-unlock at 0.
	/// </summary>
	[Theory]
	[InlineData( 0, 2, 2 )]
	[InlineData( 2, 1, 2 )]
	public void FewerStarsHideNextUnlockNothingAndTheStageBestOnlyRises( int storedBest, int stars, int keptBest ) {
		PlayerPrefs.SetInt( "Stars0", storedBest );
		this.Ride();

		this.Finish( stars );

		Assert.Equal( "stars_" + stars, Texture( "Current_Stars" ) );
		Assert.Null( Find( "Next_Btn" ) );
		Assert.Equal( 0, Pref( "total-unlock" ) );
		Assert.Equal( keptBest, Pref( "Stars0" ) );
	}

	/// <summary>
	/// A 2-second run replaces a stored 5 and is shown; a stored 1 is faster, so it stays and is
	/// shown instead.
	/// </summary>
	[Theory]
	[InlineData( 5, "0:02", 2 )]
	[InlineData( 1, "0:01", 1 )]
	public void BestTimeKeptUnlessBeaten( int storedBest, string shown, int kept ) {
		PlayerPrefs.SetInt( "best_time0", storedBest );
		this.Ride();
		this.Do( "frames 130" );

		this.Finish( 0 );

		Assert.Equal( shown, Text( "Best_Time" ) );
		Assert.Equal( kept, Pref( "best_time0" ) );
	}

	/// <summary>
	/// Enter then exit on Replay and Home cancels both, so the paused stage keeps Star1 collected
	/// until a real click reloads it with the star and the tap gate back. Home leaves time at 1
	/// even though the stage was paused.
	/// </summary>
	[Fact]
	public void NextReplayAndHome() {
		PlayerPrefs.SetInt( "Stage-no", 1 );
		this.Ride();
		this.Finish( 3 );
		this.Do( "click Next_Btn" );
		Assert.Equal( "Stage2", Scene );
		Assert.Equal( 2, Pref( "Stage-no" ) );

		this.Do( "frames 1", "click Tap_To_Play", "contact Star1 MotorCycle", "click Pause_Btn", "enter Replay_Btn", "exit Replay_Btn", "enter Home_Btn", "exit Home_Btn", "frames 1" );
		Assert.Null( Find( "Star1" ) );
		this.Do( "click Replay_Btn", "frames 1" );
		Assert.Equal( "Stage2", Scene );
		Assert.NotNull( Find( "Star1" ) );
		Assert.NotNull( Find( "Tap_To_Play" ) );

		this.Do( "click Tap_To_Play", "click Pause_Btn", "click Home_Btn", "frames 1" );
		Assert.Equal( "Main_Menu_Final", Scene );
		Assert.Equal( 1, Time.timeScale );
	}

	[Fact]
	public void FromTheMenuThroughTrackOneAFinishedStageOneLeadsToStageTwo() {
		this.Start();
		this.Do( "frames 1", "click Start_Btn", "click Play_Btn", "frames 1", "click Play_Btn", "frames 1" );
		Assert.Equal( "Stage1", Scene );

		this.Do( "click Tap_To_Play", "frames 70" );
		this.Finish( 3 );
		this.Do( "click Next_Btn" );

		Assert.Equal( "Stage2", Scene );
		Assert.Equal( 1, Pref( "best_time1" ) );
		Assert.Equal( 3, Pref( "Stars1" ) );
	}

	/// <summary>
	/// Seeded Stage1 results show that finishing Stage3 writes only under suffix 3; 70 frames count
	/// as a 1-second best.
	/// </summary>
	[Fact]
	public void FromTheMenuThroughTrackThreeAFinishedStageThreeKeepsItsOwnResultsAndLeadsToStageFour() {
		PlayerPrefs.SetInt( "best_time1", 9 );
		PlayerPrefs.SetInt( "Stars1", 2 );
		this.Start();
		this.Do( "frames 1", "click Start_Btn", "click Play_Btn", "frames 1", "click Next_Btn", "click Next_Btn", "click Play_Btn", "frames 1" );
		Assert.Equal( "Stage3", Scene );

		this.Do( "click Tap_To_Play", "frames 70" );
		this.Finish( 3 );
		this.Do( "click Next_Btn" );

		Assert.Equal( "Stage4", Scene );
		Assert.Equal( 1, Pref( "best_time3" ) );
		Assert.Equal( 3, Pref( "Stars3" ) );
		Assert.Equal( 9, Pref( "best_time1" ) );
		Assert.Equal( 2, Pref( "Stars1" ) );
	}

	/// <summary>
	/// Each tap must act once: two taps on Music flip 0 and back to 1, and each later tap loads,
	/// pauses or resumes one step.
	/// </summary>
	[Fact]
	public void OnAndroidTapsAloneLeadFromTheMenuThroughTrackTwoToStageThreeEachActingOnce() {
		this.Start( "--android" );
		this.Do( "frames 1", "tap Music_Btn" );
		Assert.Equal( 0, Pref( "Music_main_back_ground" ) );
		this.Do( "tap Music_Btn" );
		Assert.Equal( 1, Pref( "Music_main_back_ground" ) );

		this.Do( "tap Start_Btn", "frames 1" );
		Assert.Equal( "Select-Bike-Level", Scene );
		this.Do( "tap Play_Btn", "frames 1", "tap Next_Btn" );
		Assert.Equal( "track_2", Texture( "Track_Picture" ) );
		this.Do( "tap Play_Btn", "frames 1" );
		Assert.Equal( "Stage2", Scene );

		this.Do( "tap Tap_To_Play" );
		Assert.Equal( 1, Time.timeScale );
		this.Do( "tap Pause_Btn" );
		Assert.Equal( 0, Time.timeScale );
		this.Do( "tap Resume_Btn", "frames 1" );
		Assert.Equal( 1, Time.timeScale );

		this.Finish( 3 );
		this.Do( "tap Next_Btn", "frames 1" );
		Assert.Equal( "Stage3", Scene );
		Assert.Equal( 3, Pref( "Stage-no" ) );
	}

	/// <summary>
	/// A bike at (20, 3, 0) puts the camera at (20, 4.8, -1.5) a frame later: same x, 1.8 higher
	/// and 1.5 back in z.
	/// </summary>
	[Fact]
	public void FollowCameraStaysAboveAndBehindTheBike() {
		this.Ride();
		Find( "MotorCycle" ).transform.position = new Vector3( 20, 3, 0 );

		this.Do( "frames 1" );

		Vector3 camera = Find( "Main_Camera" ).transform.position;
		Assert.Equal( 20, camera.x, 3 );
		Assert.Equal( 4.8f, camera.y, 3 );
		Assert.Equal( -1.5f, camera.z, 3 );
	}

	/// <summary>
	/// GUI clicks at fixed points work the overlay: (20, 20) opens the body sliders, (160, 20) the
	/// wheel sliders, (260, 20) the info labels with torque rounded to two places, and (330, 20)
	/// closes it, leaving only the open label.
	/// </summary>
	[Fact]
	public void SettingsPanelOpensWritesLiveValuesShowsInfoAndCloses() {
		this.Ride();

		this.Do( "gui 20 20", "gui 165 100" );
		Assert.Equal( 50.5f, Bike.mass, 2 );

		this.Do( "gui 160 20", "gui 155 100" );
		Assert.All( Bike.parts.wheels, wheel => Assert.Equal( 1.05f, wheel.size, 2 ) );

		this.Do( "enter Race_Btn", "frames 5", "gui 260 20" );
		Assert.Contains( "Torgue:", EngineHost.guiLabels );
		Assert.True( Bike.currentTorgue > 0 );
		Assert.Contains( System.Math.Round( Bike.currentTorgue, 2 ).ToString(), EngineHost.guiLabels );
		Assert.Contains( "BackWheel", EngineHost.guiLabels );

		this.Do( "gui 330 20", "frames 1" );
		Assert.Equal( new[] { "[Open Settings]" }, EngineHost.guiLabels );
	}

	/// <summary>
	/// Opening a tab clamps values out of range: mass 500 to 100, max speed 0 to 0.5, and a
	/// first-wheel size of 5 shows up as 2 on the second wheel.
	/// </summary>
	[Fact]
	public void SettingsSlidersClampTheLiveValuesToTheirRanges() {
		this.Ride();
		Bike.mass = 500;
		Bike.maxSpeed = 0;
		Bike.parts.wheels[0].size = 5;

		this.Do( "gui 20 20" );
		Assert.Equal( 100, Bike.mass );
		Assert.Equal( 0.5f, Bike.maxSpeed );

		this.Do( "gui 160 20" );
		Assert.Equal( 2, Bike.parts.wheels[1].size );
	}
}
