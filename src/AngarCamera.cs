/*
 * Orbits the camera around target at a fixed distance. Start seeds the yaw x and pitch y from the
 * camera's current Euler angles and sets distance to 6. LateUpdate, which Unity runs after the
 * frame's Update calls, clamps the pitch and then sets the camera's rotation and position.
 */
using UnityEngine;

public class AngarCamera : MonoBehaviour {
	
	public Transform target;
	
	private float x = 0.0f;
	private float y = 0.0f;
	
	private float distance = 5.0f;
	public float xSpeed = 120.0f;
	public float ySpeed = 120.0f;
	public float yMinLimit = -20f;
	public float yMaxLimit = 80f;
	
	public float distanceMin = .5f;
	public float distanceMax = 15f;
	
	//Start the script
	void Start () {
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		distance = 6;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		
	}
	
	void LateUpdate () {

		this.y = ClampAngle(this.y, this.yMinLimit, this.yMaxLimit);
		
		Quaternion rotation = Quaternion.Euler(this.y , this.x   , 0);
		Vector3 negDistance = new Vector3(0.0f, 0.0f, -this.distance);
		// The offset runs straight back along local -Z, so the camera always looks at the target:
		// with rotation (0,0,0) and distance 6 it sits 6 units behind the target on -Z, facing +Z.
		Vector3 position = rotation * negDistance + this.target.position;
		
		transform.rotation = rotation;
		transform.position = position;
	}
	
	/// <summary>
	/// Clamps the angle.
	/// </summary>
	/// <returns>The angle.</returns>
	/// <param name="angle">Angle.</param>
	/// <param name="min">Minimum.</param>
	/// <param name="max">Max.</param>
	public static float ClampAngle(float angle, float min, float max) {
		// Wraps the angle by 360 at most once before clamping. For example, -380 becomes -20,
		// which stays -20 under the default limits of -20 to 80.
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp(angle, min, max);
	}
}
