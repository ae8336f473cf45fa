// Stand-in for the Unity engine, not Unity itself: only the members this game's scripts call, run by EngineHost.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// Base of everything in a scene; a destroyed object compares equal to null, as in Unity.
	/// </summary>
	public class Object {

		public virtual string name { get; set; }

		internal bool destroyed;

		/// <summary>
		/// The object and its children leave the scene at the end of the frame.
		/// </summary>
		public static void Destroy( GameObject obj ) {
			EngineHost.destroyQueue.Add( obj );
		}

		public static bool operator ==( Object a, Object b ) {
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if ( aNull || bNull )
				return aNull && bNull;
			return ReferenceEquals( a, b );
		}

		public static bool operator !=( Object a, Object b ) {
			return !( a == b );
		}
	}

	public enum SendMessageOptions {
		RequireReceiver,
		DontRequireReceiver
	}

	/// <summary>
	/// A named object of the loaded scene holding its components; only active ones are found.
	/// </summary>
	public sealed class GameObject : Object {

		internal readonly List<Component> components = new List<Component>();
		private readonly Transform _transform;
		private bool active = true;

		public string tag = "Untagged";

		public GameObject( string name ) {
			this.name = name;
			this._transform = this.AddComponent<Transform>();
			EngineHost.objects.Add( this );
		}

		public Transform transform {
			get { return this._transform; }
		}

		public bool activeSelf {
			get { return this.active; }
		}

		public bool activeInHierarchy {
			get {
				return this.active && !this.destroyed && ( this._transform.parent == null || this._transform.parent.gameObject.activeInHierarchy );
			}
		}

		/// <summary>
		/// Showing an object wakes it and its shown children: Awake the first time, OnEnable each time.
		/// </summary>
		public void SetActive( bool value ) {
			if ( this.active == value )
				return;
			this.active = value;
			if ( value && !EngineHost.building )
				EngineHost.Activate( this );
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			this.components.Add( component );
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return this.components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// This object's components of type T, then those of its active children, depth first.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component {
			List<T> found = new List<T>( this.components.OfType<T>() );
			foreach ( Transform child in this._transform.children )
				if ( child.gameObject.activeInHierarchy )
					found.AddRange( child.gameObject.GetComponentsInChildren<T>() );
			return found.ToArray();
		}

		public void SendMessage( string methodName ) {
			this.SendMessage( methodName, null, SendMessageOptions.RequireReceiver );
		}

		/// <summary>
		/// Calls the named method, public or private, on each script here; a missing receiver is
		/// logged, not thrown.
		/// </summary>
		public void SendMessage( string methodName, object value, SendMessageOptions options ) {
			bool received = false;
			foreach ( MonoBehaviour script in this.components.OfType<MonoBehaviour>().ToList() )
				received |= EngineHost.Invoke( script, methodName, value );
			if ( !received && options == SendMessageOptions.RequireReceiver )
				EngineHost.Log( "SendMessage " + methodName + " has no receiver on " + this.name + "!" );
		}

		public AudioSource audio {
			get { return this.GetComponent<AudioSource>(); }
		}

		public Rigidbody rigidbody {
			get { return this.GetComponent<Rigidbody>(); }
		}

		public Collider collider {
			get { return this.GetComponent<Collider>(); }
		}

		public static GameObject Find( string name ) {
			return EngineHost.objects.FirstOrDefault( go => go.name == name && go.activeInHierarchy );
		}

		public static GameObject FindGameObjectWithTag( string tag ) {
			return EngineHost.objects.FirstOrDefault( go => go.tag == tag && go.activeInHierarchy );
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return this.gameObject.name; }
			set { this.gameObject.name = value; }
		}

		public string tag {
			get { return this.gameObject.tag; }
		}

		public Transform transform {
			get { return this.gameObject.transform; }
		}

		public AudioSource audio {
			get { return this.gameObject.audio; }
		}

		public Rigidbody rigidbody {
			get { return this.gameObject.rigidbody; }
		}

		public Collider collider {
			get { return this.gameObject.collider; }
		}

		public T GetComponent<T>() where T : Component {
			return this.gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : Component {
			return this.gameObject.GetComponentsInChildren<T>();
		}
	}

	public class Behaviour : Component {
	}

	/// <summary>
	/// A script: EngineHost calls its Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate and
	/// OnGUI by name, as Unity does.
	/// </summary>
	public class MonoBehaviour : Behaviour {

		internal bool awoken;
		internal bool started;

		public static void print( object message ) {
			EngineHost.Log( message == null ? "Null" : message.ToString() );
		}
	}

	[System.AttributeUsage( System.AttributeTargets.Class, AllowMultiple = true )]
	public sealed class RequireComponent : System.Attribute {

		public RequireComponent( System.Type type ) {
		}
	}
}
