using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class anim_parpadeo : MonoBehaviour {

	public Text texto;

	private string tx_1;
	private string tx_2;
	private int idioma;
	private bool parpadeando;
	
	// Use this for initialization
	void Start () {
		tx_2 = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		// The language is read every frame, so a change in preferences shows up right away. Other
		// values keep the last text.
		idioma = PlayerPrefs.GetInt ("ppidioma");
		
		if (idioma == 0)
			tx_1 = "TOUCH TO START";
		if (idioma == 1)
			tx_1 = "TOCA PARA INICIAR";
	}

	void FixedUpdate () {
		// A new blink starts once the last one has ended, so the text alternates every 0.5 s.
		if (!parpadeando)
			StartCoroutine (Blink ());
	}

	public IEnumerator Blink (){
		parpadeando = true;
		texto.text = tx_1;
		yield return new WaitForSeconds (0.5f);
		texto.text = tx_2;
		yield return new WaitForSeconds (0.5f);
		texto.text = tx_1;
		parpadeando = false;
	}
}
