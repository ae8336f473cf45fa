/*
 * Start records the fork's local offset from the suspension, and Update reapplies it every frame
 * so the fork follows the suspension's travel.
 */
using UnityEngine;

public class BikeFork : MonoBehaviour {
	
	public GameObject fork;	
	public GameObject suspension;
	
	private Vector3 forkOffset;
	
	void Start () {
		this.forkOffset = this.fork.transform.localPosition - this.suspension.transform.localPosition;
	}
	
	void Update () {
		this.fork.transform.localPosition = this.suspension.transform.localPosition + this.forkOffset;
	}
	
}
