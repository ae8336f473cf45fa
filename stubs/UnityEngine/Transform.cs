// Stand-in for the Unity engine, not Unity itself: position and rotation composed through the parent.
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component {

		private Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3( 1, 1, 1 );

		/// <summary>
		/// Setting the parent keeps the local values, so the child moves with its new parent.
		/// </summary>
		public Transform parent {
			get { return this._parent; }
			set {
				if ( this._parent != null )
					this._parent.children.Remove( this );
				this._parent = value;
				if ( value != null )
					value.children.Add( this );
			}
		}

		public Vector3 position {
			get { return this._parent == null ? this.localPosition : this._parent.position + this._parent.rotation * this.localPosition; }
			set { this.localPosition = this._parent == null ? value : Quaternion.Inverse( this._parent.rotation ) * ( value - this._parent.position ); }
		}

		public Quaternion rotation {
			get { return this._parent == null ? this.localRotation : this._parent.rotation * this.localRotation; }
			set { this.localRotation = this._parent == null ? value : Quaternion.Inverse( this._parent.rotation ) * value; }
		}

		public Vector3 eulerAngles {
			get { return this.rotation.eulerAngles; }
		}

		/// <summary>
		/// Turns the forward (Z) axis toward the target, with the world's up kept up.
		/// </summary>
		public void LookAt( Transform target ) {
			Vector3 direction = target.position - this.position;
			if ( direction.magnitude > 0 )
				this.rotation = Quaternion.LookRotation( direction );
		}

		/// <summary>
		/// Turns about an axis of this transform's own space.
		/// </summary>
		public void Rotate( Vector3 axis, float angle ) {
			this.localRotation = this.localRotation * Quaternion.AngleAxis( angle, axis );
		}
	}
}
