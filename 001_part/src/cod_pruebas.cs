using UnityEngine;

public class cod_pruebas : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Writes these unlock flags again on every frame while this object is active.
		PlayerPrefs.SetInt("ppxs_car_blocks", 1);
		PlayerPrefs.SetInt("ppxs_car_fxs", 1);
		PlayerPrefs.SetInt("ppxs_car_icecream", 1);
		PlayerPrefs.SetInt("ppxs_car_ufo", 1);
	}
}
