using UnityEngine;
using System.Collections;

[AddComponentMenu("Scripts Carrera/escudo_coche")]
public class escudo_vh : MonoBehaviour
{
	private int t_escudo=0;
	private int  c_escud;
	public GameObject col_coche;
	public GameObject col_escud;
	public GameObject mod_coche;
	public GameObject mod_escud;
	public GameObject mod_esext;

	public bool coche=false; 
	public bool escud=false;

	
	void Awake ()
	{
		// The shield lasts this many seconds; WaitForSeconds counts scaled time, so the 1.4 game
		// speed shortens it in real time.
		t_escudo = 7;
		c_escud = PlayerPrefs.GetInt("ppPowerTrans");
	}

	
	void FixedUpdate ()
	{

		// A new touch is tested against this object's own collider, so the shield only fires when
		// the tap lands on the car, once a tap and not while it is already on.
		if(coche == true && Input.touchCount >=1){ 
		//android		
		
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit = new RaycastHit();
			Collider collider = (Collider)gameObject.GetComponent(typeof(Collider));
			
			if(collider.Raycast(ray, out hit, 1000))
			{
				
				print ("android");
				if(c_escud > 0 && Input.GetTouch(0).phase == TouchPhase.Began && !col_escud.activeSelf){
					escudo1();
					// The remaining shield count is written back to prefs at once so the stats bar
					// and later scenes read the same value.
					c_escud -= 1;
					PlayerPrefs.SetInt("ppPowerTrans", c_escud);
				}	
			}
		}	
	
		// While escud stays true a new timer coroutine starts on every fixed step, so each one
		// restores the car after t_escudo seconds.
		if(escud == true){
			StartCoroutine(escudo2());
			
		}

		
	}
	/// <summary>
	/// Swaps both the collider and the model at once; the normal and shield sets must never be
	/// active together.
	/// </summary>
	public void  escudo1 (){

		col_coche.gameObject.SetActive(false);
		col_escud.gameObject.SetActive(true);

		mod_coche.gameObject.SetActive(false);
		mod_escud.gameObject.SetActive(true);

		mod_esext.gameObject.SetActive(true);

	}


	public IEnumerator escudo2 ()
	{

		yield return new WaitForSeconds (t_escudo); 

		col_coche.gameObject.SetActive(true);
		col_escud.gameObject.SetActive(false);

		mod_coche.gameObject.SetActive(true);
		mod_escud.gameObject.SetActive(false);

		mod_esext.gameObject.SetActive(false);

	}
}
