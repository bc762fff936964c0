/*
 * Bobs the object up and down: tiempo ramps by velocidad each frame and is added to y, and the
 * direction reverses when tiempo reaches ±rango.
 */
using UnityEngine;

[System.Serializable]
public class anim_btn : MonoBehaviour {
private float tiempo;
private bool arriba;
private bool abajo;
public float velocidad;
public float rango;

public void Start () {
arriba = true;
abajo = false;
tiempo = 0;
}


public void Update () {
// Movement is cumulative: with velocidad 0.01 the object rises 0.01, then 0.02, and so on, so it
// eases around each reversal.
if(arriba){
tiempo += velocidad;
float ultimaTrampa = transform.position.y + tiempo;
Vector3 lugarDeTrampaEnMundo = transform.position;
lugarDeTrampaEnMundo.y = ultimaTrampa;
transform.position = lugarDeTrampaEnMundo;
}

if(abajo){
tiempo -= velocidad;
float ultimaTrampa1 = transform.position.y + tiempo;
Vector3 lugarDeTrampaEnMundo1 = transform.position;
lugarDeTrampaEnMundo1.y = ultimaTrampa1;
transform.position = lugarDeTrampaEnMundo1;
}

if(tiempo >= rango){
abajo = true;
arriba = false;
}

if(tiempo <= -rango){
abajo = false;
arriba = true;
}
}
}
