using UnityEngine;

public class BikeFollowObject : MonoBehaviour {

	void FixedUpdate () {
		//Get the object with the tag Player
		GameObject followObject = GameObject.FindGameObjectWithTag("Player");

		//Check if its not null
		if (followObject != null)
		{
			//Grab its position to a temp holding spot
			Vector3 newpos = followObject.transform.position;

			//You can then modify the localposition of the gameobject with the script attached to it
			newpos.y = newpos.y + 1.8f;
			// Sits 1.8 above and 1.5 behind the player, set in world space.
			newpos.z = newpos.z - 1.5f;

			//Set the position to the new position being modified
			transform.position = newpos;
		}
	}
}
