/*
 * Drives the track selection panel. Awake picks English or Spanish labels from ppidioma, shows the
 * prompt text and puts the empty image on the shared material. Each btn_ method shows one
 * location's label, colour and preview texture on that same material. Every frame Update also
 * starts a Blink coroutine that alternates the material colour between two inspector colours.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class gui_nav_pistas : MonoBehaviour {

	public Text texto_pista;	
	
	public Color color_neu, color_des, color_nie, color_pla, color_ciu, color_cub, color_dul, color_pix;
	public Material pant_base;
	public Texture img_emp;
	public Texture img_des;
	public Texture img_nie;
	public Texture img_pla;
	public Texture img_ciu;
	public Texture img_cub;
	public Texture img_dul;
	public Texture img_pix;

	public Color color_esp1, color_esp2;

	int idioma;
	string t_ini = "";
	string t_des = "";
	string t_nie = "";
	string t_pla = "";
	string t_ciu = "";
	string t_cub = "";
	string t_dul = "";
	string t_pix = "";

	
	// Use this for initialization
	void Awake () {
		pant_base.SetTexture("_MainTexture", img_emp);

		idioma = PlayerPrefs.GetInt ("ppidioma");
		// Only ppidioma 0 or 1 fills the labels; any other value keeps them empty.
		if (idioma == 0) {
			t_ini = "SELECT LOCATION";
			t_des = "DESERT";
			t_nie = "SNOW";
			t_pla = "BEACH";
			t_ciu = "CITY";
			t_cub = "NEON";
			t_dul = "CANDY";
			t_pix = "PIXEL";
		}
		if (idioma == 1) {
			t_ini = "SELECCIONAR LUGAR";
			t_des = "DESIERTO";
			t_nie = "NIEVE";
			t_pla = "PLAYA";
			t_ciu = "CIUDAD";
			t_cub = "NEON";
			t_dul = "DULCE";
			t_pix = "PIXEL";
		}
		texto_pista.text = t_ini;
		texto_pista.color = color_neu;
	}

	public void btn_des (){
		texto_pista.text = t_des;
		texto_pista.color = color_des;
		pant_base.SetTexture("_MainTexture", img_des);
	}

	public void btn_nie (){
		texto_pista.text = t_nie;
		texto_pista.color = color_nie;
		pant_base.SetTexture("_MainTexture", img_nie);
	}

	public void btn_pla (){
		texto_pista.text = t_pla;
		texto_pista.color = color_pla;
		pant_base.SetTexture("_MainTexture", img_pla);
	}

	public void btn_ciu (){
		texto_pista.text = t_ciu;
		texto_pista.color = color_ciu;
		pant_base.SetTexture("_MainTexture", img_ciu);
	}

	public void btn_cub (){
		texto_pista.text = t_cub;
		texto_pista.color = color_cub;
		pant_base.SetTexture("_MainTexture", img_cub);
	}

	public void btn_dul (){
		texto_pista.text = t_dul;
		texto_pista.color = color_dul;
		pant_base.SetTexture("_MainTexture", img_dul);
	}

	public void btn_pix (){
		texto_pista.text = t_pix;
		texto_pista.color = color_pix;
		pant_base.SetTexture("_MainTexture", img_pix);
	}

	// Update is called once per frame
	void Update () {
		// A new Blink starts every frame without waiting for the previous ones. Several run at
		// once, and their colour writes interleave.
		StartCoroutine (Blink ());
	}
	
	/// <summary>
	/// After 0.1 s waits, sets the colour to color_esp1, then color_esp2, then color_esp1 again,
	/// and ends.
	/// </summary>
	public IEnumerator Blink (){
		
		yield return new WaitForSeconds (.1f);
		pant_base.SetColor ("_Color", color_esp1);
		yield return new WaitForSeconds (0.1f);
		pant_base.SetColor ("_Color", color_esp2);
		yield return new WaitForSeconds (0.1f);
		pant_base.SetColor ("_Color", color_esp1);
	}
}
