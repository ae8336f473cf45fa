// Stand-in for the Unity engine, not Unity itself: plain rigidbodies with no gravity and no collision response; contacts come from the host.
namespace UnityEngine {

	/// <summary>
	/// Forces and torques added during a step move it on the next fixed step; its mass stands in
	/// for its inertia too.
	/// </summary>
	public class Rigidbody : Component {

		public float mass = 1.0f;
		public float drag = 0.0f;
		public float angularDrag = 0.05f;
		public float maxAngularVelocity = 7.0f;
		public Vector3 velocity;
		public Vector3 angularVelocity;

		private Vector3 force;
		private Vector3 torque;

		public void AddForce( Vector3 force ) {
			this.force += force;
		}

		public void AddTorque( Vector3 torque ) {
			this.torque += torque;
		}

		internal void Step( float dt ) {
			this.velocity = ( this.velocity + this.force / this.mass * dt ) * Mathf.Clamp( 1 - this.drag * dt, 0, 1 );
			this.angularVelocity += this.torque / this.mass * dt;
			if ( this.angularVelocity.magnitude > this.maxAngularVelocity )
				this.angularVelocity = this.angularVelocity.normalized * this.maxAngularVelocity;
			this.angularVelocity *= Mathf.Clamp( 1 - this.angularDrag * dt, 0, 1 );
			this.force = Vector3.zero;
			this.torque = Vector3.zero;

			this.transform.position += this.velocity * dt;
			if ( this.angularVelocity.magnitude > 0 )
				this.transform.rotation = Quaternion.AngleAxis( this.angularVelocity.magnitude * dt * Mathf.Rad2Deg, this.angularVelocity ) * this.transform.rotation;
		}
	}

	public class PhysicMaterial {

		public float dynamicFriction = 0.6f;
	}

	public class Collider : Component {

		public bool isTrigger;
		public PhysicMaterial material = new PhysicMaterial();
	}

	public class Collision {

		public Collider collider;
	}

	public struct SoftJointLimit {

		public float limit;
	}

	public struct JointDrive {

		public float positionSpring;
		public float positionDamper;
		public float maximumForce;
	}

	/// <summary>
	/// Holds the limit and drive values; the stand-in does not move the joint by itself.
	/// </summary>
	public class ConfigurableJoint : Component {

		public SoftJointLimit linearLimit;
		public JointDrive yDrive;
	}
}
