/*
 * Drives a three-canvas menu (main, car selection and track selection) and a camera that glides
 * between fixed viewpoints: one for the main menu and one per car slot. UI buttons call the public
 * methods, which only set flags, switch canvases or change the slot index puesto_c. Update then
 * animates the camera through mover until tiempo reaches 1, and at that point it clears every
 * movement flag. Each frame Update also reapplies the selected paint to the current car's material
 * and refreshes the six color-button sprites, so both follow puesto_c and the color flags.
 * elegir_coche, run by Sel_Coche, shows only the chosen car model.
 */
using UnityEngine;
using UnityEngine.UI;

public class menu_mov_cam : MonoBehaviour
{
    public Camera camara_j;

	public Canvas menu_principal;
	public Canvas menu_sel_coche;
	public Canvas menu_sel_pista;

    //cochesssssssssssssssss
    public GameObject an_lada;
	public GameObject an_f_gt;
	public GameObject an_chal;
	public GameObject an_murc;
	public GameObject an_f1_e;
	public GameObject an_hela;
	public GameObject an_ovni;
    public GameObject an_extr;

    //botones
    public Button boton_c1;
	public Button boton_c2;
	public Button boton_c3;
	public Button boton_c4;
	public Button boton_c5;
	public Button boton_c6;

    //TEXTOS
    public Text texto_pista;

    //SPRITES
    public Sprite[] color_c1;
	public Sprite[] color_c2;
	public Sprite[] color_c3;
	public Sprite[] color_c4;
	public Sprite[] color_c5;
	public Sprite[] color_c6;
	public Sprite[] color_c7;
	public Sprite[] color_c8;

	//VECTORES VELOCIDAD Y ROTACION SITUACION DE LA CAMARA
	Vector3 pos0 = new Vector3(-132, 51, 128); 
	Vector3 pos1 = new Vector3(196, 36, 188);
	Vector3 pos2 = new Vector3(112, 4, 200);
	Vector3 pos3 = new Vector3(83, 11, 196);
	Vector3 pos4 = new Vector3(10, 42, 207);
	Vector3 pos5 = new Vector3(208, 13, 23);
	Vector3 pos6 = new Vector3(12, 54, 62);
	Vector3 pos7 = new Vector3(8, 29, 4);
	Vector3 pos8 = new Vector3(26, 60, -14);

	Quaternion rot0 = Quaternion.Euler(70, 265, 350);
	Quaternion rot1 = Quaternion.Euler(33, 20, 347);
	Quaternion rot2 = Quaternion.Euler(18, 18, 345);
	Quaternion rot3 = Quaternion.Euler(15, 316, 350);
	Quaternion rot4 = Quaternion.Euler(34, 308, 346);
	Quaternion rot5 = Quaternion.Euler(17, 149, 341);
	Quaternion rot6 = Quaternion.Euler(13, 124, 5);
	Quaternion rot7 = Quaternion.Euler(22, 149, 333);
	Quaternion rot8 = Quaternion.Euler(39, 217, 0);

	//bool necesario en control de Movimiento; solo movimiento de la camara(entre inicial y pantalla selec coches[posicion0][1]).
	bool mov_ini = false;
	//bool necesario en control de Movimiento, movimiento de regreso al menu principal.
	bool mov_ini2 = false;
	//movimiento de los coches a la derecha y tmb coloca la vista
	bool mov_der = false;
	
	//para el tiempo de movimiento
	object old_pos;
	object new_pos;
	object old_rot;
	object new_rot;

	/// <summary>
	/// Selected car slot, 0 to 7. It picks the camera viewpoint, the material and texture in
	/// cambiar_color, the button sprites in ajustar_boton and the model shown by elegir_coche.
	/// </summary>
	int puesto_c = 0;//parametro que define la posicion de la camara

	/// <summary>
	/// Interpolation fraction shared by every transition. mover adds 0.05 per call, and Update
	/// resets it to 0 once it reaches 1.
	/// </summary>
	float tiempo = 0;

