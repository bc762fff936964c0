using UnityEngine;

public class rebasar_s : MonoBehaviour {

	public AudioSource s_rebasar;
	/// <summary>
	/// Plays on every collision whatever the other object is.
	/// </summary>
	void OnCollisionEnter(Collision collision) {//si se pasa un objeto disparar sonido de rebase

		s_rebasar.Play();
		
	}
}
