using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes; 

public class showAdmob : MonoBehaviour {
	// Use this for initialization
	void Start () {

		// Banner flag is 0 only when ppxs_no_ads is exactly 1; otherwise 1.
		if(ObscuredPrefs.GetInt("ppxs_no_ads") == 1 ){			
			ObscuredPrefs.SetInt("ppBanner", 0);
			} else {
			ObscuredPrefs.SetInt("ppBanner", 1);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
