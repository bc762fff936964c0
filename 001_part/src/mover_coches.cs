/*
 * Moves its object forward 0.5 units along local z every fixed step.
 */
using UnityEngine;

public class mover_coches : MonoBehaviour {

	private Transform coche;

	
	// Use this for initialization
	void Start () {
		coche = gameObject.transform;
	
	}
	
	void FixedUpdate () {
		
		coche.Translate (0,0,0.5f);
	}
}
