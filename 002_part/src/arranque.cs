/*
 * Seeds default preferences on first launch. When "ini" reads 0, which includes never having been
 * saved, it turns sound on, sets each car's Vid and Man keys to 1, and sets two power keys to 1
 * with their car keys to 3.
 */
using UnityEngine;

public class arranque : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int inicia = PlayerPrefs.GetInt("ini");
		if(inicia==0){

			PlayerPrefs.SetInt("ppsonido",1);

			PlayerPrefs.SetInt("ppAutoLadaVid",1);
			PlayerPrefs.SetInt("ppAutoLadaMan",1);
			
			PlayerPrefs.SetInt("ppAutoFgtVid",1);
			PlayerPrefs.SetInt("ppAutoFgtMan",1);
			
			PlayerPrefs.SetInt("ppAutoChaVid",1);
			PlayerPrefs.SetInt("ppAutoChaMan",1);
			
			PlayerPrefs.SetInt("ppAutoMurVid",1);
			PlayerPrefs.SetInt("ppAutoMurMan",1);

			PlayerPrefs.SetInt("ppAutoBloVid",1); 
			PlayerPrefs.SetInt("ppAutoBloMan",1);

			PlayerPrefs.SetInt("ppAutoOvniVid",1); 
			PlayerPrefs.SetInt("ppAutoOvniMan",1);

			PlayerPrefs.SetInt("ppAutoHelVid",1); 
			PlayerPrefs.SetInt("ppAutoHelMan",1);

			PlayerPrefs.SetInt("ppAutoFsxVid",1); 
			PlayerPrefs.SetInt("ppAutoFsxMan",1);

			PlayerPrefs.SetInt("ppPowerDedos",1);
			PlayerPrefs.SetInt("car_t6",3);

			PlayerPrefs.SetInt("ppPowerTrans",1);
			PlayerPrefs.SetInt("car_t8",3);
		
			// Written last, so later launches read 1 and skip every default above.
			PlayerPrefs.SetInt("ini",1);			
		}
	}
}
