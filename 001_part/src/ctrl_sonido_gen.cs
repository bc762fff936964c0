/*
 * Each frame mutes the first Element_size sounds in snd_scene when ppsonido is 0 and unmutes them
 * when it is 1.
 */
using UnityEngine;

public class ctrl_sonido_gen : MonoBehaviour {

	int sonido;
	int n_snd;
	
	public	AudioSource[] snd_scene;
	public int Element_size;

	// Update is called once per frame
	void Update () {
		n_snd = Element_size;
		sonido = PlayerPrefs.GetInt ("ppsonido");
		for (int i=0; i < n_snd; i ++) {
				if (sonido == 0) snd_scene [i].mute = true; 
				if (sonido == 1) snd_scene [i].mute = false; 
			}
	}
}
