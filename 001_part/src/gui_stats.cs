using UnityEngine;
using UnityEngine.UI;

public class gui_stats : MonoBehaviour{
	
	public Text txt_stats; //estadisticas en game
	public Text txt_distancia; //distancia recorrida en game

	public Text txt_maxcombo1; //Rebases en game
	public Text txt_maxcombo2; //Rebases Hasta el Momento en game


	

	public Image im_explo; //imagen de explosion-indicador contador
	public Image im_escud; //imagen de escudos-indicadorcontador
	public Image im_vidas; //imagen vidas-indicadorcontador
	public Image im_vidas_brd; //imagen vidas con borde

	/// <summary>
	/// Fill levels in sixths, one per life or power-up held; counts above 6 or below 0 match no
	/// case and leave the bar empty.
	/// </summary>
	private float niv_6 = 1f; //valores del indicador de explosion,escudo,vidas
	private float niv_5 = 0.85f; //valores del indicador de explosion,escudo,vidas
	private float niv_4 = 0.67f; //valores del indicador de explosion,escudo,vidas
	private float niv_3 = 0.5f; //valores del indicador de explosion,escudo,vidas
	private float niv_2 = 0.33f; //valores del indicador de explosion,escudo,vidas
	private float niv_1 = 0.17f; //valores del indicador de explosion,escudo,vidas
	/// <summary>
	/// niv_0 is never set, so it stays 0 and an empty count shows an empty bar.
	/// </summary>
	private float niv_0; //valores del indicador de explosion,escudo,vidas
	
	private float tiempo; //tiempo de juego
	private  float distancia; //distancia recorrida
	private  int carril; //rebase contador
	private  int rebasar; //rebase 

	private int dinero; //dinero de juego
	private int vidas_n; //vidas de game

	private int max_combo = 0;  //max combo final
	
	private int vidas_j; //contador en game
	private int explo_j; //contador en game
	private int escud_j; //contador en game

	private int d_max; //distancia maxima
	private float aux; 
	
	void Start(){ 
		//poner a 0 en iterfas de menu
		txt_distancia.text = "0";
		distancia = 0;



		// The overall distance continues from the saved total instead of starting again at 0.
		d_max = PlayerPrefs.GetInt("dist_gral");
		aux =(float)d_max;


		max_combo = 0;
		txt_maxcombo1.text = "0";
		txt_maxcombo2.text = "0";
		// The overtake counter is zeroed at the start of each run; the trigger elsewhere increases
		// it.
		PlayerPrefs.SetInt("carril",0); //contador de rebases

		tiempo  = 0;

		//Barra de vidas con antidad de vidas del usuario
		float valor_ini = 0;
		int selec = PlayerPrefs.GetInt("ppAutoSelVid"); //numero de vidas segun selección en la tienda
		vidas_j = selec; //cantidad de vidas de busqueda
		switch(selec){
		case 0:
			valor_ini = niv_0; 
			break;
		case 1:
			valor_ini = niv_1; 
			break;
		case 2:
			valor_ini = niv_2; 
			break;
		case 3:
			valor_ini = niv_3; 
			break;
		case 4:
			valor_ini = niv_4; 
			break;
		case 5:
			valor_ini = niv_5; 
			break;
		case 6:
			valor_ini = niv_6; 
			break;
		}
		im_vidas_brd.fillAmount = valor_ini; //reinicar indicador máximo de vidas
	
		//reinciar variables
		PlayerPrefs.SetInt("dinero",0);
		PlayerPrefs.SetInt("max_dist",0);
		PlayerPrefs.SetInt("max_combo",0);
	}

	void FixedUpdate(){

		//contador de distancia
		distancia += 0.08f;
		int dist = (int)distancia;
		txt_distancia.text =""+dist;

		// Written every step so the last value is ready when the run ends.
		PlayerPrefs.SetInt("max_dist", dist);

		//contador de distancia general
		aux += 0.08f; 
		int d_Gral =(int)aux;
		d_max = d_Gral;
		PlayerPrefs.SetInt("dist_gral", d_max);



		carril = PlayerPrefs.GetInt("carril");
		txt_maxcombo2.text =""+carril;

		//Rebases máximos en el juego
		int rebases = carril;

		// max_combo only rises, so the best streak survives when carril drops back.
		if(rebases > max_combo){
			max_combo = rebases;
			txt_maxcombo1.text =""+max_combo;
			PlayerPrefs.SetInt("max_combo", max_combo);
		}
			
		//Timer
		tiempo += 0.02f;
		int timer = (int)tiempo;

		vidas_explo_escu();


		dinero = PlayerPrefs.GetInt("dinero");
		rebasar = PlayerPrefs.GetInt ("rebasar");

	
		//imprimir el número de vidas y escudos del usuario
		txt_stats.text = "1.  Vidas Usadas: "+vidas_j+"\n"+
						 "2.  Escudos Usados: "+"\n"+
						 "3.  Dedos Usados: "+"\n"+
						 "4.  Coches Rebasados: "+rebasar+"\n"+
						 "5.  Contador de Carril: "+carril+"\n"+
						 "6.  Coche del Dinero: "+dinero+"\n"+
						 "7.  Color Coche : "+"\n"+
						 "8.  Nombre del Coche: "+"\n"+
						 "9.  Distancia Recorrida: "+dist+"\n"+
						 "10. Tiempo : "+timer;

	

		}


	//vidas, escudos y explosiones del usuario
	public void vidas_explo_escu()
	{ 
		vidas_j = PlayerPrefs.GetInt("vidas");
		explo_j = PlayerPrefs.GetInt("ppPowerDedos");
		escud_j = PlayerPrefs.GetInt("ppPowerTrans");

		float valor_vidas = 0;
		float valor_explo = 0;
		float valor_escud = 0;

		int vidas = vidas_j;
		switch(vidas){
		case 0:
			valor_vidas = niv_0; 
			break;
		case 1:
			valor_vidas = niv_1; 
			break;
		case 2:
			valor_vidas = niv_2; 
			break;
		case 3:
			valor_vidas = niv_3; 
			break;
		case 4:
			valor_vidas = niv_4; 
			break;
		case 5:
			valor_vidas = niv_5; 
			break;
		case 6:
			valor_vidas = niv_6; 
			break;
		}
		int explo = explo_j;
		switch(explo){
		case 0:
			valor_explo = niv_0; 
			break;
		case 1:
			valor_explo = niv_1; 
			break;
		case 2:
			valor_explo = niv_2; 
			break;
		case 3:
			valor_explo = niv_3; 
			break;
		case 4:
			valor_explo = niv_4; 
			break;
		case 5:
			valor_explo = niv_5; 
			break;
		case 6:
			valor_explo = niv_6; 
			break;
		}
		int escud = escud_j;
		switch(escud){
		case 0:
			valor_escud = niv_0; 
			break;
		case 1:
			valor_escud = niv_1; 
			break;
		case 2:
			valor_escud = niv_2; 
			break;
		case 3:
			valor_escud = niv_3; 
			break;
		case 4:
			valor_escud = niv_4; 
			break;
		case 5:
			valor_escud = niv_5; 
			break;
		case 6:
			valor_escud = niv_6; 
			break;
		}

		im_explo.fillAmount = valor_explo; //imprimir contador explosiones restantes
		im_escud.fillAmount = valor_escud; //imprimir contador escudos restantes
		im_vidas.fillAmount = valor_vidas; //imprimir contador vidas restantes
		

	}
}
