using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class HandleAdMod : MonoBehaviour {
	public static AdMobAdministrator instance;
	private int mostrado=0;
	private int NoMostrado=0;

	void Awake(){
		// The administrator is a component, so its Awake initialises the ad controller before
		// Start creates the banner; one that is already live is kept, with its banner.
		if (instance == null)
			instance = gameObject.AddComponent<AdMobAdministrator>();
	}
	// Use this for initialization
	void Start () {
		// With ads removed, this object is not kept across scenes and no banner is created.
		if (ObscuredPrefs.GetInt("ppxs_no_ads")==1)
			ObscuredPrefs.SetInt("ppBanner",0);
		else{
			ObscuredPrefs.SetInt("ppBanner",1);
			DontDestroyOnLoad(transform.gameObject);
			instance.crearBanner();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (ObscuredPrefs.GetInt("ppBanner") == 1) {
			// The flags make Show or Hide fire only when "ppBanner" changes, not every frame.
			if (mostrado!=1)
				instance.muestraBanner();
			mostrado=1;
			NoMostrado=0;
		} else {
				if (NoMostrado!=1)
					instance.ocultaBanner();
			mostrado=0;
			NoMostrado=1;
		}
	}
}
