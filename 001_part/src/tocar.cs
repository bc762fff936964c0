using UnityEngine;

[AddComponentMenu("Scripts Carrera/tocar")]
public class tocar: MonoBehaviour {

	public bool patrulla;
	public GameObject explotar;
	public GameObject polvo;
	private float c;
	private bool activar = false;
	
	private int c_explo;
	//creat el sonido de la explosión del enemigo
	private AudioSource boom;

	void Awake(){
		activar = false;
		c = 0;
		c_explo = PlayerPrefs.GetInt("ppPowerDedos");
	}

	void FixedUpdate()
	{

		// Read again on each step because other enemies may have spent an explosion since Awake.
		c_explo = PlayerPrefs.GetInt("ppPowerDedos");


		//ADROID EXPLOSION
		if(c_explo > 0 && Input.touchCount >=1){
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit = new RaycastHit();
			Collider collider = (Collider)gameObject.GetComponent(typeof(Collider));
			
			// Only the tapped enemy's collider is hit, but a held touch repeats this on each step
			// until the collider is turned off.
			if(collider.Raycast(ray, out hit, 1000))
			{//activar explosión del enemigo
			
			Instantiate(explotar, transform.position, Quaternion.identity);
			Instantiate(polvo, transform.position, Quaternion.Euler(90,0,0));
			// A scene object named Snd_Boom must exist, or GetComponent fails.
			GameObject sound  = GameObject.Find("Snd_Boom");
			
			boom = sound.GetComponent<AudioSource>();
			
			boom.Play();


			//desactivar modelo y collider del enemigo:
			
			Component[] rend2 = null;
			rend2 = GetComponentsInChildren<Renderer>();
			foreach (Renderer comp in rend2)
				comp.enabled = false;
			// Turning off the collider stops more hits from the same tap.
			collider.enabled = false;
			//explosión
			activar = true;
			c_explo -= 1;//disminuir el contador de las explosiones
				PlayerPrefs.SetInt("ppPowerDedos", c_explo);
				//agregar al contador de explosiones a carros policía
				if(patrulla)
				{
					int p = PlayerPrefs.GetInt("expl_poli");
		            p += 1;
					PlayerPrefs.SetInt("expl_poli", p);
				}

			}


		}
	

		// 0.5 per step reaches 70 after 140 steps (about 2.8 s); the exact float test works
		// because 0.5 adds without rounding error.
		if(activar == true) c += 0.5f; //Time de aparición de los enemigos despues de la explosión
	
	/////Volver a activar renderer y collider de los enemigos
	if(c == 70){
	
		activar = false;
		

		Component[] rend = null;
		rend = GetComponentsInChildren<Renderer>();
		foreach (Renderer comp in rend)
			comp.enabled = true;
		Collider collider2 = (Collider)GetComponent(typeof(Collider));
		
		collider2.enabled = true;

		c =0;

	
}
}
}