	//MATERIALES de los coches
	public Material[] mat_coche;

    //TEXTURAS de los coches 
    public Texture[] tx_la;
	public Texture[] tx_fo;
	public Texture[] tx_ch;
	public Texture[] tx_mu;
	public Texture[] tx_f1;
	public Texture[] tx_he;
	public Texture[] tx_bl;
				  
	//PINK COLOR
	public Color pink;

	int n = 0;

	//que parte de datos mostrar: coche o circuito
	bool coches = false;

	//los colores que selecciono
	bool color_1 = false;
	bool color_2 = false;
	bool color_3 = false;
	bool color_4 = false;
	bool color_5 = false;
	bool color_6 = false;

	/// <summary>
	/// Puts the menu in its start state: no movement, slot 0, the camera at the main-menu view and
	/// only the main canvas enabled. Only the first car model is visible, the first color is
	/// selected and the buttons show slot 0's sprites. The first Update applies this slot and color
	/// to the material.
	/// </summary>
	void Awake()
{
    	mov_ini = false;
		mov_ini2 = false;
		mov_der = false;

		puesto_c = 0;
		coches = false;

		((Component)camara_j).transform.position = pos0; //movimiento de la CAMARA
		((Component)camara_j).transform.rotation = rot0; //movimiento de la CAMARA 
		
		((Behaviour)menu_principal).enabled = true; //trabajo del Canvas
		((Behaviour)menu_sel_coche).enabled = false;
		((Behaviour)menu_sel_pista).enabled = false;

		color_1 = true;
		color_2 = false;
		color_3 = false;
		color_4 = false;
		color_5 = false;
		color_6 = false;
		
		//coches del menu
		an_lada.SetActive (true);
		an_f_gt.SetActive (false);
		an_chal.SetActive (false);
		an_murc.SetActive (false);
		an_f1_e.SetActive (false);
		an_hela.SetActive (false);
		an_ovni.SetActive (false);
		an_extr.SetActive (false);

		//los colores del boton pa ver el 1, siempre comienza así
		((Button)boton_c1).image.sprite = color_c1[0];
		((Button)boton_c2).image.sprite = color_c1[1];
		((Button)boton_c3).image.sprite = color_c1[2];
		((Button)boton_c4).image.sprite = color_c1[3];
		((Button)boton_c5).image.sprite = color_c1[4];
		((Button)boton_c6).image.sprite = color_c1[5];

	}	

	void Update()
	{
		// Both endpoints are reassigned every frame, so this is a straight interpolation from pos0
		// toward the slot view chosen by buscar_puesto as tiempo grows.
		if (mov_ini)
		{
			old_pos = pos0;
			old_rot = rot0;
			buscar_puesto();
			mover();
		}

		if (mov_ini2)
		{
			// old_pos is the camera's current pose each frame, so each step covers tiempo of the
			// remaining distance. The glide slows as it nears pos0 and lands exactly on it when
			// tiempo reaches 1.
			old_pos = ((Component)camara_j).transform.position;
			new_pos = pos0;
			old_rot = ((Component)camara_j).transform.rotation;
			new_rot = rot0;
			mover();
			coches = false;
		}

		// Transitions can overlap. If more than one flag is set in the same frame, mover runs more
		// than once, and tiempo advances faster for all of them.
		if (mov_der) cam_derecha();

		// One shared end condition stops every transition together. With one flag set, tiempo
		// gains 0.05 per frame, so a glide lasts about 20 frames.
		if (!(tiempo < 1))
		{
			mov_ini = false;
			mov_ini2 = false;
			mov_der = false;
			tiempo = 0;
		}

		// These run every frame, so a color button or next_car takes effect on the next frame with
		// no further calls.
		cambiar_color();
		ajustar_boton();
	}
		
