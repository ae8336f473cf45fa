using UnityEngine;

/// <summary>
/// A suspension on a ConfigurableJoint: the joint's linear limit bounds its travel and its drive
/// springs it back to rest.
/// </summary>
public class Suspension2D : MonoBehaviour {

	/// <summary>
	/// Where it stands when the vehicle wakes; compression is measured from here.
	/// </summary>
	internal Vector3 restPosition;

	void Awake () {
		this.restPosition = this.transform.localPosition;
	}

	public ConfigurableJoint suspensionJoint {
		get {
			return this.GetComponent<ConfigurableJoint>();
		}
	}

	/// <summary>
	/// The joint's linear limit, the travel each way from rest.
	/// </summary>
	public float Limit {
		get {
			return this.suspensionJoint.linearLimit.limit;
		}
		set {
			SoftJointLimit limit = this.suspensionJoint.linearLimit;
			limit.limit = value;
			this.suspensionJoint.linearLimit = limit;
		}
	}

	/// <summary>
	/// The full travel, twice the limit.
	/// </summary>
	public float Stroke {
		get {
			return this.Limit * 2;
		}
	}

	public float Spring {
		get {
			return this.suspensionJoint.yDrive.positionSpring;
		}
		set {
			JointDrive drive = this.suspensionJoint.yDrive;
			drive.positionSpring = value;
			this.suspensionJoint.yDrive = drive;
		}
	}

	public float Damper {
		get {
			return this.suspensionJoint.yDrive.positionDamper;
		}
		set {
			JointDrive drive = this.suspensionJoint.yDrive;
			drive.positionDamper = value;
			this.suspensionJoint.yDrive = drive;
		}
	}

	public float maximumForce {
		get {
			return this.suspensionJoint.yDrive.maximumForce;
		}
		set {
			JointDrive drive = this.suspensionJoint.yDrive;
			drive.maximumForce = value;
			this.suspensionJoint.yDrive = drive;
		}
	}
}
