/*
 * Each frame, places and turns a wheel mesh to match its WheelCollider, spins it by the collider's
 * rpm, and spawns SlipPrefab at the contact point when sideways slip exceeds 1.5.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignScript : MonoBehaviour {
	public WheelCollider CorrespondingCollider;
	public GameObject SlipPrefab;
	public float RotationValue;

	public void Update () {
		RaycastHit myHit = new RaycastHit();
		Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center );
		// Casts down from the collider centre as far as full suspension plus radius. On a hit the
		// wheel sits one radius above the ground; otherwise it sits at full extension.
		if (Physics.Raycast(ColliderCenterPoint,-CorrespondingCollider.transform.up,out myHit,CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
		{
			transform.position = myHit.point+ CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		}
		else
		{
			transform.position = ColliderCenterPoint - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		}
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle,0);
		// 360 / 60 is the integer 6, which turns rpm into degrees per second: 100 rpm adds 600
		// degrees each second.
		RotationValue += CorrespondingCollider.rpm * (360 / 60) * Time.deltaTime;
		WheelHit myWheelHit = new WheelHit();
		CorrespondingCollider.GetGroundHit(out myWheelHit);
		if(Mathf.Abs(myWheelHit.sidewaysSlip) > 1.5f && SlipPrefab != null)
			Instantiate(SlipPrefab,myWheelHit.point,Quaternion.identity);
	}
}
