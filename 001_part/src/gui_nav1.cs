/*
 * Drives the car selection screen by moving the camera between fixed viewpoints and showing the
 * matching car canvas. Button handlers change pos and raise a movement flag. Each frame Update
 * calls cam_cambio, cam_pista or back_sel for every raised flag, and these set a start and target
 * pose and call mover, which advances the shared tiempo by 0.05. Once tiempo reaches 1, roughly 20
 * frames later, all flags and tiempo are cleared. mostrar_canvas runs every frame, so the visible
 * canvas follows pos.
 */
using UnityEngine;
using UnityEngine.UI;

public class gui_nav1 : MonoBehaviour {
	public Camera camara_j;

	public Button btn_izq;
	public Button btn_der;
	public Button btn_back;
	public Button btn_back_ini;
	public Button btn_run;

	/// <summary>
	/// pos is the selected car, from 1 to 8; the four flags say which camera move is running and
	/// stay set until tiempo reaches 1.
	/// </summary>
	int pos;
	bool mov_der, mov_izq, mov_pst, mov_back;
	/// <summary>
	/// Interpolation factor shared by every move; because it is shared, a new move started before
	/// the last ends continues from the current factor instead of from 0.
	/// </summary>
	float tiempo;

	/// <summary>
	/// These hold boxed Vector3 and Quaternion values, and mover unboxes them with direct casts, so
	/// each must only ever receive the matching type.
	/// </summary>
	object old_pos, new_pos, old_rot, new_rot, aux_pos, aux_rot;

	public Canvas can_lada;
	public Canvas can_ford;
	public Canvas can_chal;
	public Canvas can_murc;
	public Canvas can_bloq;
	public Canvas can_uffo;
	public Canvas can_icec;
	public Canvas can_funo;

	/// <summary>
	/// pos1 to pos8 are the per-car viewpoints, matched by number with rot1 to rot8; pos0 and rot0
	/// are the track view.
	/// </summary>
	Vector3 pos0 = new Vector3(-138, 50, 94),
			pos1 = new Vector3(197, 39, 188),
			pos2 = new Vector3(111, 26, 186),
			pos3 = new Vector3(-6, 35, 190),
			pos4 = new Vector3(-90, 36, 192),
			pos8 = new Vector3(272, 20, 14),
			pos7 = new Vector3(231, 56, 15),
			pos6 = new Vector3(64, 41, -3.5f),
			pos5 = new Vector3(-15, 39, -3);
	
	Quaternion rot0 = Quaternion.Euler(0, 284, 0), 
				rot1 = Quaternion.Euler(33, 20, 347),
				rot2 = Quaternion.Euler(20, 17, 342),
				rot3 = Quaternion.Euler(25, 18, 337),
				rot4 = Quaternion.Euler(32, 18, 348),
				rot8 = Quaternion.Euler(30, 202, 345),
				rot7 = Quaternion.Euler(25, 220, 347),
				rot6 = Quaternion.Euler(34, 198, 1),
				rot5 = Quaternion.Euler(34, 204, 350);

	/// <summary>
	/// Starts on car 1 with the camera snapped straight to its viewpoint, and with the car arrows
	/// and the back-to-menu button shown.
	/// </summary>
	void Awake () {
		pos = 1;
		camara_j.transform.position = pos1;
		camara_j.transform.rotation = rot1;
		mov_der = false;
		mov_izq = false;
		mov_pst = false;

		btn_izq.gameObject.SetActive (true);
		btn_der.gameObject.SetActive (true);
		btn_back.gameObject.SetActive (false);
		btn_run.gameObject.SetActive (false);
		btn_back_ini.gameObject.SetActive (true);

		can_lada.gameObject.SetActive (true);
		can_ford.gameObject.SetActive (false);
		can_chal.gameObject.SetActive (false);
		can_murc.gameObject.SetActive (false);
		can_bloq.gameObject.SetActive (false);
		can_uffo.gameObject.SetActive (false);
		can_icec.gameObject.SetActive (false);
		can_funo.gameObject.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
		Application.targetFrameRate = 30;
		// Each raised flag calls its own move, so if two are raised in the same frame, mover runs
		// twice and tiempo advances 0.1 that frame.
		if (mov_der == true)
			cam_cambio ();
		if (mov_izq == true)
			cam_cambio ();
		if (mov_pst == true)
			cam_pista ();
		if (mov_back == true)
			back_sel ();

		// mover has already run this frame, so the frame that pushes tiempo to 1 places the camera
		// at the target before the flags are cleared; Lerp clamps anything slightly above 1.
		if (tiempo >= 1) {
			mov_izq = false;
			mov_pst = false;
			mov_der = false;
			mov_back = false;
			tiempo = 0;
		}

		mostrar_canvas ();
	}

