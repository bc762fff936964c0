using UnityEngine;

[System.Serializable]
public class bsca_racer : MonoBehaviour {
	public float Distance;
	public Transform Target;
	public float lookAtDistance = 25.0f;
	public float attackRange = 15.0f;
	private float moveSpeed;
	public float Damping = 6.0f;
	private bool atrapado;

	private float pos_p1z;
	private float pos_p1x;

	public bool iniciar =true;

	/// <summary>
	/// Chaser copies the player speed per physics step, as the player moves, until it hits traffic,
	/// after which it stops for good.
	/// </summary>
	public void FixedUpdate () {
			if(iniciar)
			moveSpeed = car_contrll.speed;
			else
			moveSpeed = 0;
			
			Distance = Vector3.Distance(Target.position, transform.position);
			pos_p1z=car_pos.varZ;
			pos_p1x=car_pos.varX;
			
			// Latches atrapado once within 0.2 of the player z; it is never cleared.
			if(transform.position.z <= (pos_p1z + 0.2f))
			{
				if(transform.position.z >= (pos_p1z - 0.2f))
				{
				atrapado=true;
				}
			}
			if(atrapado)
			attack ();
			
			limites();
	}

	public void limites() {
	}

	public void attack (){
	// Moves 0.01 per step faster or slower than the player to close the z gap, and exact float
	// equality is rare.
	if(transform.position.z == pos_p1z)
	{
		float ultimaTrampa5 = transform.position.z + moveSpeed;
	   	Vector3 lugarDeTrampaEnMundo5 = transform.position;
	    lugarDeTrampaEnMundo5.z = ultimaTrampa5;
	    transform.position = lugarDeTrampaEnMundo5; 
	}
	else if(transform.position.z <= pos_p1z)
	{
		float ultimaTrampa6 = transform.position.z + moveSpeed + 0.01f;
	   	Vector3 lugarDeTrampaEnMundo6 = transform.position;
	    lugarDeTrampaEnMundo6.z = ultimaTrampa6;
	    transform.position = lugarDeTrampaEnMundo6;	
	}else
	{
		float ultimaTrampa7 = transform.position.z + moveSpeed - 0.01f;
	   	Vector3 lugarDeTrampaEnMundo7 = transform.position;
	    lugarDeTrampaEnMundo7.z = ultimaTrampa7;
	    transform.position = lugarDeTrampaEnMundo7;
	}    

		
	// Lateral chase is a third of speed: 2/3 unit per step at speed 2, one way per step.
	if(transform.position.x > pos_p1x)
	{	
	float ultimaTrampa3 = transform.position.x - moveSpeed/3;
	Vector3 lugarDeTrampaEnMundo3 = transform.position;
	lugarDeTrampaEnMundo3.x = ultimaTrampa3;
	transform.position = lugarDeTrampaEnMundo3; 
	}
	else if(transform.position.x <= pos_p1x)
	{
	float ultimaTrampa0 = transform.position.x + moveSpeed/3;
	Vector3 lugarDeTrampaEnMundo0 = transform.position;
	lugarDeTrampaEnMundo0.x = ultimaTrampa0;    
	transform.position = lugarDeTrampaEnMundo0;
	}
	}

	/// <summary>
	/// Any hit from the named traffic cars disables the chase permanently.
	/// </summary>
	public void OnCollisionEnter(Collision collision){
	if(collision.gameObject.name == "trafico1" || collision.gameObject.name == "trafico2" ||
	   collision.gameObject.name == "trafico3" || collision.gameObject.name == "trafico4") 
	   iniciar=false;
	}
}
