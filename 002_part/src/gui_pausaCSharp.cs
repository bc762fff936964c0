/*
 * Runs one play session's screens. A frame-counted countdown holds the game frozen while messages
 * 3 to 0 show, then starts play at 1.4 time scale with music and engine sound. Each frame it
 * watches the saved lives count; at zero a coroutine explodes the selected car, pays the run's
 * score into the virtual money, captures the screen and shows the end panels before freezing the
 * game. Button handlers pause, resume, reload the scene, return to the main menu or share the
 * captured image.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using System.IO;
using UnityEngine.UI;

public class gui_pausaCSharp : MonoBehaviour {

	private bool muerto;
	private bool exp_final;
	private bool juego_iniciado;

	public Texture2D textura;

	public Canvas menu_principal;
	public Canvas menu_pausa;
	public Canvas menu_fin;
	public Canvas menu_fin2;
	public Canvas menu_ini;
	public GameObject fondo_animado;
	public Text texto_mensaje_3;
	public Text texto_mensaje_2;
	public Text texto_mensaje_1;
	public Text texto_mensaje_0;

	public GameObject expl;
	
	public AudioSource beep1;
	public AudioSource motor;
	public AudioSource bgm;
	
	private int i;
	private float cont;
	private	GameObject coche;
	private int mod_coche;

	public Text txt_dist;
	public Text txt_comb;
	public Text txt_dine;
	public Text txt_tota;

	private int dinero_gral;

	// Use this for initialization
	void Start () {
		menu_ini.enabled = true;
		menu_principal.enabled = false;
		menu_pausa.enabled = false;
		menu_fin.enabled = false;
		menu_fin2.enabled = false;
		fondo_animado.SetActive(false);
		texto_mensaje_3.enabled = false;
		texto_mensaje_2.enabled = false;
		texto_mensaje_1.enabled = false;
		texto_mensaje_0.enabled = false;

		muerto=false;
		exp_final=false;
		
		cargar_coche();

		dinero_gral = ObscuredPrefs.GetInt("ppdineroVirtual");		
	}
	private void cargar_coche(){
		// lee y carga el coche seleccionado
		mod_coche = PlayerPrefs.GetInt ("ppAutoSel");

		// Values 0 to 7 pick a scene object by name; any other value leaves coche null.
		switch(mod_coche){
			case(0):
				coche = GameObject.Find("lada");
				break;

			case(1):
				coche = GameObject.Find("ford_gt");
				break;

			case(2):
				coche = GameObject.Find("challenger");
				break;

			case(3):
				coche = GameObject.Find("murcielago");
				break;

			case(4):
				coche = GameObject.Find("bloques");
				break;

			case(5):
				coche = GameObject.Find("ovni");
				break;

			case(6):
				coche = GameObject.Find("heladero");
				break;

			case(7):
				coche = GameObject.Find("f1");
				break;
		}
	}
	
	// Update is called once per frame
	void Update () {

		// cont grows 0.08 per frame whatever the time scale, and Convert.ToInt32 rounds to
		// nearest, so i becomes 1 around the seventh frame and rises by one about every 12 or 13
		// frames; through i of 4 the game stays frozen.
		cont+= 0.08f;
		i = System.Convert.ToInt32(cont);
		if(i <= 4){
			Time.timeScale=0.0f;
		}
		if(i==1){
			texto_mensaje_3.enabled = true;
			texto_mensaje_2.enabled = false;
			texto_mensaje_1.enabled = false;
			texto_mensaje_0.enabled = false;
		}
		if(i==2){
			texto_mensaje_3.enabled = false;
			texto_mensaje_2.enabled = true;
			texto_mensaje_1.enabled = false;
			texto_mensaje_0.enabled = false;
		}
		if(i==3){
			texto_mensaje_3.enabled = false;
			texto_mensaje_2.enabled = false;
			texto_mensaje_1.enabled = true;
			texto_mensaje_0.enabled = false;
		}
		if(i==4){
			texto_mensaje_3.enabled = false;
			texto_mensaje_2.enabled = false;
			texto_mensaje_1.enabled = false;
			texto_mensaje_0.enabled = true;
		}

		// This runs on the first frame where i is 5 (it stays 5 for about 12 frames), so the music
		// starts once and a pause then holds. Later timeScale changes come from Pausa and Continuar.
		if(i==5 && !juego_iniciado){
			juego_iniciado=true;
			Time.timeScale=1.4f;
			texto_mensaje_3.enabled = false;
			texto_mensaje_2.enabled = false;
			texto_mensaje_1.enabled = false;
			texto_mensaje_0.enabled = false;
			menu_ini.enabled = false;
			menu_principal.enabled = true;
			menu_pausa.enabled = false;
			menu_fin.enabled = false;
			menu_fin2.enabled = false;
			bgm.Play();
			motor.Play();
			
		}
		// When "vidas" is 0 (or was never saved), the coroutine starts once: its first run sets
		// exp_final, which also limits the explosion, payout and capture to that run.
		int mira_vidas=PlayerPrefs.GetInt("vidas");
		if(mira_vidas==0 && !exp_final){
		 	print ("llama fin juego");
			StartCoroutine(fin_juego());
			// StartCoroutine runs fin_juego up to its first yield before returning, so the car's
			// position is already read before it is hidden here.
			coche.SetActive(false);
			print ("despues de fin juego");

		}
		// Once the end panels are up, this forces time scale 0 every frame, overriding the 0.15
		// slow motion.
		if(muerto){
			Time.timeScale=0f;			
		}
	}

	void FixedUpdate () {
		// Re-applies the 60 frame target on every physics step; the countdown's pace depends on
		// frame rate.
		Application.targetFrameRate=60;
	}

	IEnumerator fin_juego(){
		menu_ini.enabled = false;
		menu_pausa.enabled = false;
		menu_principal.enabled = false;
		motor.Stop();

		if(!exp_final){
			Vector3 pos=coche.transform.position;
			pos.y+=4;
			Instantiate(expl,pos,Quaternion.identity);
			exp_final=true;
			// WaitForSeconds uses scaled time, so at 0.15 the 0.1 s wait below takes about 0.67 s
			// of real time, and the later 0.5 s about 3.3 s if the scale is unchanged.
			Time.timeScale=0.15f;
			datos_finales();
			menu_fin.enabled=true;
			// Lets the explosion and results panel draw, then reads the screen into the texture
			// at the end of a frame, once it is drawn.
			yield return new WaitForSeconds(0.1f);
			yield return new WaitForEndOfFrame();

			int width = Screen.width;  
			int height = Screen.height;  
			// Full-screen RGB24 texture with no mipmaps, held in the field for sharing; FBSharing
			// is the only place it is destroyed.
			textura = new Texture2D (width, height, TextureFormat.RGB24, false);  
			textura.ReadPixels (new Rect (0, 0, width, height), 0, 0);  
			textura.Apply ();
			Debug.Log("Textura Cargada");

			// Achievements and the leaderboard are updated after the capture, the board with the
			// stored best distance.
			gameServiceIntegrado.Instance.ActualizaLogros();
			gameServiceIntegrado.Instance.ActualizaLeaderBoard(PlayerPrefs.GetInt("max_dist"));
			
		}
		yield return new WaitForSeconds(0.5f);
		menu_fin2.enabled = true;
		fondo_animado.SetActive (true);
		muerto=true;
	}
 
	IEnumerator FBSharing() {
		yield return new WaitForEndOfFrame();			
		// Passes the captured texture to an Android share intent aimed at the package named by the
		// last argument, then frees it.
		AndroidSocialGate.StartShareIntent ("Hello Share Intent", "This is my text to share", textura, "facebook.katana");
		Destroy(textura);
	}
 
	#region public methods
	public void FacebookSharing(){
		// textura is set only by the end-of-run capture; before that, or once a share has
		// destroyed it, Unity's null comparison sends this to the error branch.
		if (textura != null) {
			StartCoroutine (FBSharing ());	
		}
		else{
			Debug.Log("No es posible generar el post por q no hay textura cargada");
			AndroidMessage.Create("Sharing Error", "Try sharing again later.");
		}	
	}
	#endregion 

	private void datos_finales(){
		int max_dist = PlayerPrefs.GetInt("max_dist");
		int max_comb = PlayerPrefs.GetInt("max_combo");
		int max_dine = PlayerPrefs.GetInt("dinero");
		txt_dist.text = "" + max_dist;
		txt_comb.text = "" + max_comb + " X 10";
		txt_dine.text = "" + max_dine + " X 50";
		// Distance counts once, money 50 each and combo 10 each: distance 1200, money 4, combo 3
		// gives 1200 + 200 + 30 = 1430, added to the balance read in Start.
		int total = max_dist + (max_dine*50) + (max_comb*10);
		txt_tota.text = total.ToString();
		int mod_dine = dinero_gral + total;
		ObscuredPrefs.SetInt("ppdineroVirtual", mod_dine);
	
	}

	public void Pausa(){
		menu_ini.enabled = false;
		menu_pausa.enabled = true;
		fondo_animado.SetActive (true);
		menu_fin.enabled = false;
		menu_fin2.enabled = false;
		menu_principal.enabled = false;
		Time.timeScale=0.0f;
		motor.Pause( );
	}
	public void Continuar(){
		menu_ini.enabled = false;
		menu_pausa.enabled = false;
		menu_fin.enabled = false;
		menu_fin2.enabled = false;
		fondo_animado.SetActive (false);
		menu_principal.enabled = true;
		// Restores the same 1.4 speed the countdown sets when play begins.
		Time.timeScale=1.4f;
		motor.Play();
	}
	public void Reiniciar(){
		// Reloading the current scene restarts this component from Start, countdown included.
		Application.LoadLevel(Application.loadedLevelName);
	}
	public void Salir(){
		Application.LoadLevel("menu_principal");
	}

}
