/*
 * Draws stat bars for one car by reading saved levels from PlayerPrefs and turning each level into
 * an Image fill fraction. The coche flags choose which car's keys are read for the vid and man
 * bars, while the exp and prt bars use the same keys for every car. It reloads every frame, so
 * saved changes show at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class gui_barras : MonoBehaviour {
	
int cargar_val;

public bool coche_1;
public bool coche_2;
public bool coche_3;
public bool coche_4;
public bool coche_5;
public bool coche_6;
public bool coche_7;
public bool coche_8;

public Image exp_1;
public Image exp_2;

public Image prt_1;
public Image prt_2;

public Image vid_1;
public Image vid_2;

public Image man_1;
public Image man_2;

/// <summary>
/// Fill fractions for levels 0 to 6; get_val returns one of these for a saved level.
/// </summary>
private float n_0 = 0f;
private float n_1 = 0.16f;
private float n_2 = 0.33f;
private float n_3 = 0.5f;
private float n_4 = 0.66f;
private float n_5 = 0.85f;
private float n_6 = 1.0f;

private float val_exp1;
private float val_exp2;
private float val_prt1;
private float val_prt2;

private float val_vid1;
private float val_vid2;
private float val_man1;
private float val_man2;

private float tx_1;
private float tx_2;
private float tx_3;
private float tx_4;
private float tx_5;
private float tx_6;
private float tx_7;
private float tx_8;


public virtual void Awake() {
cargar_datos();
}


public virtual void Update() {
cargar_datos();
}

public virtual void cargar_datos() {

	// With several coche flags set, each later block overwrites the bars, so the highest-numbered
	// set flag wins.
	if (coche_1) {
	
		tx_1 = get_val(PlayerPrefs.GetInt("ppAutoLadaVid"));
		vid_1.fillAmount = tx_1;
		vid_2.fillAmount = tx_1;
		tx_2 = get_val(PlayerPrefs.GetInt("ppAutoLadaMan"));
		man_1.fillAmount = tx_2;
		man_2.fillAmount = tx_2;

	}
	
	if (coche_2) {
	
		tx_1 = get_val(PlayerPrefs.GetInt("ppAutoFgtVid"));
		vid_1.fillAmount = tx_1;
		vid_2.fillAmount = tx_1;
		tx_2 = get_val(PlayerPrefs.GetInt("ppAutoFgtMan"));
		man_1.fillAmount = tx_2;
		man_2.fillAmount = tx_2;

	}

	if (coche_3) {
	
		tx_1 = get_val(PlayerPrefs.GetInt("ppAutoChaVid"));
		vid_1.fillAmount = tx_1;
		vid_2.fillAmount = tx_1;
		tx_2 = get_val(PlayerPrefs.GetInt("ppAutoChaMan"));
		man_1.fillAmount = tx_2;
		man_2.fillAmount = tx_2;

	}
	
	if (coche_4) {
	
		tx_1 = get_val(PlayerPrefs.GetInt("ppAutoMurVid"));
		vid_1.fillAmount = tx_1;
		vid_2.fillAmount = tx_1;
		tx_2 = get_val(PlayerPrefs.GetInt("ppAutoMurMan"));
		man_1.fillAmount = tx_2;
		man_2.fillAmount = tx_2;

	}
	
	if (coche_5) {
	
		tx_1 = get_val(PlayerPrefs.GetInt("ppAutoBloVid"));
		vid_1.fillAmount = tx_1;
		vid_2.fillAmount = tx_1;
		tx_2 = get_val(PlayerPrefs.GetInt("ppAutoBloMan"));
		man_1.fillAmount = tx_2;
		man_2.fillAmount = tx_2;

	}
	
	if (coche_6) {
	
		tx_1 = get_val(PlayerPrefs.GetInt("ppAutoOvniVid"));
		vid_1.fillAmount = tx_1;
		vid_2.fillAmount = tx_1;
		tx_2 = get_val(PlayerPrefs.GetInt("ppAutoOvniMan"));
		man_1.fillAmount = tx_2;
		man_2.fillAmount = tx_2;

	}
	
	if (coche_7) {
	
		tx_1 = get_val(PlayerPrefs.GetInt("ppAutoHelVid"));
		vid_1.fillAmount = tx_1;
		vid_2.fillAmount = tx_1;
		tx_2 = get_val(PlayerPrefs.GetInt("ppAutoHelMan"));
		man_1.fillAmount = tx_2;
		man_2.fillAmount = tx_2;

	}
	
	if (coche_8) {
	
		tx_1 = get_val(PlayerPrefs.GetInt("ppAutoFsxVid"));
		vid_1.fillAmount = tx_1;
		vid_2.fillAmount = tx_1;
		tx_2 = get_val(PlayerPrefs.GetInt("ppAutoFsxMan"));
		man_1.fillAmount = tx_2;
		man_2.fillAmount = tx_2;

	}

		// These four bars do not depend on the car flags.
		tx_5 = get_val(PlayerPrefs.GetInt("ppPowerDedos"));
		exp_1.fillAmount = tx_5;
		tx_6 = get_val(PlayerPrefs.GetInt("car_t6"));
		exp_2.fillAmount = tx_6;
		tx_7 = get_val(PlayerPrefs.GetInt("ppPowerTrans"));
	prt_1.fillAmount = tx_7;
		tx_8 = get_val(PlayerPrefs.GetInt("car_t8"));
		prt_2.fillAmount = tx_8;
}

/// <summary>
/// Levels outside 0 to 6 match no case and return 0, an empty bar; PlayerPrefs.GetInt also returns
/// 0 for a missing key. Example: level 3 returns 0.5, a half bar.
/// </summary>
public virtual float get_val(int c) {

var val = default(float);

switch (c) {
case 0:
val = n_0;
break;
case 1:
val = n_1;
break;
case 2:
val = n_2;
break;
case 3:
val = n_3;
break;
case 4:
val = n_4;
break;
case 5:
val = n_5;
break;
case 6:
val = n_6;
break;

}

return val;
}
}
