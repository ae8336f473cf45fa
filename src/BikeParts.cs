/*
 * In Awake, finds the front and back Suspension and Wheel among this object and its children by
 * their type field, and exposes them through read-only properties. RegisterWheels can later
 * replace both wheels directly.
 */
using UnityEngine;

public class BikeParts : Vehicle2DParts {
	
	private Suspension _backdSuspension;
	private Suspension _forwardSuspension;

	private Wheel _backWheel;
	private Wheel _forwardWheel;

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake () {		
		// When several components share a type, the last one in the returned order wins. When none
		// matches, the field stays null.
		Suspension[] susps = this.gameObject.transform.GetComponentsInChildren<Suspension>();
		
		foreach (Suspension susp in susps) {
			if ( susp.type == SuspensionType.FORWARD )
				this._forwardSuspension = susp;
			if ( susp.type == SuspensionType.BACK )
				this._backdSuspension = susp;			
		}

		Wheel[] wheels = this.gameObject.transform.GetComponentsInChildren<Wheel>();
		
		foreach (Wheel wheel in wheels) {
			if ( wheel.type == WheelType.FORWARD )
				this._forwardWheel = wheel;
			if ( wheel.type == WheelType.BACK )
				this._backWheel = wheel;			
		}

	}
	
	
	public void RegisterWheels( Wheel forward, Wheel back ) {
		this._backWheel = back;
		this._forwardWheel = forward;
	}

	public Suspension backdSuspension {
		get {
			return this._backdSuspension;
		}
	}
	
	public Suspension forwardSuspension {
		get {
			return this._forwardSuspension;
		}
	}

	public Wheel backWheel {
		get {
			return this._backWheel;
		}
	}
	
	public Wheel forwardWheel {
		get {
			return this._forwardWheel;
		}
	}
	
}
