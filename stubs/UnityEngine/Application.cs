// Stand-in for the Unity engine, not Unity itself: scene loading, the platform, stored settings and time; URLs and quitting are only recorded.
using System.Collections.Generic;

namespace UnityEngine {

	public enum RuntimePlatform {
		LinuxPlayer,
		Android,
		IPhonePlayer
	}

	public static class Application {

		/// <summary>
		/// A desktop player unless the host sets another.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static int loadedLevel {
			get { return EngineHost.loadedLevel; }
		}

		public static string loadedLevelName {
			get { return EngineHost.SceneName( EngineHost.loadedLevel ); }
		}

		/// <summary>
		/// The scene is replaced at the end of the frame.
		/// </summary>
		public static void LoadLevel( string name ) {
			EngineHost.RequestLoad( EngineHost.SceneIndex( name ) );
		}

		public static void LoadLevel( int index ) {
			EngineHost.RequestLoad( index );
		}

		public static void OpenURL( string url ) {
			EngineHost.urlsOpened.Add( url );
			EngineHost.Log( "OpenURL " + url );
		}

		public static void Quit() {
			EngineHost.quitRequested = true;
			EngineHost.Log( "Quit" );
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {

		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static int GetInt( string key ) {
			return GetInt( key, 0 );
		}

		public static int GetInt( string key, int defaultValue ) {
			int value;
			return values.TryGetValue( key, out value ) ? value : defaultValue;
		}

		public static void SetInt( string key, int value ) {
			values[key] = value;
		}

		public static bool HasKey( string key ) {
			return values.ContainsKey( key );
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public static class Time {

		internal const float frameTime = 1.0f / 60.0f;

		public static float timeScale = 1.0f;

		public static float deltaTime {
			get { return frameTime * timeScale; }
		}
	}
}
