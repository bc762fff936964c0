/*
 * Seeds default PlayerPrefs on first launch. While the "ini" key reads 0, as it does when absent,
 * it sets the ppAuto flags and two power entries to 1 and car_t6 and car_t8 to 3. It then stores
 * ini = 1 so later launches skip the seeding.
 */
using UnityEngine;

[System.Serializable]
public class arranke : MonoBehaviour {
	private int ini;

	public void Awake(){
		ini = PlayerPrefs.GetInt("ini");
		if(ini == 0)
		{
		PlayerPrefs.SetInt("ppAutoLadaVid", 1);
		PlayerPrefs.SetInt("ppAutoLadaMan", 1);
		
		PlayerPrefs.SetInt("ppAutoFgtVid", 1);
		PlayerPrefs.SetInt("ppAutoFgtMan", 1);
		
		PlayerPrefs.SetInt("ppAutoChaVid", 1);
		PlayerPrefs.SetInt("ppAutoChaMan", 1);
		
		PlayerPrefs.SetInt("ppAutoMurVid", 1);
		PlayerPrefs.SetInt("ppAutoMurMan", 1);
		
		PlayerPrefs.SetInt("ppAutoBloVid", 1);
		PlayerPrefs.SetInt("ppAutoBloMan", 1);
		
		PlayerPrefs.SetInt("ppAutoOvniVid", 1);
		PlayerPrefs.SetInt("ppAutoOvniMan", 1);
		
		PlayerPrefs.SetInt("ppAutoHelVid", 1);
		PlayerPrefs.SetInt("ppAutoHelMan", 1);
		
		PlayerPrefs.SetInt("ppAutoFsxVid", 1);
		PlayerPrefs.SetInt("ppAutoFsxMan", 1);
		
		PlayerPrefs.SetInt("ppPowerDedos", 1);
		PlayerPrefs.SetInt("car_t6", 3);
		
		PlayerPrefs.SetInt("ppPowerTrans", 1);
		PlayerPrefs.SetInt("car_t8", 3);
		
			// Written last, so seeding only counts as done after every other key is set.
			PlayerPrefs.SetInt("ini", 1);
		}
	}
}
