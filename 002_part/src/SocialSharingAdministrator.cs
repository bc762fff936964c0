/*
 * Captures the screen into a texture and shares it through an Android share intent aimed at the
 * Facebook app package. generaScreenshot must run first, because FacebookSharing does nothing but
 * log while textura is null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SocialSharingAdministrator : MonoBehaviour {

    public Texture2D textura;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

    IEnumerator FBSharing()
    {
        // Sharing waits until the current frame has finished rendering.
        yield return new WaitForEndOfFrame();
        AndroidSocialGate.StartShareIntent("Hello Share Intent", "This is my text to share", textura, "facebook.katana");
        // Once destroyed, textura compares equal to null under Unity's object equality, so sharing
        // again needs a new screenshot.
        Destroy(textura);
    }

    public void FacebookSharing() {
        
        if(textura != null){
            StartCoroutine(FBSharing());
        } else {
            Debug.Log("No es posible generar el post por q no hay textura cargada");
        } 

    }

    public void generaScreenshot() {

        int largo = Screen.width;
        int alto = Screen.height;

        // Frees the previous capture before replacing it, since each texture holds a full screen
        // of pixels.
        if (textura != null) Destroy(textura);
        textura = new Texture2D(largo, alto, TextureFormat.RGB24, false);
        // Copies the whole screen, from the bottom-left at (0,0), into the texture; Apply then
        // uploads the pixels.
        textura.ReadPixels(new Rect(0, 0, largo, alto), 0, 0);
        textura.Apply();
        
        Debug.Log("Textura Cargada");

    }
}
