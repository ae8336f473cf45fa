/*
 * Covers the bike and track selection scenes: paging through choices kept in PlayerPrefs, the
 * previews that follow them, the hangar camera's orbit and the move to the next scene.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : GameTest {

	/// <summary>
	/// Bike 2 shows neither Play nor Buy, while going back to bike 1 brings Play back.
	/// </summary>
	[Fact]
	public void NextAndBackSwapTheBikeAndItsButtons() {
		this.Start( "Select-Bike-Level" );

		this.Do( "click Next_Btn" );

		Assert.Equal( 2, Pref( "Bike_Selected_Number" ) );
		Assert.Equal( "bike_2", Texture( "Bike_Picture" ) );
		Assert.Null( Find( "Play_Btn" ) );
		Assert.Null( Find( "Buy_Btn" ) );

		this.Do( "click Back_Btn" );

		Assert.Equal( 1, Pref( "Bike_Selected_Number" ) );
		Assert.Equal( "bike_1", Texture( "Bike_Picture" ) );
		Assert.NotNull( Find( "Play_Btn" ) );
	}

	/// <summary>
	/// The swap works both ways between 1 and 2; any other stored number, such as 3, is left as it
	/// is.
	/// </summary>
	[Theory]
	[InlineData( "Back_Btn", 1, 2 )]
	[InlineData( "Next_Btn", 2, 1 )]
	[InlineData( "Next_Btn", 3, 3 )]
	public void BikeSwapBothWaysAndAnUnknownNumberKept( string button, int stored, int expected ) {
		PlayerPrefs.SetInt( "Bike_Selected_Number", stored );
		this.Start( "Select-Bike-Level" );

		this.Do( "click " + button );

		Assert.Equal( expected, Pref( "Bike_Selected_Number" ) );
	}

	[Fact]
	public void PlayLoadsTrackSelection() {
		this.Start( "Select-Bike-Level" );
		GameObject loading = Any( "Loading_Picture" );

		this.Do( "click Play_Btn" );

		Assert.True( loading.activeSelf );
		Assert.Equal( "Select-Track-Level", Scene );
	}

	/// <summary>
	/// The camera sits 6 units from the bike model and faces it: stepping 6 units along its forward
	/// direction lands on the target.
	/// </summary>
	[Fact]
	public void HangarCameraOrbitsItsTargetAtDistanceSix() {
		this.Start( "Select-Bike-Level" );

		Transform camera = Find( "Hangar_Camera" ).transform;
		Vector3 target = Find( "Bike_Model" ).transform.position;
		Assert.Equal( 6.0f, ( camera.position - target ).magnitude, 3 );
		Assert.Equal( 0.0f, ( camera.position + camera.rotation * Vector3.forward * 6.0f - target ).magnitude, 3 );
	}

	/// <summary>
	/// ClampAngle adds or subtracts 360 once, then clamps: 400 becomes 40; -400 becomes -40 and
	/// clamps to -20; 100 clamps to 80; 30 is kept.
	/// </summary>
	[Theory]
	[InlineData( 400, 40 )]
	[InlineData( -400, -20 )]
	[InlineData( 100, 80 )]
	[InlineData( 30, 30 )]
	public void ClampAngleTurnsOnceThenClamps( float angle, float expected ) {
		Assert.Equal( expected, AngarCamera.ClampAngle( angle, -20, 80 ), 3 );
	}

	/// <summary>
	/// Tracks wrap: back from 1 gives 4, and next from 4 gives 1.
	/// </summary>
	[Fact]
	public void NextAndBackWrapTheTrackAndThePreviewFollows() {
		this.Start( "Select-Track-Level" );
		this.Do( "frames 1" );

		this.Do( "click Back_Btn", "frames 1" );

		Assert.Equal( 4, Pref( "track_Selected_Number" ) );
		Assert.Equal( "track_4", Texture( "Track_Picture" ) );

		this.Do( "click Next_Btn", "frames 1" );

		Assert.Equal( 1, Pref( "track_Selected_Number" ) );
		Assert.Equal( "track_1", Texture( "Track_Picture" ) );
	}

	/// <summary>
	/// Within the range the number steps by one; a stored 9 is kept.
	/// </summary>
	[Theory]
	[InlineData( "Next_Btn", 2, 3 )]
	[InlineData( "Back_Btn", 3, 2 )]
	[InlineData( "Next_Btn", 9, 9 )]
	public void TrackStepsAndAnUnknownNumberKept( string button, int stored, int expected ) {
		PlayerPrefs.SetInt( "track_Selected_Number", stored );
		this.Start( "Select-Track-Level" );
		this.Do( "frames 1" );

		this.Do( "click " + button );

		Assert.Equal( expected, Pref( "track_Selected_Number" ) );
	}

	/// <summary>
	/// Time.timeScale is zeroed first to show the scene sets it to 1 on start; stored track 3 leads
	/// to Stage3 one frame after the click.
	/// </summary>
	[Fact]
	public void PlayShowsLoadingAndLoadsTheChosenTrackWithTimeRunning() {
		PlayerPrefs.SetInt( "track_Selected_Number", 3 );
		Time.timeScale = 0;
		this.Start( "Select-Track-Level" );
		Assert.Equal( 1, Time.timeScale );
		this.Do( "frames 1" );
		GameObject loading = Any( "Loading_Screen" );

		this.Do( "click Play_Btn" );
		Assert.True( loading.activeSelf );
		this.Do( "frames 1" );

		Assert.Equal( "Stage3", Scene );
	}
}
