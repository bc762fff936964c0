/*
 * Patrols near a fixed x and charges the object named "target2". While the target is 24 or more
 * units away, it returns to its starting x and records which side the target is on. Inside that
 * range, it keeps sliding 0.4 per physics step toward that side. Each step ends by clamping x to
 * ±14.40.
 */
using UnityEngine;

[System.Serializable]
public class AI_patrullas : MonoBehaviour {
	private GameObject target;
	private bool tipo_1;
	private bool tipo_2;
	private int distancia;

	private int rango_ataque = 24;
	private float a = 0.4f;
	private float posX_pat;
	private float posX_tar;
	private float pos_ini;

	public void Start () {
		target = GameObject.Find ("target2");
		pos_ini = transform.position.x;
		tipo_1 = false;
		tipo_2 = false;
	}

	public void FixedUpdate () {
		
		distancia = (int)Vector3.Distance(target.transform.position, transform.position);
		Vector3 currentDir = transform.InverseTransformPoint(target.transform.position);
		
		// The side is not updated while in range, so a target that passes the object is run past
		// until it leaves range again.
		if(distancia < rango_ataque)
		{
			if(tipo_1)transform.Translate (-a, 0, 0);
			if(tipo_2)transform.Translate (a, 0, 0);
		}
		else
		{
			Vector3 posicion = transform.position;
			posicion.x = pos_ini;
			transform.position = posicion;
			// Target at or left of local x 0 sets tipo_1, which moves -x, toward it, when in range.
			if(currentDir.x <= 0){
			tipo_1 = true;
			tipo_2 = false;
			}
			else if(currentDir.x > 0)
			{
			tipo_1 = false;
			tipo_2 = true;
			}
			
		}
		limites();
	}

	/// <summary>
	/// Clamps world x into [-14.40, 14.40] and leaves y and z as they are.
	/// </summary>
	public void limites() {

		float limDerX = 14.40f;
		float limIzqX = -14.40f;

	    if ( transform.position.x >= limDerX) 
	    {
	    float ultimaTrampa = limDerX;
	    Vector3 lugarDeTrampaEnMundo = transform.position;
	    lugarDeTrampaEnMundo.x = ultimaTrampa;
	    transform.position = lugarDeTrampaEnMundo;     
	    }
	    
	    if ( transform.position.x <= limIzqX) 
	    {
	    float ultimaTrampa1 = limIzqX;
	    Vector3 lugarDeTrampaEnMundo1 = transform.position;
	    lugarDeTrampaEnMundo1.x = ultimaTrampa1;
	    transform.position = lugarDeTrampaEnMundo1;     
	    }   
	}
}
