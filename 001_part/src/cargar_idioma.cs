/*
 * Once, at Start, sets the HUD, pause and game-over captions from the PlayerPrefs key ppidioma: 0
 * gives English, 1 gives Spanish, and any other value keeps the texts set in the scene.
 */
using System;using Boo.Lang;using Boo.Lang.Runtime;using UnityEngine;using UnityEngine.UI;[System.Serializable]
public class cargar_idioma : MonoBehaviour {
	public Text t_explo;
	public Text t_escud;
	public Text t_vidas;
	public Text t_dist1;
	public Text t_comb1;
	public Text t_pausa;
	public Text t_finju;
	public Text t_dist2;
	public Text t_comb2;
	public Text t_diner;
	private int idioma;

	public virtual void Start(){
		// Read only once, so a later change to ppidioma has no effect here until the scene loads
		// again.
		idioma = PlayerPrefs.GetInt("ppidioma");
		if(idioma == 0){
			t_explo.text = "EXPLOSION";
			t_escud.text = "TRANSFORMATION";
			t_vidas.text = "LIFE";
			t_dist1.text = "MAX DIST.: ";
			t_comb1.text = "MAX COMBO: ";
			t_pausa.text = "PAUSED";
			t_finju.text = "GAME OVER";
			t_dist2.text = "MAX DISTANCE: ";
			t_comb2.text = "MAX COMBO: ";
			t_diner.text = "MONEY CARS: ";
		}
		if(idioma == 1){
			t_explo.text = "EXPLOSION";
			t_escud.text = "TRANSFORMACION";
			t_vidas.text = "VIDA";
			t_dist1.text = "DIST. MAX: ";
			t_comb1.text = "COMBO MAX: ";
			t_pausa.text = "PAUSADO";
			t_finju.text = "FIN JUEGO";
			t_dist2.text = "DIST MAX: ";
			t_comb2.text = "COMBO MAX: ";
			t_diner.text = "C. DINERO:";
		}
	}
}
