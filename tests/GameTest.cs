using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is global: one test at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Each test is a new run of the start program: nothing stored, time running, a desktop player.
/// </summary>
public abstract class GameTest {

	protected readonly StringWriter output = new StringWriter();

	protected GameTest() {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		EngineHost.urlsOpened.Clear();
		EngineHost.quitRequested = false;
		EngineHost.output = this.output;
		VehicleChoose.v2D = "ShowBike";
		typeof( tap_to_play ).GetField( "add_num", BindingFlags.NonPublic | BindingFlags.Static ).SetValue( null, 0 );
	}

	protected void Start( params string[] args ) {
		Program.Start( args );
	}

	protected void Do( params string[] lines ) {
		foreach ( string line in lines )
			Commands.Run( line, this.output );
	}

	/// <summary>
	/// A stage started and tapped to play, with sound on.
	/// </summary>
	protected void Ride( string stage = "Stage1" ) {
		PlayerPrefs.SetInt( "Volume_main_back_ground", 1 );
		this.Start( stage );
		this.Do( "click Tap_To_Play" );
	}

	/// <summary>
	/// Touches each of the stage's first stars, then reaches the finish.
	/// </summary>
	protected void Finish( int stars ) {
		for ( int star = 1; star <= stars; star++ )
			this.Do( "contact Star" + star + " MotorCycle" );
		this.Do( "contact MotorCycle Finish", "frames 1" );
	}

	protected static GameObject Find( string name ) {
		return GameObject.Find( name );
	}

	/// <summary>
	/// An object of the loaded scene, shown or hidden.
	/// </summary>
	protected static GameObject Any( string name ) {
		return EngineHost.sceneObjects.First( go => go.name == name );
	}

	protected static string Texture( string name ) {
		return Find( name ).GetComponent<GUITexture>().texture.name;
	}

	protected static string Text( string name ) {
		return Find( name ).GetComponent<GUIText>().text;
	}

	protected static int Pref( string key ) {
		return PlayerPrefs.GetInt( key );
	}

	protected static string Scene {
		get { return Application.loadedLevelName; }
	}

	protected static BikeControl Bike {
		get { return Find( "MotorCycle" ).GetComponent<BikeControl>(); }
	}
}