	/// <summary>
	/// Track buttons only change the label text and set no other state here.
	/// </summary>
	public void pista_n1 ()
	{
		texto_pista.text = "PISTA 1 - Desierto";
	}
	public void pista_n2 ()
	{
		texto_pista.text = "PISTA 2 - Nieve";
	}
	public void pista_n3 ()
	{
		texto_pista.text = "PISTA 3 - Playa";
	}
	public void pista_n4 ()
	{
		texto_pista.text = "PISTA 4 - Ciudad";
	}
	public void pista_n5 ()
	{
		texto_pista.text = "PISTA 5 - Entrenamiento";
	}
	public void pista_n6 ()
	{
		texto_pista.text = "PISTA 6 - Noche";
	}
	public void pista_n7 ()
	{
		texto_pista.text = "PISTA 7 - Pixeles";
	}
	//for the color
	public void ajustar_boton()
	{
		if (puesto_c == 0)
				{
					((Button)boton_c1).image.sprite = color_c1[0];
					((Button)boton_c2).image.sprite = color_c1[1];
					((Button)boton_c3).image.sprite = color_c1[2];
					((Button)boton_c4).image.sprite = color_c1[3];
					((Button)boton_c5).image.sprite = color_c1[4];
					((Button)boton_c6).image.sprite = color_c1[5];
				}

		if (puesto_c == 1) //COLOR 2
				{
					((Button)boton_c1).image.sprite = color_c2[0];
					((Button)boton_c2).image.sprite = color_c2[1];
					((Button)boton_c3).image.sprite = color_c2[2];
					((Button)boton_c4).image.sprite = color_c2[3];
					((Button)boton_c5).image.sprite = color_c2[4];
					((Button)boton_c6).image.sprite = color_c2[5];
				}

		if (puesto_c == 2) // COLOR 3
				{
					((Button)boton_c1).image.sprite = color_c3[0];
					((Button)boton_c2).image.sprite = color_c3[1];
					((Button)boton_c3).image.sprite = color_c3[2];
					((Button)boton_c4).image.sprite = color_c3[3];
					((Button)boton_c5).image.sprite = color_c3[4];
					((Button)boton_c6).image.sprite = color_c3[5];
				}

		if (puesto_c == 3) // COLOR 4
				{
					((Button)boton_c1).image.sprite = color_c4[0];
					((Button)boton_c2).image.sprite = color_c4[1];
					((Button)boton_c3).image.sprite = color_c4[2];
					((Button)boton_c4).image.sprite = color_c4[3];
					((Button)boton_c5).image.sprite = color_c4[4];
					((Button)boton_c6).image.sprite = color_c4[5];
				}

		if (puesto_c == 4) // COLOR 5
				{
					((Button)boton_c1).image.sprite = color_c5[0];
					((Button)boton_c2).image.sprite = color_c5[1];
					((Button)boton_c3).image.sprite = color_c5[2];
					((Button)boton_c4).image.sprite = color_c5[3];
					((Button)boton_c5).image.sprite = color_c5[4];
					((Button)boton_c6).image.sprite = color_c5[5];
				}

		if (puesto_c == 5) 
				{
					((Button)boton_c1).image.sprite = color_c6[0];
					((Button)boton_c2).image.sprite = color_c6[1];
					((Button)boton_c3).image.sprite = color_c6[2];
					((Button)boton_c4).image.sprite = color_c6[3];
					((Button)boton_c5).image.sprite = color_c6[4];
					((Button)boton_c6).image.sprite = color_c6[5];
				}

		if (puesto_c == 6) 
				{
					((Button)boton_c1).image.sprite = color_c7[0];
					((Button)boton_c2).image.sprite = color_c7[1];
					((Button)boton_c3).image.sprite = color_c7[2];
					((Button)boton_c4).image.sprite = color_c7[3];
					((Button)boton_c5).image.sprite = color_c7[4];
					((Button)boton_c6).image.sprite = color_c7[5];
				}
		if (puesto_c == 7) 
				{
					((Button)boton_c1).image.sprite = color_c8[0];
					((Button)boton_c2).image.sprite = color_c8[1];
					((Button)boton_c3).image.sprite = color_c8[2];
					((Button)boton_c4).image.sprite = color_c8[3];
					((Button)boton_c5).image.sprite = color_c8[4];
					((Button)boton_c6).image.sprite = color_c8[5];
				}

	}

