using UnityEngine;

/// <summary>
/// Exposes h and v for touch or UI code to write; this script only forwards them to the vehicle.
/// </summary>
public class V2DInputController : MonoBehaviour {
	
	public float h = 0.0f;
	public float v = 0.0f;
	
	private Vehicle2D _vehicle;

	public bool is_break_pressed;
	
	/// <summary>
	/// Called when 'Play' started
	/// </summary>
	void Start () {
		this.is_break_pressed = false;
		this.h = 0.0f;
		this.v = 0.0f;
	}
	
		public Vehicle2D vehicle	{
		get {
			if ( this._vehicle == null ) 
				this._vehicle = this.GetComponent<Vehicle2D>();
			
			return this._vehicle;
		}
	}
	
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {

		// Torque follows every frame; the brake is applied or released every frame as well, so the
		// flag has to stay set for as long as braking should last.
		this.vehicle.SetTorque(this.v);
		
		if(is_break_pressed)
		this.vehicle.StepOnBrake();
		else
		this.vehicle.ReleaseWheels();
	}
	
	/// <summary>
	/// Called on every fixed physics step
	/// </summary>
	void FixedUpdate () {
		// Tilt goes through the physics step so it lines up with the rigidbody updates.
		this.vehicle.SetTilt(this.h);
	}
	
}
