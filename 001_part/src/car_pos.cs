/*
 * Publishes this object's x and z to static fields each physics step for other scripts to read.
 */
using UnityEngine;

[System.Serializable]
public class car_pos : MonoBehaviour {
	[System.NonSerialized] public static float varZ;
	[System.NonSerialized] public static float varX;

	public void FixedUpdate () {
		varZ = transform.position.z;
		varX = transform.position.x;
	}
}
