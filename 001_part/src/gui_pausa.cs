using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gui_pausa : MonoBehaviour
{
	public Canvas menu_principal; //este es el canvas para el menu principal
	public Canvas menu_pausa; //canvas pausa
	public Canvas menu_fin; //canvas pantalla final
	public Canvas menu_ini; //canvas inicial (mensajes de inicio)
	public GameObject fondo_animado; //imagen animada fondo
	//MENSAJES DE INICIO
	public Text texto_mensaje_3;
	public Text texto_mensaje_2;
	public Text texto_mensaje_1;
	public Text texto_mensaje_0;

	public GameObject expl;

	private bool muerto=false; //condicion para fin de juego
	private bool exp_final=false; //explosion final del coche
	private bool juego_iniciado=false; //el juego ya arrancó tras los mensajes iniciales

	private int i; //contador para delay en mensajes iniciales del juego
	private float cont; //aumentar el delay de los mensajes iniciales
	
	private GameObject coche; //objeto coche seleccionado
	private  int mod_coche; //modelo de coche seleccionado

	private int dinero_gral; //monedas totales acumuladas en el juego


	public AudioSource beep1; //sonido al entrar en la seccíon del juego
	public AudioSource motor; //sonido del motor
	public AudioSource bgm; //música de fondo

	//puntaje guardado para el cuadro final

	public Text txt_dist; //recorrido del coche
	public Text txt_comb; //maximo combo realizado
	public Text txt_dine; // cantidad de monedas obtenidas
	public Text txt_tota; //puntaje final

		
	void Start ()
	{
		menu_ini.enabled = true;

		menu_principal.enabled = false;
		menu_pausa.enabled = false;
		menu_fin.enabled = false;

		fondo_animado.SetActive(false); //imagen animada del menu fin de juego

		//mensajes inicio juego
		texto_mensaje_3.enabled = false;
		texto_mensaje_2.enabled = false;
		texto_mensaje_1.enabled = false;
		texto_mensaje_0.enabled = false;

		muerto = false;
		exp_final = false;
		cargar_coche(); //seccionar coche
		dinero_gral = PlayerPrefs.GetInt("ppdineroVirtual");
	}
	
	//Tipo de modelo de coche seleccionado
	public  void cargar_coche(){

		// The index in ppAutoSel picks a scene object by name; a value outside 0 to 7 leaves coche
		// null, and Update and fin_juego would then fail on it.
		mod_coche = PlayerPrefs.GetInt("ppAutoSel");
		
		switch (mod_coche) {
		case 0:
			coche = GameObject.Find("lada");
			break;
		case 1:
			coche = GameObject.Find("ford_gt");
			break;
		case 2:
			coche = GameObject.Find("challenger");
			break;
		case 3:
			coche = GameObject.Find("murcielago");
			break;
		case 4:
			coche = GameObject.Find("bloques");
			break;
		case 5:
			coche = GameObject.Find("ovni");
			break;
		case 6:
			coche = GameObject.Find("heladero");
			break;
		case 7:
			coche = GameObject.Find("f1");
			break;
		
		}
	}
	
	/// <summary>
	/// The countdown adds 0.08 per frame: i is 1 to 4 for about 12 frames each, so the game starts
	/// near frame 63.
	/// </summary>
	void Update ()
	{
		//Activar menu_principal
		
		cont += 0.08f;
		i = (int)cont;
		// The counter is frame-based, not time-based, so it still runs while timeScale is 0.
		if (i <= 4){ 
			Time.timeScale = 0;//pausar el juego mientras se ven los mensajes iniciales
		}
		//mensajes al iniciar el juego 
		if (i == 1){
			texto_mensaje_3.enabled = true;
			texto_mensaje_2.enabled = false;
			texto_mensaje_1.enabled = false;
			texto_mensaje_0.enabled = false;
			
		}
		if (i == 2){
			texto_mensaje_3.enabled = false;
			texto_mensaje_2.enabled = true;
			texto_mensaje_1.enabled = false;
			texto_mensaje_0.enabled = false;
			
		}
		if (i == 3){
			texto_mensaje_3.enabled = false;
			texto_mensaje_2.enabled = false;
			texto_mensaje_1.enabled = true;
			texto_mensaje_0.enabled = false;
			
		}
		if(i == 4){
			texto_mensaje_3.enabled = false;
			texto_mensaje_2.enabled = false;
			texto_mensaje_1.enabled = false;
			texto_mensaje_0.enabled = true;
			
		}
		// The game starts on the first frame where i is 5; i stays 5 for about 12 frames, and
		// juego_iniciado keeps the music from restarting and a pause from being undone on them.
		if(i == 5 && juego_iniciado == false){
			juego_iniciado = true;
			// Normal play runs at 1.4 speed; Continuar has to restore the same value.
			Time.timeScale = 1.4f; //iniciar el juego
			texto_mensaje_3.enabled = false;
			texto_mensaje_2.enabled = false;
			texto_mensaje_1.enabled = false;
			texto_mensaje_0.enabled = false;
			menu_ini.enabled = false; //desactivar canvas inicial
			menu_principal.enabled = true; //activar canvas para el juego
			menu_pausa.enabled = false; //desactivar canvas pausa
			menu_fin.enabled = false; //desactivar canvas fin demjuego
			bgm.Play(); //música de fondo
			motor.Play(); //sondoido del motor del coche
			
			
		}


		//Pantalla "fin de juego" en caso de colisionar

		int vidas =PlayerPrefs.GetInt("vidas");
		// Zero lives starts fin_juego once; exp_final is set by its first run, so no more
		// coroutines pile up while the end screen holds time frozen.
		if(vidas == 0 && exp_final == false){
		
		StartCoroutine (fin_juego());	
		coche.SetActive(false);
		}
		// Once fin_juego is done, this holds the game frozen even though the coroutine set
		// timeScale to 0.2.
		if(muerto == true)
		{ //Pausar el juego
			Time.timeScale = 0;
		}
	}

	void FixedUpdate ()
	{//Framerate
		Application.targetFrameRate = 60;
	}

	public IEnumerator fin_juego ()
	{ 

		//en caso de muriendo se muestra la explosión del carro
		menu_ini.enabled = false;
		menu_pausa.enabled = false;
		menu_principal.enabled =false;

		motor.Stop();//desactivar el sonido del motor

		//generar la explosión del automóvil
		if(exp_final == false){
			Vector3 pos =new Vector3(); //posicion de la explosion
			pos = coche.transform.position;
			// The explosion is placed 4 units above the car so it does not appear inside the road.
			pos.y += 4; //explosión un poco por encima del suelo
			Instantiate(expl, pos, Quaternion.identity); //instanciar
			exp_final = true;//evitar doble explocion
		}

		// The waits below run in scaled time, so at 0.2 speed the 0.4 s in total lasts about 2 s
		// in real time.
		Time.timeScale = 0.2f; //ralentizar momento final	
		yield return new WaitForSeconds (0.1f);//esperar 0.1 segundos

		PlayerPrefs.SetInt("ppScreenShot", 1); //cambiar ícono preferencias

		yield return new WaitForSeconds (0.1f);//esperar 0.1 segundos

		PlayerPrefs.SetInt("ppRegistraLogros", 1); //registrar logros obtenidos en el juego

		yield return new WaitForSeconds (0.2f);//esperar 0.2 segundos

		// Must run before the end canvas is shown so the score texts are filled in.
		datos_finales();

		menu_fin.enabled = true; //activar canvas fin de juego

		fondo_animado.SetActive(true); //activar fondo animado

		muerto = true;
		
		
	}

	public void datos_finales()
	{ //guardar los últimos datos del juego

		int dist_f = PlayerPrefs.GetInt("max_dist");
		int comb_f = PlayerPrefs.GetInt("max_combo");
		int moneda = PlayerPrefs.GetInt("dinero");

		txt_dist.text = ""+dist_f; //mostrar distnacia recorrida
		txt_comb.text = ""+comb_f+" X 10"; //mostrar máxima cantidad de rebases
		txt_dine.text = ""+moneda+" X 50"; //mostrar total de monedas obtenidas

		// Distance counts 1 point, each coin 50 and each overtake in the best combo 10: dist 300,
		// 4 coins and combo 5 give 300+200+50=550.
		int total =  dist_f+moneda*50+comb_f*10; //puntaje total (suma de los anteriores * sus valores)
		txt_tota.text =""+total; //mostrar puntaje final

		// The whole score is added to the saved coins, so a second call adds it again.
		int dinero_final= dinero_gral + total; //monedas totales incluyendo monedas anteriores
		PlayerPrefs.SetInt("ppdineroVirtual", dinero_final); //actualizar cantidad de monedas

	}

	public void Pausa () { //activar canvas para pausar el juego
		menu_ini.enabled = false;
		menu_pausa.enabled = true;
		fondo_animado.SetActive(true);

		menu_fin.enabled = false;
		menu_principal.enabled = false;
		// Time is stopped, not the scripts; FixedUpdate halts but Update keeps running.
		Time.timeScale = 0; //pausar el juego
		motor.Pause();//desactivar el sonido del motor

	}
	public void Continuar () { //volver al juego
		menu_ini.enabled = false;
		menu_pausa.enabled = false;
		menu_fin.enabled = false;
		fondo_animado.SetActive(false);

		menu_principal.enabled = true;

		Time.timeScale = 1.4f; //reanudar el juego
		motor.Play();//activar el sonido del motor

	}

	public void Reiniciar () {///recargar el esccenario (nuevo juego)
		// Reloading the scene runs Start again, and that resets the run's prefs counters.
		Application.LoadLevel(Application.loadedLevelName ); 
	}

	public void Salir(){//Volver al menu principal
		Application.LoadLevel("menu_principal"); 
		
	}
}
