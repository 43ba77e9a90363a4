/*
 * Keeps a wheel mesh aligned with its WheelCollider each frame: it sits at the ground contact or
 * at full suspension drop, turns by steer angle and accumulated spin, and spawns SlipPrefab where
 * sideways slip exceeds 1.5. With a joint set, coupling state chooses the spin source and locks or
 * frees the joint's z motion.
 */
using UnityEngine;

public class k_WheelAlignment : MonoBehaviour {

public WheelCollider CorrespondingCollider;
public WheelCollider CorrespondingColliderRotation;
public GameObject SlipPrefab;
public ConfigurableJoint cfgJoint;
public bool acoplado;
public k_EngancheCamion engancheAcoplado;
public float RotationValue = 0.0f;

void Start () {
if(!acoplado)
	CorrespondingColliderRotation = CorrespondingCollider;
}

void Update () {
	RaycastHit myRayHit;
	Vector3 WorldPos = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
	
	// The ray spans suspension travel plus radius, so a hit puts the wheel center one radius above
	// the contact point.
	if(Physics.Raycast(WorldPos,-CorrespondingCollider.transform.up,out myRayHit, CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius)) {
		transform.position = myRayHit.point+CorrespondingCollider.transform.up*CorrespondingCollider.radius;
	}else{
		transform.position = WorldPos-CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
	}
	
	transform.rotation = CorrespondingCollider.transform.rotation*Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,0);
	
	if(cfgJoint)
		if(acoplado && engancheAcoplado.enganchado == true) {
			// rpm * 6 turns revolutions per minute into degrees per second, e.g. 60 rpm gives 360
			// degrees.
			RotationValue += CorrespondingColliderRotation.rpm * 6 * Time.deltaTime;
			cfgJoint.zMotion = ConfigurableJointMotion.Locked;
	}else{
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
		cfgJoint.zMotion = ConfigurableJointMotion.Free;
		CorrespondingCollider.brakeTorque = 1000;
	}else
	RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;

	WheelHit groundHit;
	CorrespondingCollider.GetGroundHit(out groundHit);
	
	if(Mathf.Abs(groundHit.sidewaysSlip) > 1.5f) {
		if(SlipPrefab) {
			Instantiate(SlipPrefab, groundHit.point, Quaternion.identity);
		}
	}
}

}
