using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: loads scene 0, or the scene named as argument, and runs typed commands until the
/// input ends or the game quits. --android runs as an Android player.
/// </summary>
public static class Program {

	public static void Main( string[] args ) {
		Start( args );
		Console.WriteLine( Commands.Help );
		string line;
		while ( !EngineHost.quitRequested && ( line = Console.ReadLine() ) != null )
			Commands.Run( line, Console.Out );
	}

	/// <summary>
	/// Registers the scenes, sets the platform, loads the first scene and runs its first frame.
	/// </summary>
	public static void Start( string[] args ) {
		Scenes.Register();
		Application.platform = args.Contains( "--android" ) ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		string scene = args.FirstOrDefault( arg => !arg.StartsWith( "--" ) );
		if ( scene != null )
			EngineHost.Load( scene );
		else
			EngineHost.Load( 0 );
		EngineHost.RunFrame();
	}
}
