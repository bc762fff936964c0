/*
 * Keeps eight groups of four upgrade labels in the language stored under the PlayerPrefs key
 * ppidioma. Start fills an English set and a Spanish set of four captions. Update reads the key
 * every frame and writes the matching set to all 32 Text fields, so a language change made
 * elsewhere shows on the next frame. Values other than 0 and 1 leave the labels as they are.
 */
using System;using Boo.Lang;using Boo.Lang.Runtime;using UnityEngine;using UnityEngine.UI;[System.Serializable]
public class cargar_idioma_2 : MonoBehaviour {
	/// <summary>
	/// Groups 1 to 8 each hold explosion, transformation, life and drive captions, and every group
	/// gets the same words.
	/// </summary>
	public Text t_expl_1;
	public Text t_tran_1;
	public Text t_vida_1;
	public Text t_mane_1;
	public Text t_expl_2;
	public Text t_tran_2;
	public Text t_vida_2;
	public Text t_mane_2;
	public Text t_expl_3;
	public Text t_tran_3;
	public Text t_vida_3;
	public Text t_mane_3;
	public Text t_expl_4;
	public Text t_tran_4;
	public Text t_vida_4;
	public Text t_mane_4;
	public Text t_expl_5;
	public Text t_tran_5;
	public Text t_vida_5;
	public Text t_mane_5;
	public Text t_expl_6;
	public Text t_tran_6;
	public Text t_vida_6;
	public Text t_mane_6;
	public Text t_expl_7;
	public Text t_tran_7;
	public Text t_vida_7;
	public Text t_mane_7;
	public Text t_expl_8;
	public Text t_tran_8;
	public Text t_vida_8;
	public Text t_mane_8;
	private int idioma;
	/// <summary>
	/// Suffix e marks the English captions and s the Spanish ones; numbers 1 to 4 follow the expl,
	/// tran, vida and mane order.
	/// </summary>
	private string t_1e;
	private string t_2e;
	private string t_3e;
	private string t_4e;
	private string t_1s;
	private string t_2s;
	private string t_3s;
	private string t_4s;

	/// <summary>
	/// Start runs before the first Update, so these strings are filled before Update copies them.
	/// </summary>
	public virtual void Start(){
		t_1e = "EXPLOSION";
		t_2e = "TRANSFORMATION";
		t_3e = "LIFE";
		t_4e = "DRIVE";
		t_1s = "EXPLOSION";
		t_2s = "TRANSFORMACION";
		t_3s = "VIDA";
		t_4s = "MANEJO";
	}

	public virtual void Update(){
		// Read every frame rather than once, so the labels follow a language switch made while
		// this object is active.
		idioma = PlayerPrefs.GetInt("ppidioma");
		// 0 selects the English captions for all 32 labels.
		if(idioma == 0){
			t_expl_8.text = t_1e;
			t_expl_7.text = t_1e;
			t_expl_6.text = t_1e;
			t_expl_5.text = t_1e;
			t_expl_4.text = t_1e;
			t_expl_3.text = t_1e;
			t_expl_2.text = t_1e;
			t_expl_1.text = t_1e;
			t_tran_8.text = t_2e;
			t_tran_7.text = t_2e;
			t_tran_6.text = t_2e;
			t_tran_5.text = t_2e;
			t_tran_4.text = t_2e;
			t_tran_3.text = t_2e;
			t_tran_2.text = t_2e;
			t_tran_1.text = t_2e;
			t_vida_8.text = t_3e;
			t_vida_7.text = t_3e;
			t_vida_6.text = t_3e;
			t_vida_5.text = t_3e;
			t_vida_4.text = t_3e;
			t_vida_3.text = t_3e;
			t_vida_2.text = t_3e;
			t_vida_1.text = t_3e;
			t_mane_8.text = t_4e;
			t_mane_7.text = t_4e;
			t_mane_6.text = t_4e;
			t_mane_5.text = t_4e;
			t_mane_4.text = t_4e;
			t_mane_3.text = t_4e;
			t_mane_2.text = t_4e;
			t_mane_1.text = t_4e;
		}
		// 1 selects Spanish; each branch writes every label, so no label keeps text from the other
		// language.
		if(idioma == 1){
			t_expl_8.text = t_1s;
			t_expl_7.text = t_1s;
			t_expl_6.text = t_1s;
			t_expl_5.text = t_1s;
			t_expl_4.text = t_1s;
			t_expl_3.text = t_1s;
			t_expl_2.text = t_1s;
			t_expl_1.text = t_1s;
			t_tran_8.text = t_2s;
			t_tran_7.text = t_2s;
			t_tran_6.text = t_2s;
			t_tran_5.text = t_2s;
			t_tran_4.text = t_2s;
			t_tran_3.text = t_2s;
			t_tran_2.text = t_2s;
			t_tran_1.text = t_2s;
			t_vida_8.text = t_3s;
			t_vida_7.text = t_3s;
			t_vida_6.text = t_3s;
			t_vida_5.text = t_3s;
			t_vida_4.text = t_3s;
			t_vida_3.text = t_3s;
			t_vida_2.text = t_3s;
			t_vida_1.text = t_3s;
			t_mane_8.text = t_4s;
			t_mane_7.text = t_4s;
			t_mane_6.text = t_4s;
			t_mane_5.text = t_4s;
			t_mane_4.text = t_4s;
			t_mane_3.text = t_4s;
			t_mane_2.text = t_4s;
			t_mane_1.text = t_4s;
		}
	}
}
