/*
 * Stores the inspector-set coche value under car_actual when salvar is called, only for values 1
 * to 8; other values write nothing.
 */
using UnityEngine;

public class gui_sv_car : MonoBehaviour {

	public int coche;

	public void salvar(){

		if (coche == 1)
			PlayerPrefs.SetInt("car_actual", 1);
		
		if(coche == 2)
			PlayerPrefs.SetInt("car_actual", 2);
		
		if(coche == 3)
			PlayerPrefs.SetInt("car_actual", 3);
		
		if(coche == 4)
			PlayerPrefs.SetInt("car_actual", 4);
		
		if(coche == 5)
			PlayerPrefs.SetInt("car_actual", 5);
		
		if(coche == 6)
			PlayerPrefs.SetInt("car_actual", 6);
		
		if(coche == 7)
			PlayerPrefs.SetInt("car_actual", 7);
		
		if(coche == 8)
			PlayerPrefs.SetInt("car_actual", 8);
		}
}
