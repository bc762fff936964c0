using UnityEngine;

public class HandleServices: MonoBehaviour {
	private int mostrado=0;
	private int NoMostrado=0;
	private static AdMobAdministrator adMobAdmin;

	// Use this for initialization
	void Start () {
		// Persists across scenes and shares HandleAdMod's administrator, so there is one banner,
		// created only where ads were not removed. Visibility follows "ppBanner".
		DontDestroyOnLoad(transform.gameObject);
		if (HandleAdMod.instance == null)
			HandleAdMod.instance = gameObject.AddComponent<AdMobAdministrator>();
		adMobAdmin = HandleAdMod.instance;
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ppxs_no_ads") != 1)
			adMobAdmin.crearBanner();
	}
	
	// Update is called once per frame
	void Update () {

		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ppBanner") == 1) {
			// Show and Hide are called only when the setting flips.
			if (mostrado!=1)
			adMobAdmin.muestraBanner();
			mostrado=1;
			NoMostrado=0;
		} else {
			if (NoMostrado!=1)
			adMobAdmin.ocultaBanner();
			mostrado=0;
			NoMostrado=1;
		}
	}
}
