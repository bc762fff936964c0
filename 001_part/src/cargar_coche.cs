/*
 * Applies the player's saved car choice when the scene loads. set_coche, called from Awake, reads
 * a color index and a model index from PlayerPrefs. color_c puts that color's texture on the body
 * materials and tints two extra materials, while modelo_c shows the chosen model object and hides
 * the other seven. Colors outside 0 to 5 and models outside 0 to 7 leave materials and objects
 * unchanged. Missing keys read as 0, which selects the first color and the first model.
 */
using System;using Boo.Lang;using Boo.Lang.Runtime;using UnityEngine;[System.Serializable]
public class cargar_coche : MonoBehaviour {
	/// <summary>
	/// Needs at least eight entries; the index equals the model number.
	/// </summary>
	public GameObject[] coche;
	/// <summary>
	/// Needs at least eight entries: indices 0 to 4, 6 and 7 receive textures, and index 5 is
	/// touched only by the _RefInt loop.
	/// </summary>
	public Material[] material_coche;
	/// <summary>
	/// Each textura_coche array is indexed by color, so each needs at least six entries.
	/// </summary>
	public Texture[] textura_coche1;
	public Texture[] textura_coche2;
	public Texture[] textura_coche3;
	public Texture[] textura_coche4;
	public Texture[] textura_coche5;
	/// <summary>
	/// Holds materials, not textures: index 0 gets a _Color tint and index 1 gets a _MainColor and
	/// _RefColor pair.
	/// </summary>
	public Material[] textura_coche6;
	public Texture[] textura_coche7;
	public Texture[] textura_coche8;

	/// <summary>
	/// Both indices are filled from ppColorSel and ppAutoSel in set_coche.
	/// </summary>
	private int color_coche;
	private int modelo_coche;
	/// <summary>
	/// Awake runs before Start on objects in the loaded scene, so the car is set up before they
	/// begin.
	/// </summary>
	public virtual void Awake(){
		set_coche();
	}

	public virtual void set_coche(){
		color_coche = PlayerPrefs.GetInt("ppColorSel");
		modelo_coche = PlayerPrefs.GetInt("ppAutoSel");
		color_c();
		modelo_c();
		// Sets _RefInt to 0.1 on material_coche 0 to 5 and to 0.7 on textura_coche6[1]; the second
		// call repeats the same value on each pass.
		for(int i = 0; i < 6 ; i++){
			material_coche[i].SetFloat("_RefInt", 0.1f);
			textura_coche6[1].SetFloat("_RefInt", 0.7f);
		}
	}

	/// <summary>
	/// Each branch takes the texture at the color's index from every textura array and adds a fixed
	/// tint. For example, index 2 uses each array's third texture and tints textura_coche6 red with
	/// a white _RefColor.
	/// </summary>
	public virtual void color_c(){
		int _switch2_ = (int)(color_coche);
		if(_switch2_ == 0){
			material_coche[0].SetTexture("_MainTex", textura_coche1[0]);
			material_coche[1].SetTexture("_MainTex", textura_coche2[0]);
			material_coche[2].SetTexture("_MainTex", textura_coche3[0]);
			material_coche[3].SetTexture("_MainTex", textura_coche4[0]);
			material_coche[4].SetTexture("_MainTex", textura_coche5[0]);
			// Tint and _RefColor by branch, for colors 0 to 5: green/white, yellow/gray,
			// red/white, blue/gray, cyan/blue, white/magenta.
			textura_coche6[0].SetColor("_Color", Color.green);
			textura_coche6[1].SetColor("_MainColor", Color.green);
			textura_coche6[1].SetColor("_RefColor", Color.white);
			material_coche[6].SetTexture("_MainTex", textura_coche7[0]);
			material_coche[7].SetTexture("_MainTex", textura_coche8[0]);
		}else if(_switch2_ == 1){
			material_coche[0].SetTexture("_MainTex", textura_coche1[1]);
			material_coche[1].SetTexture("_MainTex", textura_coche2[1]);
			material_coche[2].SetTexture("_MainTex", textura_coche3[1]);
			material_coche[3].SetTexture("_MainTex", textura_coche4[1]);
			material_coche[4].SetTexture("_MainTex", textura_coche5[1]);
			textura_coche6[0].SetColor("_Color", Color.yellow);
			textura_coche6[1].SetColor("_MainColor", Color.yellow);
			textura_coche6[1].SetColor("_RefColor", Color.gray);
			material_coche[6].SetTexture("_MainTex", textura_coche7[1]);
			material_coche[7].SetTexture("_MainTex", textura_coche8[1]);
		}else if(_switch2_ == 2){
			material_coche[0].SetTexture("_MainTex", textura_coche1[2]);
			material_coche[1].SetTexture("_MainTex", textura_coche2[2]);
			material_coche[2].SetTexture("_MainTex", textura_coche3[2]);
			material_coche[3].SetTexture("_MainTex", textura_coche4[2]);
			material_coche[4].SetTexture("_MainTex", textura_coche5[2]);
			textura_coche6[0].SetColor("_Color", Color.red);
			textura_coche6[1].SetColor("_MainColor", Color.red);
			textura_coche6[1].SetColor("_RefColor", Color.white);
			material_coche[6].SetTexture("_MainTex", textura_coche7[2]);
			material_coche[7].SetTexture("_MainTex", textura_coche8[2]);
		}else if(_switch2_ == 3){
			material_coche[0].SetTexture("_MainTex", textura_coche1[3]);
			material_coche[1].SetTexture("_MainTex", textura_coche2[3]);
			material_coche[2].SetTexture("_MainTex", textura_coche3[3]);
			material_coche[3].SetTexture("_MainTex", textura_coche4[3]);
			material_coche[4].SetTexture("_MainTex", textura_coche5[3]);
			textura_coche6[0].SetColor("_Color", Color.blue);
			textura_coche6[1].SetColor("_MainColor", Color.blue);
			textura_coche6[1].SetColor("_RefColor", Color.gray);
			material_coche[6].SetTexture("_MainTex", textura_coche7[3]);
			material_coche[7].SetTexture("_MainTex", textura_coche8[3]);
		}else if(_switch2_ == 4){
			material_coche[0].SetTexture("_MainTex", textura_coche1[4]);
			material_coche[1].SetTexture("_MainTex", textura_coche2[4]);
			material_coche[2].SetTexture("_MainTex", textura_coche3[4]);
			material_coche[3].SetTexture("_MainTex", textura_coche4[4]);
			material_coche[4].SetTexture("_MainTex", textura_coche5[4]);
			textura_coche6[0].SetColor("_Color", Color.cyan);
			textura_coche6[1].SetColor("_MainColor", Color.cyan);
			textura_coche6[1].SetColor("_RefColor", Color.blue);
			material_coche[6].SetTexture("_MainTex", textura_coche7[4]);
			material_coche[7].SetTexture("_MainTex", textura_coche8[4]);
		}else if(_switch2_ == 5){
			material_coche[0].SetTexture("_MainTex", textura_coche1[5]);
			material_coche[1].SetTexture("_MainTex", textura_coche2[5]);
			material_coche[2].SetTexture("_MainTex", textura_coche3[5]);
			material_coche[3].SetTexture("_MainTex", textura_coche4[5]);
			material_coche[4].SetTexture("_MainTex", textura_coche5[5]);
			textura_coche6[0].SetColor("_Color", Color.white);
			textura_coche6[1].SetColor("_MainColor", Color.white);
			textura_coche6[1].SetColor("_RefColor", Color.magenta);
			material_coche[6].SetTexture("_MainTex", textura_coche7[5]);
			material_coche[7].SetTexture("_MainTex", textura_coche8[5]);
		}else{}
	}

