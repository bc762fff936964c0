using UnityEngine;
using UnityEngine.UI;

//GUI de la ventana emergente para logros

public class gui_n_menu : MonoBehaviour
{
	public Canvas menu_pausa; //este es el canvas para pausa
	public Canvas botn_pausa; //canvas para botón pausa

	public Image base_logro; //base de la ventana emergente
	public Image icon_logro; //icono del logro
	public Text text_logro; //texto del logro

	public Sprite icono_l; //Imagen (png) 

	private bool logro; //comprobar logro
	private int p_inicial; //posición inicial de la ventana emergente
	private int tiempo; //contador para un delay

	public int t_espera = 100; //tiempo de espera para mostrar la ventana emergente
	public float t_transn = 2.8f; //velocidad de desplazamiento de la ventana emergente

	void Awake ()
	{ //desactivar y activar canvas y elementos de la ventana emergente
		logro = false;
		menu_pausa.enabled = false;
		botn_pausa.enabled = true;

		base_logro.enabled = false;
		icon_logro.enabled = false;
		text_logro.enabled = false;

		// Remember the starting height so the popup can return there after sliding away.
		p_inicial =(int)base_logro.transform.position.y;
	}

	void Update ()
	{
		if(logro == true) mostrar();

		//texto variable del logro 
		text_logro.text = "hola!! 1 2 3 4 6 2 8 2 2 1 5 5 4 5 5 5 4 5 4 5 5 5";

		//imagen del logro
		icon_logro.sprite = icono_l;
		


	}
	public void OnClick (){//mostrar la ventana emergente del logro
		logro = true;
		
	}
	 public void mostrar(){

		base_logro.enabled = true;
		icon_logro.enabled = true;
		text_logro.enabled = true;
		tiempo += 1;

		// The popup waits t_espera frames (100 by default), then rises t_transn units per frame.
		if (tiempo > t_espera){

			float new_x = base_logro.transform.position.y + t_transn;
			Vector3 temp_p = base_logro.transform.position;
			temp_p.y = new_x;
			base_logro.transform.position = temp_p;

		
		}			
		// At y 814 or higher the popup hides, goes back to p_inicial and the frame counter resets,
		// so it can be shown again.
		if(base_logro.transform.position.y >= 814){
			logro = false;

			base_logro.enabled = false;
			icon_logro.enabled = false;
			text_logro.enabled = false;

			float ini_x = p_inicial;
			Vector3 temp_ini = base_logro.transform.position;
			temp_ini.y = ini_x;
			base_logro.transform.position = temp_ini;
			tiempo = 0;
		
		}

	}
}
