/*
 * Each frame aims the fork at the suspension object, then zeroes the local Z angle so the fork
 * turns only about X and Y.
 */
using UnityEngine;

public class BikeBackFork : MonoBehaviour {
	
	public GameObject fork;	
	public GameObject suspension;
	
	void Update () {		
		this.fork.transform.LookAt( this.suspension.transform );
		this.fork.transform.localRotation = Quaternion.Euler( 
		                                                     new Vector3( 
		this.fork.transform.localRotation.eulerAngles.x,
		this.fork.transform.localRotation.eulerAngles.y,
		0 ) );
	}
	
}