    //para decidir que posicion defino
    public void buscar_puesto()
	{
		if (puesto_c == 0)
		{
			new_pos = pos1;
			new_rot = rot1;
		}

		if (puesto_c == 1)
		{
			new_pos = pos2;
			new_rot = rot2;
		}

		if (puesto_c == 2)
		{
			new_pos = pos3;
			new_rot = rot3;
		}

		if (puesto_c == 3)
		{
			new_pos = pos4;
			new_rot = rot4;
		}

		if (puesto_c == 4)
		{
			new_pos = pos5;
			new_rot = rot5;
		}

		if (puesto_c == 5)
		{
			new_pos = pos6;
			new_rot = rot6;
		}

		if (puesto_c == 6)
		{
			new_pos = pos7;
			new_rot = rot7;
		}

		if (puesto_c == 7)
		{
			new_pos = pos8;
			new_rot = rot8;
		}
	}
		

    //le doy las texturas a los materiales de los coches
	public void cambiar_color ()
	{
		Material mat = null;

		// mat stays null unless puesto_c is 0 to 7. The slot 6 branch below does not use it.
		if (puesto_c == 0) mat =  mat_coche[0]; 
		if (puesto_c == 1) mat =  mat_coche[1]; 
		if (puesto_c == 2) mat =  mat_coche[2]; 
		if (puesto_c == 3) mat =  mat_coche[3]; 
		if (puesto_c == 4) mat =  mat_coche[4]; 
		if (puesto_c == 5) mat =  mat_coche[5]; 
		if (puesto_c == 6) mat =  mat_coche[6]; 
		if (puesto_c == 7) mat =  mat_coche[7]; 

		if (color_1 && puesto_c == 0) mat.SetTexture("_MainTex", tx_la[0]);
		if (color_2 && puesto_c == 0) mat.SetTexture("_MainTex", tx_la[1]);
		if (color_3 && puesto_c == 0) mat.SetTexture("_MainTex", tx_la[2]);
		if (color_4 && puesto_c == 0) mat.SetTexture("_MainTex", tx_la[3]);
		if (color_5 && puesto_c == 0) mat.SetTexture("_MainTex", tx_la[4]);
		if (color_6 && puesto_c == 0) mat.SetTexture("_MainTex", tx_la[5]);

		if (color_1 && puesto_c == 1) mat.SetTexture("_MainTex", tx_fo[0]);
		if (color_2 && puesto_c == 1) mat.SetTexture("_MainTex", tx_fo[1]);
		if (color_3 && puesto_c == 1) mat.SetTexture("_MainTex", tx_fo[2]);
		if (color_4 && puesto_c == 1) mat.SetTexture("_MainTex", tx_fo[3]);
		if (color_5 && puesto_c == 1) mat.SetTexture("_MainTex", tx_fo[4]);
		if (color_6 && puesto_c == 1) mat.SetTexture("_MainTex", tx_fo[5]);

		if (color_1 && puesto_c == 2) mat.SetTexture("_MainTex", tx_ch[0]);
		if (color_2 && puesto_c == 2) mat.SetTexture("_MainTex", tx_ch[1]);
		if (color_3 && puesto_c == 2) mat.SetTexture("_MainTex", tx_ch[2]);
		if (color_4 && puesto_c == 2) mat.SetTexture("_MainTex", tx_ch[3]);
		if (color_5 && puesto_c == 2) mat.SetTexture("_MainTex", tx_ch[4]);
		if (color_6 && puesto_c == 2) mat.SetTexture("_MainTex", tx_ch[5]);

		if (color_1 && puesto_c == 3) mat.SetTexture("_MainTex", tx_mu[0]); 
		if (color_2 && puesto_c == 3) mat.SetTexture("_MainTex", tx_mu[1]);
		if (color_3 && puesto_c == 3) mat.SetTexture("_MainTex", tx_mu[2]); 
		if (color_4 && puesto_c == 3) mat.SetTexture("_MainTex", tx_mu[3]); 
		if (color_5 && puesto_c == 3) mat.SetTexture("_MainTex", tx_mu[4]); 
		if (color_6 && puesto_c == 3) mat.SetTexture("_MainTex", tx_mu[5]);

		if (color_1 && puesto_c == 4) mat.SetTexture("_MainTex", tx_f1[0]); 
		if (color_2 && puesto_c == 4) mat.SetTexture("_MainTex", tx_f1[1]);
		if (color_3 && puesto_c == 4) mat.SetTexture("_MainTex", tx_f1[2]); 
		if (color_4 && puesto_c == 4) mat.SetTexture("_MainTex", tx_f1[3]); 
		if (color_5 && puesto_c == 4) mat.SetTexture("_MainTex", tx_f1[4]); 
		if (color_6 && puesto_c == 4) mat.SetTexture("_MainTex", tx_f1[5]);

		if (color_1 && puesto_c == 5) mat.SetTexture("_MainTex", tx_he[0]); 
		if (color_2 && puesto_c == 5) mat.SetTexture("_MainTex", tx_he[1]);
		if (color_3 && puesto_c == 5) mat.SetTexture("_MainTex", tx_he[2]); 
		if (color_4 && puesto_c == 5) mat.SetTexture("_MainTex", tx_he[3]); 
		if (color_5 && puesto_c == 5) mat.SetTexture("_MainTex", tx_he[4]);
		if (color_6 && puesto_c == 5) mat.SetTexture("_MainTex", tx_he[5]);


		// Slot 6 is recolored rather than retextured: _MainTexColor and _RefColor are set on its
		// own material, and _Color on the extra material at index 8.
		if (color_1 && puesto_c == 6) //OVNI COLOR
		{
			mat_coche[6].SetColor("_MainTexColor", Color.green);
			mat_coche[6].SetColor("_RefColor", Color.white);
			mat_coche[8].SetColor("_Color", Color.green);
		}
		if (color_2 && puesto_c == 6)
		{
			mat_coche[6].SetColor("_MainTexColor", Color.yellow);
			mat_coche[6].SetColor("_RefColor", Color.gray);
			mat_coche[8].SetColor("_Color", Color.yellow);
		}
		if (color_3 && puesto_c == 6)
		{
			mat_coche[6].SetColor("_MainTexColor", Color.red);
			mat_coche[6].SetColor("_RefColor", Color.white);
			mat_coche[8].SetColor("_Color", Color.red);
		}
		if (color_4 && puesto_c == 6)
		{
			mat_coche[6].SetColor("_MainTexColor", Color.blue);
			mat_coche[6].SetColor("_RefColor", Color.gray);
			mat_coche[8].SetColor("_Color", Color.blue);
		}
		if (color_5 && puesto_c == 6)
		{
			mat_coche[6].SetColor("_MainTexColor", Color.cyan);
			mat_coche[6].SetColor("_RefColor", Color.blue);
			mat_coche[8].SetColor("_Color", Color.cyan);
		}
		if (color_6 && puesto_c == 6)
		{
			mat_coche[6].SetColor("_MainTexColor", Color.white);
			mat_coche[6].SetColor("_RefColor", pink);
			mat_coche[8].SetColor("_Color", Color.white);
		}


		if (color_1 && puesto_c == 7) mat.SetTexture("_MainTex", tx_bl[0]);
		if (color_2 && puesto_c == 7) mat.SetTexture("_MainTex", tx_bl[1]);
		if (color_3 && puesto_c == 7) mat.SetTexture("_MainTex", tx_bl[2]);
		if (color_4 && puesto_c == 7) mat.SetTexture("_MainTex", tx_bl[3]);
		if (color_5 && puesto_c == 7) mat.SetTexture("_MainTex", tx_bl[4]);
		if (color_6 && puesto_c == 7) mat.SetTexture("_MainTex", tx_bl[5]);

	}



