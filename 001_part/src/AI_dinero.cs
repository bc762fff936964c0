/*
 * Keeps an object at its starting x until the object named "target2" comes near, then slides it
 * along its local x axis, away from the target, at 0.3 per physics step.
 */
using UnityEngine;

[System.Serializable]
public class AI_dinero : MonoBehaviour {
	private GameObject target;
	private bool tipo_1;
	private bool tipo_2;
	private int distancia;

	private int rango_vision = 24;
	private int rango_escape = 19;
	private float a = 0.3f;
	private float posX_pat;
	private float posX_tar;
	private float pos_ini;

	public void Awake () {
		target = GameObject.Find ("target2");
		pos_ini = transform.position.x;
		tipo_1 = false;
		tipo_2 = false;
	}

	public void FixedUpdate () {
		
		distancia = (int)Vector3.Distance(target.transform.position, transform.position);
		Vector3 currentDir = transform.InverseTransformPoint(target.transform.position);
		
		// Distance is truncated to int, so 23.9 counts as 23. Between 19 and 23 the object neither
		// moves nor snaps back.
		if(distancia < rango_vision)
		{
			if(tipo_1 && distancia < rango_escape)transform.Translate (-a, 0, 0);
			if(tipo_2 && distancia < rango_escape)transform.Translate (a, 0, 0);
		}
		else
		{
			Vector3 posicion = transform.position;
			posicion.x = pos_ini;
			transform.position = posicion;
			// The direction is only chosen while the target is out of range. Both flags start
			// false, so nothing moves until the target has been beyond 24 at least once.
			if(currentDir.x <= 0){
			tipo_1 = false;
			tipo_2 = true;
			}
			else
			{
			tipo_1 = true;
			tipo_2 = false;
			}
		}
	}
}
