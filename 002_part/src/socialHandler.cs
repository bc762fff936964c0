/*
 * Grabs the screen into a texture after the first frame is drawn, and FacebookSharing later sends
 * that texture through an Android share intent.
 */
using UnityEngine;
using System.Collections;

public class socialHandler : MonoBehaviour {
	public Texture2D textura;

	// Use this for initialization; the screen is read at the end of the first frame, once drawn
	IEnumerator Start () {
		// ReadPixels copies the rendered frame, so it must wait until the frame has finished
		// drawing.
		yield return new WaitForEndOfFrame();
		try {
			int width = Screen.width;
			int height = Screen.height;

			textura = new Texture2D (width, height, TextureFormat.RGB24, false);        
			textura.ReadPixels(new Rect(0, 0, width, height), 0, 0);
			textura.Apply();
			Debug.Log("Textura Cargada");
		}
		catch(System.Exception e){
			Debug.Log(e.Message.ToString());
		}
	}

	IEnumerator FBSharing() {
		yield return new WaitForEndOfFrame();	
		AndroidSocialGate.StartShareIntent("Hello Share Intent", "This is my text to share", textura, "facebook.katana");
		// Once it is destroyed, Unity treats textura as null, so later FacebookSharing calls only
		// log.
		Destroy(textura);

	}

	public void FacebookSharing(){
		if (textura != null) {
			StartCoroutine(FBSharing());
		}
		else{
			Debug.Log("No es posible generar el post por q no hay textura cargada");
		}
	}

}