	//PARTE: MOVIMIENTO DE LA CAMARA; 
	public void cam_derecha ()  
	{
		if (puesto_c == 1)
		{
			old_pos = pos1;
			new_pos = pos2;
			old_rot = rot1;
			new_rot = rot2;
			
			mover();
		}

		if (puesto_c == 2)
		{
			old_pos = pos2;
			new_pos = pos3;
			old_rot = rot2;
			new_rot = rot3;
			
			mover();
		}

		if (puesto_c == 3)
		{
			old_pos = pos3;
			new_pos = pos4;
			old_rot = rot3;
			new_rot = rot4;
			
			mover();
		}

		if (puesto_c == 4)
		{
			old_pos = pos4;
			new_pos = pos5;
			old_rot = rot4;
			new_rot = rot5;
			
			mover();
		}

		if (puesto_c == 5)
		{
			old_pos = pos5;
			new_pos = pos6;
			old_rot = rot5;
			new_rot = rot6;
			
			mover();
		}

		if (puesto_c == 6)
		{
			old_pos = pos6;
			new_pos = pos7;
			old_rot = rot6;
			new_rot = rot7;

			
			mover();
		}

		if (puesto_c == 7)
		{
			old_pos = pos7;
			new_pos = pos8;
			old_rot = rot7;
			new_rot = rot8;

			
			mover();
		}
		if (puesto_c == 0)
		{
			old_pos = pos8;
			new_pos = pos1;
			old_rot = rot8;
			new_rot = rot1;
			
			mover();
		}
	}
		