	/// <summary>
	/// Exactly one of the eight canvases is active for pos 1 to 8; any other pos leaves them as
	/// they were.
	/// </summary>
	public void mostrar_canvas(){
		
		if (pos == 1) {
			can_lada.gameObject.SetActive (true);
			can_ford.gameObject.SetActive (false);
			can_chal.gameObject.SetActive (false);
			can_murc.gameObject.SetActive (false);
			can_bloq.gameObject.SetActive (false);
			can_uffo.gameObject.SetActive (false);
			can_icec.gameObject.SetActive (false);
			can_funo.gameObject.SetActive (false);
		}
		if (pos == 2) {
			can_lada.gameObject.SetActive (false);
			can_ford.gameObject.SetActive (true);
			can_chal.gameObject.SetActive (false);
			can_murc.gameObject.SetActive (false);
			can_bloq.gameObject.SetActive (false);
			can_uffo.gameObject.SetActive (false);
			can_icec.gameObject.SetActive (false);
			can_funo.gameObject.SetActive (false);
		}
		if (pos == 3) {
			can_lada.gameObject.SetActive (false);
			can_ford.gameObject.SetActive (false);
			can_chal.gameObject.SetActive (true);
			can_murc.gameObject.SetActive (false);
			can_bloq.gameObject.SetActive (false);
			can_uffo.gameObject.SetActive (false);
			can_icec.gameObject.SetActive (false);
			can_funo.gameObject.SetActive (false);
		}
		if (pos == 4) {
			can_lada.gameObject.SetActive (false);
			can_ford.gameObject.SetActive (false);
			can_chal.gameObject.SetActive (false);
			can_murc.gameObject.SetActive (true);
			can_bloq.gameObject.SetActive (false);
			can_uffo.gameObject.SetActive (false);
			can_icec.gameObject.SetActive (false);
			can_funo.gameObject.SetActive (false);
		}
		if (pos == 5) {
			can_lada.gameObject.SetActive (false);
			can_ford.gameObject.SetActive (false);
			can_chal.gameObject.SetActive (false);
			can_murc.gameObject.SetActive (false);
			can_bloq.gameObject.SetActive (true);
			can_uffo.gameObject.SetActive (false);
			can_icec.gameObject.SetActive (false);
			can_funo.gameObject.SetActive (false);
		}
		if (pos == 6) {
			can_lada.gameObject.SetActive (false);
			can_ford.gameObject.SetActive (false);
			can_chal.gameObject.SetActive (false);
			can_murc.gameObject.SetActive (false);
			can_bloq.gameObject.SetActive (false);
			can_uffo.gameObject.SetActive (true);
			can_icec.gameObject.SetActive (false);
			can_funo.gameObject.SetActive (false);
		}
		if (pos == 7) {
			can_lada.gameObject.SetActive (false);
			can_ford.gameObject.SetActive (false);
			can_chal.gameObject.SetActive (false);
			can_murc.gameObject.SetActive (false);
			can_bloq.gameObject.SetActive (false);
			can_uffo.gameObject.SetActive (false);
			can_icec.gameObject.SetActive (true);
			can_funo.gameObject.SetActive (false);
		}
		if (pos == 8) {
			can_lada.gameObject.SetActive (false);
			can_ford.gameObject.SetActive (false);
			can_chal.gameObject.SetActive (false);
			can_murc.gameObject.SetActive (false);
			can_bloq.gameObject.SetActive (false);
			can_uffo.gameObject.SetActive (false);
			can_icec.gameObject.SetActive (false);
			can_funo.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Steps forward with wraparound, e.g. pos 8 becomes 1; the camera then glides to the new car
	/// through cam_cambio.
	/// </summary>
	public void next_pos(){
		switch(pos){
			case 1:	pos = 2; break;
			case 2:	pos = 3; break;
			case 3:	pos = 4; break;
			case 4:	pos = 5; break;
			case 5:	pos = 6; break;
			case 6:	pos = 7; break;
			case 7:	pos = 8; break;
			case 8:	pos = 1; break;
		}
			mov_der = true;
		}

	/// <summary>
	/// Steps backward with wraparound, e.g. pos 1 becomes 8.
	/// </summary>
	public void pre_pos(){
		switch(pos){
			case 1:	pos = 8; break;
			case 2:	pos = 1; break;
			case 3:	pos = 2; break;
			case 4:	pos = 3; break;
			case 5:	pos = 4; break;
			case 6:	pos = 5; break;
			case 7:	pos = 6; break;
			case 8:	pos = 7; break;
		}
		
		mov_izq = true;
	}

	public void psta_pos(){
		mov_pst = true;
	}

	public void back_select(){
		mov_back = true;
	}

	/// <summary>
	/// old_pos and old_rot are re-read from the camera on every frame, so each step covers a
	/// growing share of the remaining distance, and the move slows as it nears the target.
	/// </summary>
	public void cam_cambio(){
		if (pos == 1) {
			old_pos = camara_j.transform.position;
			new_pos = pos1;
			old_rot = camara_j.transform.rotation;
			new_rot = rot1;
			mover ();
		}
		if (pos == 2){
			old_pos = camara_j.transform.position;
			new_pos = pos2;
			old_rot = camara_j.transform.rotation;
			new_rot = rot2;
			mover ();
		}
		if (pos == 3){
			old_pos = camara_j.transform.position;
			new_pos = pos3;
			old_rot = camara_j.transform.rotation;
			new_rot = rot3;
			mover ();
		}
		if (pos == 4){
			old_pos = camara_j.transform.position;
			new_pos = pos4;
			old_rot = camara_j.transform.rotation;
			new_rot = rot4;
			mover ();
		}
		if (pos == 5){
			old_pos = camara_j.transform.position;
			new_pos = pos5;
			old_rot = camara_j.transform.rotation;
			new_rot = rot5;
			mover();
		}
		if (pos == 6){
			old_pos = camara_j.transform.position;
			new_pos = pos6;
			old_rot = camara_j.transform.rotation;
			new_rot = rot6;
			mover();
		}
		if (pos == 7){
			old_pos = camara_j.transform.position;
			new_pos = pos7;
			old_rot = camara_j.transform.rotation;
			new_rot = rot7;
			mover();
		}
		if (pos == 8){
			old_pos = camara_j.transform.position;
			new_pos = pos8;
			old_rot = camara_j.transform.rotation;
			new_rot = rot8;
			mover();
		}
	}

	/// <summary>
	/// Moves to the track view and swaps the controls: arrows and back-to-menu are hidden, back and
	/// run are shown. The swap is repeated every frame of the move.
	/// </summary>
	public void cam_pista(){
		
			old_pos = camara_j.transform.position;
			new_pos = pos0;
			old_rot = camara_j.transform.rotation;
			new_rot = rot0;
			mover ();

		btn_izq.gameObject.SetActive (false);
		btn_der.gameObject.SetActive (false);
		btn_back.gameObject.SetActive (true);
		btn_run.gameObject.SetActive (true);
		btn_back_ini.gameObject.SetActive (false);
	}

	public void back_ini(){
		Application.LoadLevel ("menu_principal");
	}

	public void back_sel(){

		// Unlike cam_cambio, the start pose is fixed at the track view, so the return to the car
		// is a straight interpolation between two fixed poses.
		aux_pos = pos0;
		aux_rot = rot0;
		old_pos = aux_pos;
		old_rot = aux_rot;

		switch(pos){
			
			case 1: 
				{new_pos = pos1; new_rot = rot1;} break;
			case 2: 
				{new_pos = pos2; new_rot = rot2;} break;
			case 3: 
				{new_pos = pos3; new_rot = rot3;} break;
			case 4: 
				{new_pos = pos4; new_rot = rot4;} break;
			case 5: 
				{new_pos = pos5; new_rot = rot5;} break;
			case 6: 
				{new_pos = pos6; new_rot = rot6;} break;
			case 7: 
				{new_pos = pos7; new_rot = rot7;} break;
			case 8: 
				{new_pos = pos8; new_rot = rot8;} break;
		}
		
		mover ();

		btn_izq.gameObject.SetActive (true);
		btn_der.gameObject.SetActive (true);
		btn_back.gameObject.SetActive (false);
		btn_run.gameObject.SetActive (false);
		btn_back_ini.gameObject.SetActive (true);
	}

	/// <summary>
	/// Advances tiempo by 0.05 per call and places the camera at that fraction between the stored
	/// start and target poses.
	/// </summary>
	public void mover(){
		tiempo += 0.05f;
		camara_j.transform.position = Vector3.Lerp ((Vector3)old_pos, (Vector3)new_pos, tiempo); 
		camara_j.transform.rotation = Quaternion.Lerp ((Quaternion)old_rot, (Quaternion)new_rot, tiempo);
	}

	public void cargar_pista(){
		int pista;
		pista = new int();
		string nivel = null;
		
		pista = PlayerPrefs.GetInt ("ppPistaSel");
		
		// Maps stored track index 0 to 6 onto a scene name; other values leave nivel null.
		switch (pista) {
				case 0: {nivel = "nivel_1_desierto"; break;}
				case 1: {nivel = "nivel_2_nevado"; break;}
				case 2: {nivel = "nivel_3_playa"; break;}
				case 3: {nivel = "nivel_4_ciudad"; break;}
				case 4: {nivel = "nivel_5_extra1"; break;}
				case 5: {nivel = "nivel_6_extra2"; break;}
				case 6: {nivel = "nivel_7_extra3"; break;}
		}				
		Application.LoadLevel(nivel);
	}
}
