/*
 * Looks up the Snd_Click object's AudioSource at start and plays it whenever Click_Audio is
 * called.
 */
using UnityEngine;

public class click : MonoBehaviour {

	GameObject snd_objec;
	AudioSource snd_click;

	// Use this for initialization
	void Start () {
		snd_objec = GameObject.Find ("Snd_Click");
		snd_click = snd_objec.GetComponent<AudioSource> ();
	}

	public void Click_Audio(){
		snd_click.Play ();
	}
}
