using UnityEngine;

public class gameServiceIntegrado : MonoBehaviour {
	private const string LEADERBOARD_DISTANCIA = "leaderboard_distancia";
	private static readonly string[] LOGROS_BARRERA = { "logro_barrera_5", "logro_barrera_10", "logro_barrera_15" };
	private static readonly int[] METAS_BARRERA = { 5, 10, 15 };

	//Instancia viva; si no hay una en la escena se crea y se conserva entre escenas.
	private static gameServiceIntegrado instance = null;

	public static gameServiceIntegrado Instance {
		get {
			if (instance == null) {
				GameObject obj = new GameObject ("gameServiceIntegrado");
				DontDestroyOnLoad (obj);
				instance = obj.AddComponent<gameServiceIntegrado> ();
			}
			return instance;
		}
	}

	void Awake () {
		if (instance == null)
			instance = this;
	}

	//Lo envia JSUseExample con SendMessage: inicia sesion y responde al mismo objeto.
	public void ConnectToPlaySertivce () {
		Social.localUser.Authenticate (exito => {
			if (exito)
				gameObject.SendMessage ("PlayerConnectd");
			else
				gameObject.SendMessage ("PlayerDisconected");
		});
	}

	public void ActualizaLeaderBoard (int distancia) {
		Social.ReportScore (distancia, LEADERBOARD_DISTANCIA, exito => Debug.Log ("Leaderboard actualizado: " + exito));
	}

	//Los logros de Gui_juego.logros: pasar 5, 10 y 15 veces la barrera (PlayerPrefs "barrera").
	public void ActualizaLogros () {
		int barrera = PlayerPrefs.GetInt ("barrera");
		for (int i = 0; i < LOGROS_BARRERA.Length; i++) {
			double progreso = Mathf.Min (100f, barrera * 100f / METAS_BARRERA [i]);
			Social.ReportProgress (LOGROS_BARRERA [i], progreso, exito => Debug.Log ("Logro actualizado: " + exito));
		}
	}
}
