/*
 * Counts overtaken traffic: each collision with an object carrying one of the twelve listed names
 * adds one to the "rebasar" PlayerPrefs value, which gui_stats reads and shows.
 */
using UnityEngine;

public class rebasar : MonoBehaviour {

	public void OnCollisionEnter(Collision collision) { //si se pasa a un vehículo de tráfico
		if(collision.gameObject.name == "minibus1" ||
		   collision.gameObject.name == "camion1" ||
		   collision.gameObject.name == "minibus2" ||
		   collision.gameObject.name == "camion2" ||
		   collision.gameObject.name == "minibus3" ||
		   collision.gameObject.name == "camion3" ||
		   collision.gameObject.name == "minibus4" ||
		   collision.gameObject.name == "camion4" ||
		   collision.gameObject.name == "familiar1" ||
		   collision.gameObject.name == "familiar2" ||
		   collision.gameObject.name == "familiar3" ||
		   collision.gameObject.name == "familiar4")
		{
			// The count is read, increased and written back: a stored 4 becomes 5, and a missing
			// key reads as 0, so the first hit stores 1.
			int r = PlayerPrefs.GetInt("rebasar");
			r += 1;
			PlayerPrefs.SetInt("rebasar", r);
		}

	}
}
