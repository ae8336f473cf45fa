// Stand-in for the Unity engine's player, not Unity itself: the calls a host program makes to load scenes built in code and run frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// Runs scripts as Unity's player loop does: Awake and OnEnable once a scene is built, Start
	/// before a script's first update, then FixedUpdate (not while time stands still), Update,
	/// LateUpdate and OnGUI each frame; destroys and a requested load come at the frame's end.
	/// </summary>
	public static class EngineHost {

		public static TextWriter output = Console.Out;
		public static readonly List<string> urlsOpened = new List<string>();
		public static bool quitRequested;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
		internal static bool building;
		internal static int loadedLevel = -1;

		private static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		private static int? pendingLoad;

		/// <summary>
		/// Adds a scene at the next build index, with the code that builds it.
		/// </summary>
		public static void AddScene( string name, Action build ) {
			scenes.Add( new KeyValuePair<string, Action>( name, build ) );
		}

		public static void Load( string name ) {
			Load( SceneIndex( name ) );
		}

		public static void Load( int index ) {
			if ( !InBuild( index ) )
				return;
			foreach ( GameObject go in objects.ToList() )
				Remove( go );
			loadedLevel = index;
			building = true;
			try {
				scenes[index].Value();
			} finally {
				building = false;
			}
			foreach ( GameObject go in objects.ToList() )
				if ( go.activeInHierarchy )
					foreach ( MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList() )
						if ( !script.awoken )
							Wake( script );
		}

		public static IEnumerable<GameObject> sceneObjects {
			get { return objects; }
		}

		public static IDictionary<string, int> playerPrefs {
			get { return PlayerPrefs.values; }
		}

		public static IList<string> guiLabels {
			get { return GUI.labels; }
		}

		/// <summary>
		/// The point the next OnGUI pass is clicked at.
		/// </summary>
		public static void ClickGUI( float x, float y ) {
			GUI.click = new Vector2( x, y );
		}

		public static void SetTouches( params Touch[] touches ) {
			Input.currentTouches = touches;
		}

		public static void SetKey( KeyCode key, bool held ) {
			if ( held )
				Input.keysHeld.Add( key );
			else
				Input.keysHeld.Remove( key );
		}

		public static void RunFrame() {
			Call( null );
			if ( Time.timeScale > 0 ) {
				Call( "FixedUpdate" );
				foreach ( GameObject go in objects.Where( go => go.activeInHierarchy ).ToList() )
					foreach ( Rigidbody body in go.components.OfType<Rigidbody>() )
						body.Step( Time.frameTime );
			}
			Call( "Update" );
			Call( "LateUpdate" );
			GUI.labels.Clear();
			Call( "OnGUI" );
			GUI.click = null;

			foreach ( GameObject go in destroyQueue.ToList() )
				Remove( go );
			destroyQueue.Clear();
			if ( pendingLoad.HasValue ) {
				int index = pendingLoad.Value;
				pendingLoad = null;
				Load( index );
			}
		}

		internal static void RequestLoad( int index ) {
			if ( InBuild( index ) )
				pendingLoad = index;
		}

		/// <summary>
		/// Whether a scene has that build index; one that hasn't is logged.
		/// </summary>
		private static bool InBuild( int index ) {
			if ( index >= 0 && index < scenes.Count )
				return true;
			Log( "Level " + index + " couldn't be loaded because it has not been added to the build settings." );
			return false;
		}

		internal static int SceneIndex( string name ) {
			return scenes.FindIndex( scene => scene.Key == name );
		}

		internal static string SceneName( int index ) {
			return index >= 0 && index < scenes.Count ? scenes[index].Key : "";
		}

		internal static void Log( string message ) {
			output.WriteLine( message );
		}

		/// <summary>
		/// Wakes an object just shown and its shown children.
		/// </summary>
		internal static void Activate( GameObject go ) {
			if ( !go.activeInHierarchy )
				return;
			foreach ( MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList() )
				Wake( script );
			foreach ( Transform child in go.transform.children.ToList() )
				Activate( child.gameObject );
		}

		private static void Wake( MonoBehaviour script ) {
			if ( !script.awoken ) {
				script.awoken = true;
				Invoke( script, "Awake", null );
			}
			Invoke( script, "OnEnable", null );
		}

		/// <summary>
		/// Calls the method on every script of the shown objects, starting each one first if it has
		/// not started; with no method, only the starts.
		/// </summary>
		private static void Call( string method ) {
			List<MonoBehaviour> scripts = objects.SelectMany( go => go.components.OfType<MonoBehaviour>() ).ToList();
			foreach ( MonoBehaviour script in scripts ) {
				if ( !script.gameObject.activeInHierarchy )
					continue;
				if ( !script.started ) {
					script.started = true;
					Invoke( script, "Start", null );
				}
				if ( method != null )
					Invoke( script, method, null );
			}
		}

		/// <summary>
		/// Calls the script's own method of that name, if it has one; an exception is logged and the
		/// frame goes on.
		/// </summary>
		internal static bool Invoke( MonoBehaviour script, string name, object argument ) {
			MethodInfo method = Method( script.GetType(), name );
			if ( method == null )
				return false;
			try {
				method.Invoke( script, method.GetParameters().Length == 0 ? null : new object[] { argument } );
			} catch ( TargetInvocationException e ) {
				Log( e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + script.GetType().Name + "." + name + " on " + script.name + ")" );
			}
			return true;
		}

		private static MethodInfo Method( Type type, string name ) {
			string key = type.FullName + "." + name;
			MethodInfo found;
			if ( methods.TryGetValue( key, out found ) )
				return found;
			for ( Type t = type; found == null && t != typeof( MonoBehaviour ); t = t.BaseType )
				found = t.GetMethod( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly );
			methods[key] = found;
			return found;
		}

		private static void Remove( GameObject go ) {
			foreach ( Transform child in go.transform.children.ToList() )
				Remove( child.gameObject );
			go.destroyed = true;
			foreach ( Component component in go.components )
				component.destroyed = true;
			objects.Remove( go );
		}
	}
}
