/*
 * A Wheel2D marked front or back. SetUp reparents it to a suspension and places it at that
 * suspension's origin.
 */
using UnityEngine;

public class Wheel : Wheel2D {

	public WheelType type;
	public GameObject source;

	public void SetUp( Suspension susp ) {
		this.transform.parent = susp.transform;
		this.transform.localPosition = Vector3.zero;
	}

	public void init(string bikeID, string wheelModel){

	}
}
