using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class anim_text : MonoBehaviour {
	
	public Text texto;
		
	private int tx_1;
	private int tx_2;
	private bool parpadeando;
		
	// Use this for initialization
	void Start () {
		
		// These are the two maximum font sizes used for auto-resize, and they alternate every half
		// second.
		tx_1 = 30;
		tx_2 = 60;
		}
	
	void FixedUpdate () {
		// A new blink starts once the last one has ended, so the sizes alternate every 0.5 s.
		if (!parpadeando)
			StartCoroutine (Blink ());
	}
	
	public IEnumerator Blink (){
		parpadeando = true;
		texto.resizeTextMaxSize = tx_1;
		yield return new WaitForSeconds (0.5f);
		texto.resizeTextMaxSize = tx_2;
		yield return new WaitForSeconds (0.5f);
		texto.resizeTextMaxSize = tx_1;
		parpadeando = false;
	}
}