	/// <summary>
	/// Turns on coche[modelo_coche] and turns off the other seven; index 3, for example, activates
	/// only coche[3].
	/// </summary>
	public virtual void modelo_c(){
		int _switch1_ = (int)(modelo_coche);
		if(_switch1_ == 0){
			coche[0].SetActive(true);
			coche[1].SetActive(false);
			coche[2].SetActive(false);
			coche[3].SetActive(false);
			coche[4].SetActive(false);
			coche[5].SetActive(false);
			coche[6].SetActive(false);
			coche[7].SetActive(false);
		}else if(_switch1_ == 1){
			coche[0].SetActive(false);
			coche[1].SetActive(true);
			coche[2].SetActive(false);
			coche[3].SetActive(false);
			coche[4].SetActive(false);
			coche[5].SetActive(false);
			coche[6].SetActive(false);
			coche[7].SetActive(false);
		}else if(_switch1_ == 2){
			coche[0].SetActive(false);
			coche[1].SetActive(false);
			coche[2].SetActive(true);
			coche[3].SetActive(false);
			coche[4].SetActive(false);
			coche[5].SetActive(false);
			coche[6].SetActive(false);
			coche[7].SetActive(false);
		}else if(_switch1_ == 3){
			coche[0].SetActive(false);
			coche[1].SetActive(false);
			coche[2].SetActive(false);
			coche[3].SetActive(true);
			coche[4].SetActive(false);
			coche[5].SetActive(false);
			coche[6].SetActive(false);
			coche[7].SetActive(false);
		}else if(_switch1_ == 4){
			coche[0].SetActive(false);
			coche[1].SetActive(false);
			coche[2].SetActive(false);
			coche[3].SetActive(false);
			coche[4].SetActive(true);
			coche[5].SetActive(false);
			coche[6].SetActive(false);
			coche[7].SetActive(false);
		}else if(_switch1_ == 5){
			coche[0].SetActive(false);
			coche[1].SetActive(false);
			coche[2].SetActive(false);
			coche[3].SetActive(false);
			coche[4].SetActive(false);
			coche[5].SetActive(true);
			coche[6].SetActive(false);
			coche[7].SetActive(false);
		}else if(_switch1_ == 6){
			coche[0].SetActive(false);
			coche[1].SetActive(false);
			coche[2].SetActive(false);
			coche[3].SetActive(false);
			coche[4].SetActive(false);
			coche[5].SetActive(false);
			coche[6].SetActive(true);
			coche[7].SetActive(false);
		}else if(_switch1_ == 7){
			coche[0].SetActive(false);
			coche[1].SetActive(false);
			coche[2].SetActive(false);
			coche[3].SetActive(false);
			coche[4].SetActive(false);
			coche[5].SetActive(false);
			coche[6].SetActive(false);
			coche[7].SetActive(true);
		}else{}
	}
}
