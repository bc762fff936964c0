/*
 * Drives a car from the standard input axes: the vertical axis scales motor torque on both front
 * wheels, and the horizontal axis steers them up to 10 degrees either way.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCar : MonoBehaviour {
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public float EngineTorque = 230.0f;

	public void Update () {
		FrontLeftWheel.motorTorque = EngineTorque *Input.GetAxis("Vertical"); 
		FrontRightWheel.motorTorque = EngineTorque *Input.GetAxis("Vertical"); 

		FrontLeftWheel.steerAngle = 10 *Input.GetAxis("Horizontal"); 
		FrontRightWheel.steerAngle = 10 *Input.GetAxis("Horizontal"); 

	}
}
