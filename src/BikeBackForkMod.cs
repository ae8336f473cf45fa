/*
 * When a back fork is assigned, each frame aims it at the suspension, zeroes its local roll, adds
 * BackForkXModifayer degrees to X and then flips it 180 degrees about its forward axis.
 */
using UnityEngine;

public class BikeBackForkMod : MonoBehaviour {

	public Transform backFork;
	public GameObject suspension;
	public float BackForkXModifayer = 160f;
	
	void Update () {		
		if ( this.backFork != null ) {
			this.backFork.LookAt( this.suspension.transform );
			Vector3 rot = this.backFork.transform.localRotation.eulerAngles;
			rot.z = 0.0f;
			rot.x += this.BackForkXModifayer;
			this.backFork.transform.localRotation = Quaternion.Euler( rot );
			this.backFork.Rotate ( Vector3.forward, 180.0f );
		}
	}
	
}