	//movimiento de la cámara
	public void mover()
	{
		tiempo += 0.05f;//velocidad de giro
		((Component)camara_j).transform.position = Vector3.Lerp((Vector3) old_pos, (Vector3) new_pos, tiempo);
		((Component)camara_j).transform.rotation = Quaternion.Lerp((Quaternion)old_rot, (Quaternion)new_rot, tiempo);
	}

	//cuando le damos a inicio en el boton
	public void mover_sel_coche()
	{
    	mov_ini = true;
		coches = true;
		((Behaviour)menu_principal).enabled = false;
        ((Behaviour)menu_sel_coche).enabled = true;
	}

	//cuando le damos al regresar menu
	public void regresar_menu() 
	{
		
		mov_ini2 = true;
		((Behaviour)menu_principal).enabled = true;
		((Behaviour)menu_sel_coche).enabled = false;
		((Behaviour)menu_sel_pista).enabled = false;
			
	}

	/// <summary>
	/// Confirms the car by doing the same return as regresar_menu, then shows the model for
	/// puesto_c.
	/// </summary>
	public void Sel_Coche ()
	{
        
		mov_ini2 = true;
		((Behaviour)menu_principal).enabled = true;
		((Behaviour)menu_sel_coche).enabled = false;
		((Behaviour)menu_sel_pista).enabled = false;

		elegir_coche();
	}

