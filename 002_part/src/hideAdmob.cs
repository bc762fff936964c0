using UnityEngine;

public class hideAdmob : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Always sets the banner flag to 0 on start, ignoring the ad-removal purchase.
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ppBanner", 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
