/*
 * Makes a traffic car spin out when objects named coll_cuerpo or coll_cop hit it. OnCollisionEnter
 * starts the spin, spawns spark and dust effects, shifts the car 12 units in z and disables its
 * collider. spinner runs every physics step, turning the car until a counter reaches its limit,
 * and then restores rotation, position and collider.
 */
using System;using Boo.Lang;using Boo.Lang.Runtime;using UnityEngine;[System.Serializable]
public class car_traffic_ctrl_st : MonoBehaviour {
	private float speed;
	private float gi;
	private bool spin;
	/// <summary>
	/// Spin direction: 1 turns the car positive, 2 turns it negative.
	/// </summary>
	private int a;
	private float v_giro = 1f;
	private Transform coche;
	private Collider colision;
	/// <summary>
	/// Advances 0.5 per spinning step; the spin ends at 15, which takes 30 steps.
	/// </summary>
	private float cont;
	private object pos_nn;
	public bool rotado_96;
	public bool rotado_84;
	public GameObject polvo;
	public GameObject chispas;

	public virtual void Awake(){
		spin = false;
		coche = transform;
		colision = (Collider)gameObject.GetComponent(typeof(Collider));
		// If both flags are set, the 84-degree rotation wins because it is applied last.
		if(rotado_96){transform.rotation = Quaternion.Euler(0, 96, 0);}
		if(rotado_84){transform.rotation = Quaternion.Euler(0, 84, 0);}
	}

	public virtual void FixedUpdate(){
		spinner();
	}

	public virtual void spinner(){
		if(spin){
			if(a==1){
				// gi grows by one degree each step, so the turn speeds up: 1 + 2 + ... + 30 = 465
				// degrees over a full spin.
				gi += v_giro;
			}else{
				gi -= v_giro;
			}
			gameObject.transform.Rotate(0, gi, 0);
			cont += 0.5f;
		}
		// The exact float comparison works because sums of 0.5 are exact in binary.
		if(cont == 15){
			spin = false;
			colision.enabled = true;
			if(rotado_96){transform.rotation = Quaternion.Euler(0, 96, 0);}
			if(rotado_84){transform.rotation = Quaternion.Euler(0, 84, 0);}
			// Undoes the +12 z shift made on impact.
			transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z - 12);
			cont=0;
			gi=0;
		}
	}

	public virtual void OnCollisionEnter(Collision collision){
		if(collision.gameObject.name == "coll_cuerpo" || collision.gameObject.name == "coll_cop"){
			spin = true;
			// The effects appear 10 units ahead in z of the car's position before the shift.
			pos_nn = new Vector3(transform.position.x,transform.position.y,transform.position.z + 10);
			Instantiate(chispas, (Vector3)pos_nn, Quaternion.identity);
			Instantiate(polvo, (Vector3)pos_nn, Quaternion.Euler(90, 0, 0));
			transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z + 12);
			// The collider stays off until the spin ends, so further hits cannot restart it.
			colision.enabled = false;
			// Range with int bounds excludes the upper bound, so a is 1 or 2.
			a = UnityEngine.Random.Range(1, 3);
		}
	}
}
