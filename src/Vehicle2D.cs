using UnityEngine;

/// <summary>
/// A 2D vehicle on a body with a Rigidbody: turns its wheels with torque, brakes them, tilts the
/// body and holds its speed under maxSpeed.
/// </summary>
public class Vehicle2D : MonoBehaviour {

	/// <summary>
	/// Torque at full input; the input scales it.
	/// </summary>
	public float torque = 50.0f;
	public float tiltPower = 20.0f;
	public float maxSpeed = 10.0f;
	public float maxWheelsRotationSpeed = 50.0f;

	private float _currentTorgue;
	private bool onBrake;
	private Vehicle2DParts _parts;

	//--------------------- MONO --------------------

	public virtual void Start () {
		this._parts = this.GetComponent<Vehicle2DParts>();
	}

	/// <summary>
	/// Turns every wheel by the current torque, or holds it still while braking.
	/// </summary>
	public virtual void FixedUpdate () {
		foreach (Wheel2D wheel in this.parts.wheels) {
			wheel.rigidbody.maxAngularVelocity = this.maxWheelsRotationSpeed;
			if ( this.onBrake )
				wheel.rigidbody.angularVelocity = Vector3.zero;
			else
				// Rolling forward along X turns a wheel clockwise, about -Z.
				wheel.rigidbody.AddTorque( Vector3.forward * -this.currentTorgue );
		}
	}

	//--------------------- CONTROL --------------------

	/// <summary>
	/// Input from -1 to 1 or beyond; the torque applied is input times torque.
	/// </summary>
	public void SetTorque( float input ) {
		this._currentTorgue = input * this.torque;
	}

	public void StepOnBrake() {
		this.onBrake = true;
	}

	public void ReleaseWheels() {
		this.onBrake = false;
	}

	/// <summary>
	/// Turns the body about its Z axis: a positive input leans it forward, clockwise.
	/// </summary>
	public void SetTilt( float input ) {
		this.rigidbody.AddTorque( Vector3.forward * -input * this.tiltPower );
	}

	/// <summary>
	/// Holds the body's speed at maxSpeed or under, keeping its direction.
	/// </summary>
	public void CalmSpeed() {
		if ( this.speed > this.maxSpeed )
			this.rigidbody.velocity = this.rigidbody.velocity.normalized * this.maxSpeed;
	}

	//--------------------- STATE --------------------

	public Vehicle2DParts parts {
		get {
			return this._parts;
		}
	}

	public float currentTorgue {
		get {
			return this._currentTorgue;
		}
	}

	public float speed {
		get {
			return this.rigidbody.velocity.magnitude;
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

	public float drag {
		get {
			return this.rigidbody.drag;
		}
		set {
			this.rigidbody.drag = value;
		}
	}

	public float angularDrag {
		get {
			return this.rigidbody.angularDrag;
		}
		set {
			this.rigidbody.angularDrag = value;
		}
	}
}
