using UnityEngine;

/// <summary>
/// A wheel with its own Rigidbody and Collider, hanging under a Suspension2D.
/// </summary>
public class Wheel2D : MonoBehaviour {

	public Suspension2D suspension {
		get {
			return this.transform.parent.GetComponent<Suspension2D>();
		}
	}

	/// <summary>
	/// The wheel's scale, the same on every axis.
	/// </summary>
	public float size {
		get {
			return this.transform.localScale.x;
		}
		set {
			this.transform.localScale = new Vector3( value, value, value );
		}
	}

	public float mass {
		get {
			return this.rigidbody.mass;
		}
		set {
			this.rigidbody.mass = value;
		}
	}

	/// <summary>
	/// Grip, kept as its collider's friction.
	/// </summary>
	public float tenacity {
		get {
			return this.collider.material.dynamicFriction;
		}
		set {
			this.collider.material.dynamicFriction = value;
		}
	}

	/// <summary>
	/// How fast it turns now, in radians per second.
	/// </summary>
	public float angularSpeed {
		get {
			return this.rigidbody.angularVelocity.magnitude;
		}
	}

	/// <summary>
	/// How far the suspension has moved from its rest position, at most the full stroke.
	/// </summary>
	public float suspensionCompressionDistance {
		get {
			return Mathf.Min( ( this.suspension.transform.localPosition - this.suspension.restPosition ).magnitude, this.suspension.Stroke );
		}
	}

	public float suspensionCompressionPercentage {
		get {
			return this.suspensionCompressionDistance / this.suspension.Stroke * 100.0f;
		}
	}
}
