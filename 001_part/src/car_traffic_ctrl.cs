/*
 * Spins out a traffic car when it is hit by an object named coll_cuerpo or coll_cop. It spawns
 * effects, jumps 12 ahead with its collider off, and spins for 30 physics steps. It then resets
 * its rotation, steps back 12 and re-enables the collider.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Scripts Carrera/car_traffic_ctrl")]
public class car_traffic_ctrl : MonoBehaviour {
private float gi;
private bool spin;
public bool c_dinero;
private int a;

public GameObject chispas;
public GameObject dinero;
public GameObject polvo;

private float v_giro =1;
private Vector3 pos_nn;
private Transform coche;
private Collider colision;
private float cont = 0;

public void Awake ()
{
 spin = false;
 coche = this.transform;
 colision = (Collider)gameObject.GetComponent(typeof(Collider));
}

public void FixedUpdate () 
{
	spinner();
	
}

public void spinner() {
if (spin){
// gi grows by 1 each step and is applied as a further rotation, so the spin speeds up; a picks the
// direction.
if (a==1)gi += v_giro; else gi = gi - v_giro;
gameObject.transform.Rotate (0, gi, 0);
cont += 0.5f;
}
// cont rises by 0.5 per step, so it reaches exactly 15 after 30 steps.
if (cont==15){
spin=false;
colision.enabled = true;
transform.rotation = Quaternion.Euler(0,0,0);
transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z-12);
cont = 0;
gi = 0;
}

}


public void OnCollisionEnter(Collision collision){
if(collision.gameObject.name == "coll_cuerpo" || collision.gameObject.name == "coll_cop") {
	spin=true;
	pos_nn = new Vector3(transform.position.x,transform.position.y,transform.position.z+10);
	Instantiate (chispas,pos_nn,Quaternion.identity );
	Instantiate (polvo,pos_nn,Quaternion.Euler(90,0,0) );
	transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z+12);
	if (c_dinero)Instantiate (dinero,pos_nn,Quaternion.identity );
	colision.enabled = false;
	// Random.Range with ints excludes the maximum, so a is 1 or 2.
	a=Random.Range (1, 3);
}
}
}
