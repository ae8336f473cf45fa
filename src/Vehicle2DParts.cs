using UnityEngine;

/// <summary>
/// The wheels under a vehicle, found on first use; no Awake here, since subclasses declare their
/// own.
/// </summary>
public class Vehicle2DParts : MonoBehaviour {

	private Wheel2D[] _wheels;

	public Wheel2D[] wheels {
		get {
			if ( this._wheels == null )
				this.Refresh();
			return this._wheels;
		}
	}

	/// <summary>
	/// Finds the wheels again, as after one was destroyed.
	/// </summary>
	public void Refresh() {
		this._wheels = this.GetComponentsInChildren<Wheel2D>();
	}

	public Wheel2D GetWheelByName( string name ) {
		foreach (Wheel2D wheel in this.wheels) {
			if ( wheel.name == name )
				return wheel;
		}
		return null;
	}
}
