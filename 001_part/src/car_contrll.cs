/*
 * Drives the player car by device tilt. Each physics step it pins y to 0.05, advances z by 2,
 * clamps x to ±14.4, then shifts x and yaws the car and optional front wheels from the x
 * acceleration. Shift and steering strength come from the handling level stored under
 * ppAutoSelMan.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Scripts Carrera/Control Coche")]
public class car_contrll : MonoBehaviour {
	private float c_mov = 0.0f;			
	private float car_rot = 0.0f; 			
	public bool llantas = false;
	private GameObject ll_der;
	private GameObject ll_izq;
	/// <summary>
	/// Static, so other scripts can read the forward step. It is reset to 0 in Start and set to 2
	/// on every physics step.
	/// </summary>
	[System.NonSerialized] public static float speed;

	private int manejo;
	private float control_c;

	public void Start () {
		manejo = PlayerPrefs.GetInt("ppAutoSelMan");
		if(llantas){
		ll_der = GameObject.Find("llanta_d1");
		ll_izq = GameObject.Find("llanta_d2");
		}

		// Levels 1 to 6 give 250 to 500; any other value leaves control_c at 0, so the car neither
		// shifts nor steers. For level 2, car_rot = 600 / 100 = 6 and control_c = 0.3 units per
		// step.
		if (manejo==1)control_c =  250;
		if (manejo==2)control_c =  300;
		if (manejo==3)control_c =  350;
		if (manejo==4)control_c =  400;
		if (manejo==5)control_c =  450;
		if (manejo==6)control_c =  500;

		car_rot = (control_c*2) / 100;
		control_c /= 1000;
		
		speed = 0;
	}

	public void FixedUpdate () {
		float altu = 0.05f;
		Vector3 lugarDeTrampaEnMundo = transform.position;
		lugarDeTrampaEnMundo.y = altu;
		transform.position = lugarDeTrampaEnMundo; 
		velocidad();
		// limites runs before control, so a shift can leave x up to control_c past the edge until
		// the next step's clamp.
		limites();
		control ();
	}

	public void control() {
		c_mov = Input.acceleration.x; 
		float car_m;
	    if (Mathf.Abs (c_mov) < 0.1f ) 
	    {
	    float ultimaTrampa3 = transform.position.x + 0;
	    Vector3 lugarDeTrampaEnMundo3 = transform.position;
	    lugarDeTrampaEnMundo3.x = ultimaTrampa3;
	    transform.position = lugarDeTrampaEnMundo3;     
		}
			else
			{
			// Only the sign is used, so any tilt past the 0.1 dead zone moves the car the same
			// amount.
			car_m = Mathf.Sign(c_mov) * control_c;
			float ultimaTrampa2 = transform.position.x + car_m;
			Vector3 lugarDeTrampaEnMundo2 = transform.position;
			lugarDeTrampaEnMundo2.x = ultimaTrampa2;
			transform.position = lugarDeTrampaEnMundo2; 
			} 

		// car_m is reused as the steer amount. With car_rot 6, a tilt of 0.5 gives 6, a yaw of 12
		// degrees and wheels at 18. A tilt of exactly 0 keeps the last yaw.
		car_m= Input.acceleration.x * (car_rot*2) ;
		if (car_m!=0) transform.localEulerAngles = new Vector3(0, (car_m * 2), 0);
		
		
		if(llantas){
		float ultimaTrampa5 = (car_m * 3);
	    Vector3 lugarDeTrampaEnMundo5 = ll_der.transform.localEulerAngles;
	    lugarDeTrampaEnMundo5.y = ultimaTrampa5;
	    ll_der.transform.localEulerAngles = lugarDeTrampaEnMundo5; 
	    
		float ultimaTrampa6 = (car_m * 3);
	    Vector3 lugarDeTrampaEnMundo6 = ll_izq.transform.localEulerAngles;
	    lugarDeTrampaEnMundo6.y = ultimaTrampa6;
	    ll_izq.transform.localEulerAngles = lugarDeTrampaEnMundo6; 
	    		}
	}

	public void velocidad() 
	{
		speed = 2;

		float ultimaTrampa = transform.position.z + speed;
		Vector3 lugarDeTrampaEnMundo = transform.position;
		lugarDeTrampaEnMundo.z = ultimaTrampa;
		transform.position = lugarDeTrampaEnMundo; 	 
	}

	public void limites() {

		float limDerX = 14.4f;
		float limIzqX = -14.4f;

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
