/*
 * Moves a marker 60 units ahead of the object named "target" and places it on one of four lane x
 * positions picked at random. When a collider named coll_cuerpo or coll_cop hits it, the marker
 * jumps to a different lane and a hit counter grows. The counter is stored in the PlayerPrefs key
 * "carril", and a stored "reset" of 0 restarts it at 1. From the fourth counted hit on, each hit
 * plays a sound and briefly enlarges the text.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public partial class cont_carril : MonoBehaviour
{
	private int combo;
	private GameObject coche;
	
	private int carril;
	private float pos_x;
	private float pos_z;
	
	private float pos_coche;
	private int a;
	private int old_a;
	
	public Text texto;
	private int tx_1;
	private int tx_2;
	
	private AudioSource s_flechas;
	private GameObject snd;
	
	private int reset;
	
	public void Awake ()
	{
		combo = 0;
		coche = GameObject.Find("target");
		carril_inicial();
		
		tx_1 = 30;
		tx_2 = 60;

		PlayerPrefs.SetInt("reset", 1);
		
		snd = GameObject.Find("Snd_Flechas");
		s_flechas = snd.GetComponent<AudioSource>();
	}
	
	public void FixedUpdate()
	{
		posicion();
		
		pos_z = coche.transform.position.z + 60;
		transform.position = new Vector3(pos_x, .25f, pos_z);
	}
	
	public void posicion()
	{
		pos_coche = coche.transform.position.x;
		// The ranges leave gaps, such as x = 9 or x = 0, where carril keeps its previous value.
		if (pos_coche >= 10 && pos_coche <= 15)
			carril = 1;
		if (pos_coche >= 1.5f && pos_coche <= 8)
			carril = 2;
		if (pos_coche <= -1.5f && pos_coche >= -8)
			carril = 3;
		if (pos_coche <= -10 && pos_coche >= -15)
			carril = 4;
		
	}

	public void cambiar_carril()
	{
		// Integer Random.Range excludes the upper bound, so a is 1 to 4.
		a=Random.Range(1,5);
		
		// Avoids drawing the lane used last: if the previous lane and the new draw are both 4, the
		// result wraps to 1; if both are 2, it becomes 3.
		if(old_a==a)
			if(a==4)
				a=1;
			else
				a++;
		
		if(a==1)
			pos_x=12.8f;
		if(a==2)
			pos_x=4.6f; 
		if(a==3)
			pos_x=-4.6f;
		if(a==4)
			pos_x=-12.8f;
		
		old_a=a;
	}
	public void carril_inicial()
	{
		a=Random.Range(1,5);

		
		if(a==1)
			pos_x=12.8f;
		if(a==2)
			pos_x=4.6f; 
		if(a==3)
			pos_x=-4.6f;
		if(a==4)
			pos_x=-12.8f;
	}
	
	public void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "coll_cuerpo" || collision.gameObject.name == "coll_cop")
		{
			cambiar_carril();
			
			// Only 0 and 1 change the counter; any other stored value leaves combo unchanged for
			// this hit.
			reset = PlayerPrefs.GetInt("reset");
			if(reset == 1)
				combo++;
			if(reset == 0)
			{
				combo = 1;
				PlayerPrefs.SetInt("reset", 1);
			}
			PlayerPrefs.SetInt("carril", combo);
						
			// With counts 1, 2, 3 nothing shows; the blink starts at 4 and repeats on every later
			// hit.
			if(combo > 3)
				StartCoroutine(Blink());
		}
		
	}
	
	public IEnumerator Blink () {
		// blink the text!
		s_flechas.Play();
		// The maximum text size goes to 60 for half a second, then back to 30.
		texto.resizeTextMaxSize = tx_2;
	    yield return new WaitForSeconds(0.5f);
	    texto.resizeTextMaxSize = tx_1;
	}
}
