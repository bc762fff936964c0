/*
 * Swings the object about its y axis and/or bobs it between min and max height, by vel per frame.
 * Both motions share the arriba/abajo direction flags, so with both on, either limit reverses
 * both.
 */
using UnityEngine;

public class girar_exhi : MonoBehaviour {
	
public float vel;
public float min=7;
public float max=9;
private bool arriba;
private bool abajo;
public bool iz_der;
public bool arr_ab;


public virtual void Start() {
arriba = true;
abajo = false;
}

public virtual void Update() {
	
	if (iz_der) {
		
		if (arriba) {
			transform.Rotate(0,vel,0);
				// rotation.y is a quaternion component, not degrees; for a pure y rotation it is
				// sin(angle/2), so 0.5 is 60°.
				if (transform.rotation.y>=0.5f) {arriba = false; abajo = true;}
		}
		else if (abajo) {
			transform.Rotate(0,-vel,0);
				if (transform.rotation.y<=0.4f) {arriba = true; abajo = false;}
		}
	}
	
	if (arr_ab) {
		
		if (arriba) {
			var pos = transform.position;
			pos.y = transform.position.y + vel;
			transform.position = pos;
				if (transform.position.y>=max) {arriba = false; abajo = true;}
		}
		else if (abajo) {
			var pos = transform.position;
			pos.y = transform.position.y-vel;
			transform.position = pos;
				if (transform.position.y<=min) {arriba = true; abajo = false;}
		}
	}
}
}
