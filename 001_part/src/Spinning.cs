/*
 * Rotates the object each frame by speedRot degrees per second around each axis.
 */
using UnityEngine;

[System.Serializable]
public class Spinning : MonoBehaviour {
	public Vector3 speedRot;
	public int values = 5;

	public void Update(){

transform.Rotate(new Vector3((Time.deltaTime)*speedRot.x,(Time.deltaTime)*speedRot.y,(Time.deltaTime)*speedRot.z));

	}
}
