/*
 * Checks the physics behind the bike, such as torque, wheel speed, lean, top speed, suspension and
 * forks, and the vehicle picker that reloads its scene with one vehicle or a challenge set.
 */
using UnityEngine;
using Xunit;

public class VehicleTests : GameTest {

	/// <summary>
	/// After 20 frames of throttle the input v sits between 2.0 and 2.2, and the torque one frame
	/// later equals v times 30.
	/// </summary>
	[Fact]
	public void TorqueIsTheInputTimesTheVehicleTorque() {
		this.Ride();
		Bike.torque = 30;

		this.Do( "enter Race_Btn", "frames 20" );
		float input = Find( "MotorCycle" ).GetComponent<V2DInputController>().v;

		this.Do( "frames 1" );

		Assert.InRange( input, 2.0f, 2.2f );
		Assert.Equal( input * 30, Bike.currentTorgue, 3 );
	}

	/// <summary>
	/// A cap of 4 holds every wheel between 3.9 and 4.0; braking stops them all, and two frames
	/// after release they turn again.
	/// </summary>
	[Fact]
	public void WheelsTurnUnderTorqueUpToTheirMaximumAndStopWhileBraking() {
		this.Ride();
		Bike.maxWheelsRotationSpeed = 4;

		this.Do( "enter Race_Btn", "frames 60" );
		Assert.All( Bike.parts.wheels, wheel => Assert.InRange( wheel.angularSpeed, 3.9f, 4.0f ) );

		this.Do( "enter Break_Btn", "frames 10" );
		Assert.All( Bike.parts.wheels, wheel => Assert.Equal( 0, wheel.angularSpeed ) );

		this.Do( "up Break_Btn", "frames 2" );
		Assert.All( Bike.parts.wheels, wheel => Assert.True( wheel.angularSpeed > 0 ) );
	}

	/// <summary>
	/// Leaning left rotates about z only: z lands between 0.1 and 180 while x stays 0.
	/// </summary>
	[Fact]
	public void LeaningLeftTurnsTheBodyBackAboutZ() {
		this.Ride();

		this.Do( "enter Left_Btn", "frames 10" );

		Vector3 euler = Find( "MotorCycle" ).transform.eulerAngles;
		Assert.InRange( euler.z, 0.1f, 180 );
		Assert.Equal( 0, euler.x, 3 );
	}

	/// <summary>
	/// Two jump pushes with the rear wheel grounded still leave the speed at exactly the maximum of
	/// 1.
	/// </summary>
	[Fact]
	public void SpeedIsHeldAtTheMaximum() {
		this.Ride();
		Bike.maxSpeed = 1;

		this.Do( "enter Jump_Btn", "contact Ground BackWheel", "contact Ground BackWheel", "frames 1" );

		Assert.Equal( 1, Bike.speed, 3 );
	}

	/// <summary>
	/// With a stroke of 0.2, raising the front suspension 0.05 gives 0.05 / 0.2 = 25%, and 0.5 is
	/// capped at 100%; the info tab prints the same value with a percent sign.
	/// </summary>
	[Theory]
	[InlineData( 0.05f, 25 )]
	[InlineData( 0.5f, 100 )]
	public void SuspensionCompressionIsAPercentageOfTheStroke( float moved, float percentage ) {
		this.Ride();
		Transform suspension = Find( "ForwardSuspension" ).transform;

		suspension.localPosition += Vector3.up * moved;

		Wheel2D wheel = Bike.parts.GetWheelByName( "ForwardWheel" );
		Assert.Equal( 0.2f, wheel.suspension.Stroke, 3 );
		Assert.Equal( percentage, wheel.suspensionCompressionPercentage, 2 );
		this.Do( "gui 20 20", "gui 260 20" );
		Assert.Contains( wheel.suspensionCompressionPercentage + "%", EngineHost.guiLabels );
	}

	/// <summary>
	/// Positions are compared as strings, so only the printed digits of (5, 2, 0) must match.
	/// </summary>
	[Fact]
	public void EachVehicleButtonReloadsWithThatVehicleAloneAtTheSpawnPoint() {
		this.Start( "Vehicles" );
		Assert.NotNull( Find( "Bike" ) );

		this.Do( "gui 450 560" );

		Assert.Equal( "Vehicles", Scene );
		Assert.Null( Find( "Bike" ) );
		Assert.Equal( new Vector3( 5, 2, 0 ).ToString(), Find( "Moto" ).transform.position.ToString() );

		this.Do( "gui 50 560" );
		Assert.Null( Find( "Moto" ) );
		Assert.NotNull( Find( "Coupe" ) );
	}

	[Fact]
	public void ChallengeShowsFourVehicles() {
		this.Start( "Vehicles" );

		this.Do( "gui 700 560" );

		foreach ( string vehicle in new[] { "Coupe", "PickUp", "BigFoot", "Moto" } )
			Assert.NotNull( Find( vehicle ) );
		Assert.Null( Find( "Bike" ) );
	}

	/// <summary>
	/// The back fork's local rotation must match between a stage and the vehicle scene. After both
	/// suspensions rise 0.05, the front fork keeps its offset and the back fork's forward axis
	/// points at the back suspension, with no roll about z.
	/// </summary>
	[Fact]
	public void ForksKeepTheirPlaceAgainstTheMovingSuspension() {
		this.Ride();
		this.Do( "frames 1" );
		Quaternion stageBackFork = Find( "BackFork" ).transform.localRotation;
		this.Start( "Vehicles" );
		Assert.True( ( stageBackFork.eulerAngles - Find( "BackFork" ).transform.localRotation.eulerAngles ).magnitude < 0.01f );
		this.Do( "gui 450 560", "frames 1" );
		Transform fork = Find( "Fork" ).transform;
		Transform backFork = Find( "BackFork" ).transform;
		Vector3 offset = fork.localPosition - Find( "ForwardSuspension" ).transform.localPosition;

		Find( "ForwardSuspension" ).transform.localPosition += Vector3.up * 0.05f;
		Find( "BackSuspension" ).transform.localPosition += Vector3.up * 0.05f;
		this.Do( "frames 1" );

		Assert.True( ( offset - fork.localPosition + Find( "ForwardSuspension" ).transform.localPosition ).magnitude < 0.001f );
		Vector3 toSuspension = ( Find( "BackSuspension" ).transform.position - backFork.position ).normalized;
		Assert.True( ( toSuspension - backFork.rotation * Vector3.forward ).magnitude < 0.001f );
		Assert.Equal( 0, backFork.localRotation.eulerAngles.z, 3 );
	}
}
