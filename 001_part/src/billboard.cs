/*
 * Every physics step, turns the object so that its forward axis points along the line from the
 * camera to the object.
 */
using System;using Boo.Lang;using Boo.Lang.Runtime;using UnityEngine;[System.Serializable]
public class billboard : MonoBehaviour {
	public Camera cameraToLookAt;

	public virtual void FixedUpdate(){
		transform.rotation = Quaternion.LookRotation(transform.position - cameraToLookAt.transform.position);
	}
}
