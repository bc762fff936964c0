using UnityEngine;

public class ctrl_sonido : MonoBehaviour {
	//Variable estática que contendrá la instancia única de esta clase
	private static ctrl_sonido instance = null;
	int sonido;

	//Getter de instance para poder accederla desde otras scripts.
	public static ctrl_sonido GetInstance(){
		return instance;
	}

	// Use this for initialization
	void Awake () {


		// Keeps one instance across scene loads. Any later duplicate, for example from reloading
		// the menu, destroys itself.
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
		} else {
			instance = this;
			DontDestroyOnLoad (this.gameObject);
		}
	}

	// Update is called once per frame
	void Update () {

		sonido = PlayerPrefs.GetInt ("ppsonido");

		// The saved sound setting applies only in these menu scenes. Every other scene mutes this
		// source.
		if (Application.loadedLevelName == "menu_principal" 
	        || Application.loadedLevelName == "seleccion_coches"
			|| Application.loadedLevelName == "store") {
						if (sonido == 0)
							GetComponent <AudioSource>().mute = true;
						if (sonido == 1)
							GetComponent <AudioSource>().mute = false;
			} else {

				GetComponent <AudioSource>().mute = true;
			}
	}
}
