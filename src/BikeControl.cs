using UnityEngine;

/// <summary>
/// Bike built on Vehicle2D; on every physics step it places the fork visuals against the suspension
/// joints.
/// </summary>
[RequireComponent (typeof ( BikeParts ))]
public class BikeControl :Vehicle2D {
	
	/// <summary>
	/// The force.
	/// </summary>
	public float force;  
	public float accelerationFallOf = 0.3f;
	
	/// <summary>
	/// The fork.
	/// </summary>
	public Transform Fork;
	private Vector3 forkOffset;

	public Transform backFork;

	public float BackForkXModifayer = 160f;

	private ConfigurableJoint forwardSuspension;
	private ConfigurableJoint backSuspension;
	
	//--------------------- MONO --------------------

	public  GameObject source;

	public override void Start () {
		base.Start ();
		// Needs child wheels named exactly "ForwardWheel" and "BackWheel".
		this.forwardSuspension = this.parts.GetWheelByName("ForwardWheel").suspension.suspensionJoint;
		this.backSuspension = this.parts.GetWheelByName("BackWheel").suspension.suspensionJoint;
		// Captures the rest gap between fork and front joint so the fork keeps it when the
		// suspension moves.
		if ( this.Fork != null ) 	
			this.forkOffset = this.Fork.localPosition - this.forwardSuspension.transform.localPosition;
	}
	
	/// <summary>
	/// Setps the on gas forward.
	/// </summary>
	// GAS events 
	void SetpOnGasForward() {
		this.ReleaseWheels();
	}
	
	/// <summary>
	/// Setps the on gas back.
	/// </summary>
	void SetpOnGasBack() {
		this.ReleaseWheels();
		
	}

	public override void FixedUpdate(  ) {

		base.FixedUpdate();

		
		// ------------------- POZITION FORKS -------------------
		if ( this.Fork != null ) {
			this.Fork.localPosition = this.forwardSuspension.transform.localPosition + this.forkOffset;
		}

		if ( this.backFork != null ) {
			// Aims the swingarm at the rear joint, drops roll, then adds the X offset and a 180
			// degree turn about Z so the model's own axes line up.
			this.backFork.LookAt( this.backSuspension.transform );
			Vector3 rot = this.backFork.transform.localRotation.eulerAngles;
			rot.z = 0.0f;
			rot.x += this.BackForkXModifayer;
			this.backFork.transform.localRotation = Quaternion.Euler( rot );
			this.backFork.Rotate ( Vector3.forward, 180.0f );
		}
		//---------------------- STABILITY LIMITS -----------------------

		this.CalmSpeed();
		
	}
	
	/// <summary>
	/// The min torgue.
	/// </summary>
	public float minTorgue {
		get {
			// The minimum is always a tenth of force: force 50 gives 5.
			return this.force * 0.1f;
		}	
	}

	/// <summary>
	/// The max torgue.
	/// </summary>
	public float maxTorgue {
		get {
			return this.force;
		}		
		set {
			this.force = value;
		}
	}
	
}
