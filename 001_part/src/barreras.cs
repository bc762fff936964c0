/*
 * Prints the name of whatever hits the object, then sets the object's Rigidbody velocity to (5, 5,
 * 0).
 */
using System;using Boo.Lang;using Boo.Lang.Runtime;using UnityEngine;[System.Serializable]
public class barreras : MonoBehaviour {
	public Rigidbody rb;

	public virtual void Start(){
		// OnCollisionEnter relies on rb, so this lookup has to happen before the first collision.
		rb = gameObject.GetComponent<Rigidbody>();
	}

	public virtual void FixedUpdate(){}

	public virtual void OnCollisionEnter(Collision collision){
		print(collision.gameObject.name);
		rb.velocity = new Vector3(5,5,0);
	}
}