	/// <summary>
	/// Activates only the model whose slot equals puesto_c; any other value hides all eight.
	/// </summary>
	public void elegir_coche()
	{
		if (puesto_c == 0)
		{
			an_lada.SetActive (true);
			an_f_gt.SetActive (false);
			an_chal.SetActive (false);
			an_murc.SetActive (false);
			an_f1_e.SetActive (false);
			an_hela.SetActive (false);
			an_ovni.SetActive (false);
			an_extr.SetActive (false);
		}

		else if (puesto_c == 1)
		{
			an_lada.SetActive (false);
			an_f_gt.SetActive (true);
			an_chal.SetActive (false);
			an_murc.SetActive (false);
			an_f1_e.SetActive (false);
			an_hela.SetActive (false);
			an_ovni.SetActive (false);
			an_extr.SetActive (false);
		}

		else if (puesto_c == 2)
		{
			an_lada.SetActive (false);
			an_f_gt.SetActive (false);
			an_chal.SetActive (true);
			an_murc.SetActive (false);
			an_f1_e.SetActive (false);
			an_hela.SetActive (false);
			an_ovni.SetActive (false);
			an_extr.SetActive (false);
		}

		else if (puesto_c == 3)
		{
			an_lada.SetActive (false);
			an_f_gt.SetActive (false);
			an_chal.SetActive (false);
			an_murc.SetActive (true);
			an_f1_e.SetActive (false);
			an_hela.SetActive (false);
			an_ovni.SetActive (false);
			an_extr.SetActive (false);
		}

		else if (puesto_c == 4)
		{
			an_lada.SetActive (false);
			an_f_gt.SetActive (false);
			an_chal.SetActive (false);
			an_murc.SetActive (false);
			an_f1_e.SetActive (true);
			an_hela.SetActive (false);
			an_ovni.SetActive (false);
			an_extr.SetActive (false);
		}

		else if (puesto_c == 5)
		{
			an_lada.SetActive (false);
			an_f_gt.SetActive (false);
			an_chal.SetActive (false);
			an_murc.SetActive (false);
			an_f1_e.SetActive (false);
			an_hela.SetActive (true);
			an_ovni.SetActive (false);
			an_extr.SetActive (false);
		}

		else if (puesto_c == 6)
		{
			an_lada.SetActive (false);
			an_f_gt.SetActive (false);
			an_chal.SetActive (false);
			an_murc.SetActive (false);
			an_f1_e.SetActive (false);
			an_hela.SetActive (false);
			an_ovni.SetActive (true);
			an_extr.SetActive (false);
		}
		else if (puesto_c == 7)
		{
			an_lada.SetActive (false);
			an_f_gt.SetActive (false);
			an_chal.SetActive (false);
			an_murc.SetActive (false);
			an_f1_e.SetActive (false);
			an_hela.SetActive (false);
			an_ovni.SetActive (false);
			an_extr.SetActive (true);
		}
		else
		{
			an_lada.SetActive (false);
			an_f_gt.SetActive (false);
			an_chal.SetActive (false);
			an_murc.SetActive (false);
			an_f1_e.SetActive (false);
			an_hela.SetActive (false);
			an_ovni.SetActive (false);
			an_extr.SetActive (false);
		}

	}

	//siguientes coches
	public void next_car()
	{
		mov_der = true;

		if(puesto_c==0) puesto_c = 1;
		else if(puesto_c==1) puesto_c = 2;
		else if(puesto_c==2) puesto_c = 3;
		else if(puesto_c==3) puesto_c = 4;
		else if(puesto_c==4) puesto_c = 5;
		else if(puesto_c==5) puesto_c = 6;
		else if(puesto_c==6) puesto_c = 7;
		else if(puesto_c==7) puesto_c = 0;
	}
	
	//cuando le doy a seleccionar pista
	public void sel_pista()
	{
		((Behaviour)menu_principal).enabled = false;
		((Behaviour)menu_sel_coche).enabled = false;
		((Behaviour)menu_sel_pista).enabled = true;
	}
	
	//asignacion de colorrrrrrrrrrr
	public void B_Color_1()
	{
		color_1 = true;
		color_2 = false;
		color_3 = false;
		color_4 = false;
		color_5 = false;
		color_6 = false;
	}

	public void B_Color_2()
	{
		color_1 = false;
		color_2 = true;
		color_3 = false;
		color_4 = false;
		color_5 = false;
		color_6 = false;
	}

	public void B_Color_3()
	{
		color_1 = false;
		color_2 = false;
		color_3 = true;
		color_4 = false;
		color_5 = false;
		color_6 = false;
	}

	public void B_Color_4()
	{
		color_1 = false;
		color_2 = false;
		color_3 = false;
		color_4 = true;
		color_5 = false;
		color_6 = false;
	}

	public void B_Color_5()
	{
		color_1 = false;
		color_2 = false;
		color_3 = false;
		color_4 = false;
		color_5 = true;
		color_6 = false;
	}

	public void B_Color_6()
	{
		color_1 = false;
		color_2 = false;
		color_3 = false;
		color_4 = false;
		color_5 = false;
		color_6 = true;
	}
}
