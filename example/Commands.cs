using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The typed commands of the start program: each is a player's input, then the frames it takes.
/// </summary>
public static class Commands {

	public const string Help = "commands: click NAME, enter NAME, up NAME, exit NAME, tap NAME, back, gui X Y, contact A B, part A B, frames N, show";

	public static void Run( string line, TextWriter output ) {
		string[] words = line.Split( (char[])null, StringSplitOptions.RemoveEmptyEntries );
		if ( words.Length == 0 )
			return;
		string name = words.Length > 1 ? words[1] : null;
		switch ( words[0] + "/" + ( words.Length - 1 ) ) {
		case "click/1":
			Mouse( output, name, "OnMouseEnter", "OnMouseUp", "OnMouseExit" );
			break;
		case "enter/1":
			Mouse( output, name, "OnMouseEnter" );
			break;
		case "up/1":
			Mouse( output, name, "OnMouseUp" );
			break;
		case "exit/1":
			Mouse( output, name, "OnMouseExit" );
			break;
		case "tap/1":
			Tap( output, name );
			break;
		case "back/0":
			EngineHost.SetKey( KeyCode.Escape, true );
			EngineHost.RunFrame();
			EngineHost.SetKey( KeyCode.Escape, false );
			break;
		case "gui/2":
			float x, y;
			if ( !Number( words[1], out x ) || !Number( words[2], out y ) ) {
				output.WriteLine( "gui takes two numbers: " + line );
				return;
			}
			EngineHost.ClickGUI( x, y );
			EngineHost.RunFrame();
			break;
		case "contact/2":
		case "part/2":
			Contact( output, words[0] == "part", name, words[2] );
			break;
		case "frames/1":
			int frames;
			if ( !int.TryParse( name, out frames ) ) {
				output.WriteLine( "frames takes a number: " + line );
				return;
			}
			for ( int i = 0; i < frames; i++ )
				EngineHost.RunFrame();
			break;
		case "show/0":
			Show( output );
			break;
		default:
			output.WriteLine( "unknown command: " + line + " (" + Help + ")" );
			break;
		}
	}

	/// <summary>
	/// The mouse events on an active object, in order, then a frame.
	/// </summary>
	private static void Mouse( TextWriter output, string name, params string[] events ) {
		GameObject go = Find( output, name );
		if ( go == null )
			return;
		foreach ( string message in events )
			go.SendMessage( message, null, SendMessageOptions.DontRequireReceiver );
		EngineHost.RunFrame();
	}

	/// <summary>
	/// A touch begins on the object's picture for one frame and ends there the next. As on a player
	/// that turns touches into mouse input, the object also gets OnMouseEnter with the touch's start,
	/// then OnMouseUp and OnMouseExit with its end.
	/// </summary>
	private static void Tap( TextWriter output, string name ) {
		GameObject go = Find( output, name );
		if ( go == null )
			return;
		GUITexture picture = go.GetComponent<GUITexture>();
		if ( picture == null ) {
			output.WriteLine( name + " has no picture to tap" );
			return;
		}
		Vector2 center = new Vector2( picture.pixelInset.x + picture.pixelInset.width / 2, picture.pixelInset.y + picture.pixelInset.height / 2 );
		EngineHost.SetTouches( new Touch { phase = TouchPhase.Began, position = center } );
		go.SendMessage( "OnMouseEnter", null, SendMessageOptions.DontRequireReceiver );
		EngineHost.RunFrame();
		EngineHost.SetTouches( new Touch { phase = TouchPhase.Ended, position = center } );
		go.SendMessage( "OnMouseUp", null, SendMessageOptions.DontRequireReceiver );
		go.SendMessage( "OnMouseExit", null, SendMessageOptions.DontRequireReceiver );
		EngineHost.RunFrame();
		EngineHost.SetTouches();
	}

	/// <summary>
	/// The physics reports two objects touching, or parting, for one step; a trigger on either side
	/// makes it a trigger contact. Time standing still runs no physics step.
	/// </summary>
	private static void Contact( TextWriter output, bool parting, string nameA, string nameB ) {
		GameObject a = Find( output, nameA );
		GameObject b = Find( output, nameB );
		if ( a == null || b == null )
			return;
		if ( a.collider == null || b.collider == null ) {
			output.WriteLine( "both need a collider: " + nameA + ", " + nameB );
			return;
		}
		if ( Time.timeScale > 0 ) {
			bool trigger = a.collider.isTrigger || b.collider.isTrigger;
			string message = parting ? "OnCollisionExit" : trigger ? "OnTriggerStay" : "OnCollisionStay";
			a.SendMessage( message, trigger && !parting ? (object)b.collider : new Collision { collider = b.collider }, SendMessageOptions.DontRequireReceiver );
			b.SendMessage( message, trigger && !parting ? (object)a.collider : new Collision { collider = a.collider }, SendMessageOptions.DontRequireReceiver );
		}
		EngineHost.RunFrame();
	}

	private static GameObject Find( TextWriter output, string name ) {
		GameObject go = GameObject.Find( name );
		if ( go == null )
			output.WriteLine( "no active object named " + name );
		return go;
	}

	private static bool Number( string word, out float value ) {
		return float.TryParse( word, NumberStyles.Float, CultureInfo.InvariantCulture, out value );
	}

	/// <summary>
	/// The loaded scene and what each active object shows, the last OnGUI pass, URLs and ads, and
	/// the stored settings.
	/// </summary>
	public static void Show( TextWriter output ) {
		output.WriteLine( "scene " + Application.loadedLevel + " " + Application.loadedLevelName + ", time scale " + Time.timeScale );
		foreach ( GameObject go in EngineHost.sceneObjects.Where( go => go.activeInHierarchy ) ) {
			string line = "  " + go.name;
			GUITexture picture = go.GetComponent<GUITexture>();
			if ( picture != null )
				line += " texture=" + picture.texture.name;
			GUIText text = go.GetComponent<GUIText>();
			if ( text != null )
				line += " text=\"" + text.text + "\"";
			AudioSource audio = go.audio;
			if ( audio != null )
				line += " audio=" + ( audio.isPlaying ? "playing" : "stopped" ) + " volume=" + audio.volume + ( audio.lastOneShot != null ? " played=" + audio.lastOneShot.name : "" );
			if ( go.transform.position.magnitude > 0 )
				line += " position=" + go.transform.position;
			if ( go.rigidbody != null )
				line += " rotation=" + go.transform.eulerAngles + " speed=" + Math.Round( go.rigidbody.velocity.magnitude, 2 );
			output.WriteLine( line );
		}
		if ( EngineHost.guiLabels.Count > 0 )
			output.WriteLine( "gui: " + string.Join( " | ", EngineHost.guiLabels ) );
		output.WriteLine( "urls opened: " + string.Join( " ", EngineHost.urlsOpened ) );
		output.WriteLine( "ads shown: interstitial " + AdsManager.SharedObject().interstitialsShown + ", chartboost " + ChartBoostAdds.adsShown );
		output.WriteLine( "prefs: " + string.Join( " ", EngineHost.playerPrefs.Select( pref => pref.Key + "=" + pref.Value ) ) );
	}
}
