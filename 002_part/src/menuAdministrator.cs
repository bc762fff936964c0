/*
 * Runs a car-and-track selection menu. Button clicks arrive as string codes and are stored as
 * integer indices in PlayerPrefs, and lock overlays and Button.interactable states are switched
 * from saved unlock flags. Start first puts every control into a default locked layout through
 * inicializaOpciones, then desbloqueaOpciones turns on whatever PlayerPrefs or ObscuredPrefs marks
 * with 1. The order matters because the unlock pass only ever enables things. Colour clicks store
 * a per-car colour index. continuaSeleccionAuto later stores the chosen car and copies that car's
 * colour and two other per-car values into shared keys, and seleccionPista stores the track index
 * and gates the continue button on the track's unlock flag.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Start reads or writes every Button and Image field below, so any reference left unassigned in
/// the Inspector fails as soon as the menu starts, not only when its own button is used.
/// </summary>
public class menuAdministrator : MonoBehaviour {
	/// <summary>
	/// Confirm buttons, one per car. Except for the Lada one, each is enabled only when that car's
	/// unlock flag in ObscuredPrefs equals 1; the Lada button is enabled unconditionally in
	/// inicializaOpciones.
	/// </summary>
	public Button btnAutoOKBloques;
	public Button btnAutoOKOvni;
	public Button btnAutoOKHelado;
	public Button btnAutoOKFXS;
	public Button btnAutoOKLada;
	public Button btnAutoOKFordGT;
	public Button btnAutoOKChallenger;
	public Button btnAutoOKMurcielago;
	/// <summary>
	/// Continue button for the track screen; it starts disabled and only seleccionPista enables it,
	/// when the picked track is the desert one or is unlocked.
	/// </summary>
	public Button btnContinuarPistas;

	/// <summary>
	/// Lock overlays for the cars; desbloqueaOpciones shows each one exactly when the matching
	/// confirm button is disabled, and the Lada has no overlay.
	/// </summary>
	public Image imgAutoFordGT;
	public Image imgAutoChallenger;
	public Image imgAutoMurcielago;
	public Image imgAutoBloques;
	public Image imgAutoOvni;
	public Image imgAutoHelado;
	public Image imgAutoFXS;

	/// <summary>
	/// Track buttons are all left clickable; a locked track is shown through imgPista and a
	/// disabled btnContinuarPistas after the click instead of a disabled button.
	/// </summary>
	public Button btnPistaDesierto;
	public Button btnPistaNevada;
	public Button btnPistaPlaya;
	public Button btnPistaCiudad;
	public Button btnPistaNeon;
	public Button btnPistaNocturna;
	public Button btnPistaPixel;
	/// <summary>
	/// Single lock overlay shared by every track, re-evaluated on each seleccionPista call.
	/// </summary>
	public Image imgPista;

	/// <summary>
	/// Six colour buttons per car in the groups below. Colour 1 is always enabled, and colours 2 to
	/// 6 start disabled and open only when the PlayerPrefs key read for them in desbloqueaOpciones
	/// holds 1.
	/// </summary>
	public Button btnAutoBloCol1;
	public Button btnAutoBloCol2;
	public Button btnAutoBloCol3;
	public Button btnAutoBloCol4;
	public Button btnAutoBloCol5;
	public Button btnAutoBloCol6;

	public Button btnAutoOvniCol1;
	public Button btnAutoOvniCol2;
	public Button btnAutoOvniCol3;
	public Button btnAutoOvniCol4;
	public Button btnAutoOvniCol5;
	public Button btnAutoOvniCol6;

	public Button btnAutoHelCol1;
	public Button btnAutoHelCol2;
	public Button btnAutoHelCol3;
	public Button btnAutoHelCol4;
	public Button btnAutoHelCol5;
	public Button btnAutoHelCol6;

	public Button btnAutoFxsCol1;
	public Button btnAutoFxsCol2;
	public Button btnAutoFxsCol3;
	public Button btnAutoFxsCol4;
	public Button btnAutoFxsCol5;
	public Button btnAutoFxsCol6;

	public Button btnAutoLadCol1;
	public Button btnAutoLadCol2;
	public Button btnAutoLadCol3;
	public Button btnAutoLadCol4;
	public Button btnAutoLadCol5;
	public Button btnAutoLadCol6;

	public Button btnAutoFgtCol1;
	public Button btnAutoFgtCol2;
	public Button btnAutoFgtCol3;
	public Button btnAutoFgtCol4;
	public Button btnAutoFgtCol5;
	public Button btnAutoFgtCol6;

	public Button btnAutoChaCol1;
	public Button btnAutoChaCol2;
	public Button btnAutoChaCol3;
	public Button btnAutoChaCol4;
	public Button btnAutoChaCol5;
	public Button btnAutoChaCol6;

	public Button btnAutoMurCol1;
	public Button btnAutoMurCol2;
	public Button btnAutoMurCol3;
	public Button btnAutoMurCol4;
	public Button btnAutoMurCol5;
	public Button btnAutoMurCol6;

	/// <summary>
	/// Confirms a car: the first switch maps the code to an index 0 to 7 in ppAutoSel, and the
	/// second switch copies that car's stored colour, Man and Vid values into the shared
	/// ppColorSel, ppAutoSelMan and ppAutoSelVid keys. The chosen colour therefore has to be saved
	/// through seleccionAutoColor before this runs.
	/// </summary>
	public void continuaSeleccionAuto (string opcion) {
		switch (opcion) {
		case "AUTO_LADA":
			PlayerPrefs.SetInt ("ppAutoSel", 0);
			break;
		case "AUTO_FORDGT":
			PlayerPrefs.SetInt ("ppAutoSel", 1);
			break;
		case "AUTO_CHALLENGER":
			PlayerPrefs.SetInt ("ppAutoSel", 2);
			break;
		case "AUTO_MURCIELAGO":
			PlayerPrefs.SetInt ("ppAutoSel", 3);
			break;
		case "AUTO_BLOQUES":
			PlayerPrefs.SetInt ("ppAutoSel", 4);
			break;
		case "AUTO_OVNI":
			PlayerPrefs.SetInt ("ppAutoSel", 5);
			break;
		case "AUTO_HELADERO":
			PlayerPrefs.SetInt ("ppAutoSel", 6);
			break;
		case "AUTO_FXS":
			PlayerPrefs.SetInt ("ppAutoSel", 7);
			break;
		}

		// The index is read back from PlayerPrefs instead of reusing opcion, so an unrecognised
		// code keeps the previously saved car and still refreshes the shared keys from it; with
		// nothing ever saved GetInt returns 0 and the Lada branch runs. Example: "AUTO_OVNI"
		// stores 5, so ppColorSel receives ppAutoOvniColSel, say 3, and the two other values come
		// from ppAutoOvniMan and ppAutoOvniVid, each 0 if missing.
		int autoSel = PlayerPrefs.GetInt ("ppAutoSel");
		switch (autoSel) {
		// select lada
		case 0:
			PlayerPrefs.SetInt ("ppColorSel", PlayerPrefs.GetInt ("ppAutoLadaColSel"));
			PlayerPrefs.SetInt ("ppAutoSelMan", PlayerPrefs.GetInt ("ppAutoLadaMan"));
			PlayerPrefs.SetInt ("ppAutoSelVid", PlayerPrefs.GetInt ("ppAutoLadaVid"));
			break;
		// select ford
		case 1:
			PlayerPrefs.SetInt ("ppColorSel", PlayerPrefs.GetInt ("ppAutoFgtColSel"));
			PlayerPrefs.SetInt ("ppAutoSelMan", PlayerPrefs.GetInt ("ppAutoFgtMan"));
			PlayerPrefs.SetInt ("ppAutoSelVid", PlayerPrefs.GetInt ("ppAutoFgtVid"));
			break;
		// select challenger
		case 2:
			PlayerPrefs.SetInt ("ppColorSel", PlayerPrefs.GetInt ("ppAutoChaColSel"));
			PlayerPrefs.SetInt ("ppAutoSelMan", PlayerPrefs.GetInt ("ppAutoChaMan"));
			PlayerPrefs.SetInt ("ppAutoSelVid", PlayerPrefs.GetInt ("ppAutoChaVid"));
			break;
		// select murcielago
		case 3:
			PlayerPrefs.SetInt ("ppColorSel", PlayerPrefs.GetInt ("ppAutoMurColSel"));
			PlayerPrefs.SetInt ("ppAutoSelMan", PlayerPrefs.GetInt ("ppAutoMurMan"));
			PlayerPrefs.SetInt ("ppAutoSelVid", PlayerPrefs.GetInt ("ppAutoMurVid"));
			break;
		// select bloques
		case 4:
			PlayerPrefs.SetInt ("ppColorSel", PlayerPrefs.GetInt ("ppAutoBloColSel"));
			PlayerPrefs.SetInt ("ppAutoSelMan", PlayerPrefs.GetInt ("ppAutoBloMan"));
			PlayerPrefs.SetInt ("ppAutoSelVid", PlayerPrefs.GetInt ("ppAutoBloVid"));
			break;
		// select ovni
		case 5:
			PlayerPrefs.SetInt ("ppColorSel", PlayerPrefs.GetInt ("ppAutoOvniColSel"));
			PlayerPrefs.SetInt ("ppAutoSelMan", PlayerPrefs.GetInt ("ppAutoOvniMan"));
			PlayerPrefs.SetInt ("ppAutoSelVid", PlayerPrefs.GetInt ("ppAutoOvniVid"));
			break;
		// select heladero
		case 6:
			PlayerPrefs.SetInt ("ppColorSel", PlayerPrefs.GetInt ("ppAutoHelColSel"));
			PlayerPrefs.SetInt ("ppAutoSelMan", PlayerPrefs.GetInt ("ppAutoHelMan"));
			PlayerPrefs.SetInt ("ppAutoSelVid", PlayerPrefs.GetInt ("ppAutoHelVid"));
			break;
		// select fsx
		case 7:
			PlayerPrefs.SetInt ("ppColorSel", PlayerPrefs.GetInt ("ppAutoFsxColSel"));
			PlayerPrefs.SetInt ("ppAutoSelMan", PlayerPrefs.GetInt ("ppAutoFsxMan"));
			PlayerPrefs.SetInt ("ppAutoSelVid", PlayerPrefs.GetInt ("ppAutoFsxVid"));
			break;
		}
	}

	/// <summary>
	/// Stores a colour choice per car: each code ending in _n writes n minus 1, giving 0 to 5, into
	/// that car's own ...ColSel key, e.g. "AUTO_CHA_COL_4" writes 3 to ppAutoChaColSel. The shared
	/// ppColorSel is not touched here, so a colour changed after confirming the car only reaches it
	/// on the next continuaSeleccionAuto call. Unknown codes write nothing.
	/// </summary>
	public void seleccionAutoColor (string opcion) {
		switch (opcion) {
		case "AUTO_BLO_COL_1":
			PlayerPrefs.SetInt ("ppAutoBloColSel", 0);
			break;
		case "AUTO_BLO_COL_2":
			PlayerPrefs.SetInt ("ppAutoBloColSel", 1);
			break;
		case "AUTO_BLO_COL_3":
			PlayerPrefs.SetInt ("ppAutoBloColSel", 2);
			break;
		case "AUTO_BLO_COL_4":
			PlayerPrefs.SetInt ("ppAutoBloColSel", 3);
			break;
		case "AUTO_BLO_COL_5":
			PlayerPrefs.SetInt ("ppAutoBloColSel", 4);
			break;
		case "AUTO_BLO_COL_6":
			PlayerPrefs.SetInt ("ppAutoBloColSel", 5);
			break;
		case "AUTO_OVNI_COL_1":
			PlayerPrefs.SetInt ("ppAutoOvniColSel", 0);
			break;
		case "AUTO_OVNI_COL_2":
			PlayerPrefs.SetInt ("ppAutoOvniColSel", 1);
			break;
		case "AUTO_OVNI_COL_3":
			PlayerPrefs.SetInt ("ppAutoOvniColSel", 2);
			break;
		case "AUTO_OVNI_COL_4":
			PlayerPrefs.SetInt ("ppAutoOvniColSel", 3);
			break;
		case "AUTO_OVNI_COL_5":
			PlayerPrefs.SetInt ("ppAutoOvniColSel", 4);
			break;
		case "AUTO_OVNI_COL_6":
			PlayerPrefs.SetInt ("ppAutoOvniColSel", 5);
			break;
		case "AUTO_HEL_COL_1":
			PlayerPrefs.SetInt ("ppAutoHelColSel", 0);
			break;
		case "AUTO_HEL_COL_2":
			PlayerPrefs.SetInt ("ppAutoHelColSel", 1);
			break;
		case "AUTO_HEL_COL_3":
			PlayerPrefs.SetInt ("ppAutoHelColSel", 2);
			break;
		case "AUTO_HEL_COL_4":
			PlayerPrefs.SetInt ("ppAutoHelColSel", 3);
			break;
		case "AUTO_HEL_COL_5":
			PlayerPrefs.SetInt ("ppAutoHelColSel", 4);
			break;
		case "AUTO_HEL_COL_6":
			PlayerPrefs.SetInt ("ppAutoHelColSel", 5);
			break;
		case "AUTO_FSX_COL_1":
			PlayerPrefs.SetInt ("ppAutoFsxColSel", 0);
			break;
		case "AUTO_FSX_COL_2":
			PlayerPrefs.SetInt ("ppAutoFsxColSel", 1);
			break;
		case "AUTO_FSX_COL_3":
			PlayerPrefs.SetInt ("ppAutoFsxColSel", 2);
			break;
		case "AUTO_FSX_COL_4":
			PlayerPrefs.SetInt ("ppAutoFsxColSel", 3);
			break;
		case "AUTO_FSX_COL_5":
			PlayerPrefs.SetInt ("ppAutoFsxColSel", 4);
			break;
		case "AUTO_FSX_COL_6":
			PlayerPrefs.SetInt ("ppAutoFsxColSel", 5);
			break;
		case "AUTO_LAD_COL_1":
			PlayerPrefs.SetInt ("ppAutoLadaColSel", 0);
			break;
		case "AUTO_LAD_COL_2":
			PlayerPrefs.SetInt ("ppAutoLadaColSel", 1);
			break;
		case "AUTO_LAD_COL_3":
			PlayerPrefs.SetInt ("ppAutoLadaColSel", 2);
			break;
		case "AUTO_LAD_COL_4":
			PlayerPrefs.SetInt ("ppAutoLadaColSel", 3);
			break;
		case "AUTO_LAD_COL_5":
			PlayerPrefs.SetInt ("ppAutoLadaColSel", 4);
			break;
		case "AUTO_LAD_COL_6":
			PlayerPrefs.SetInt ("ppAutoLadaColSel", 5);
			break;
		case "AUTO_FGT_COL_1":
			PlayerPrefs.SetInt ("ppAutoFgtColSel", 0);
			break;
		case "AUTO_FGT_COL_2":
			PlayerPrefs.SetInt ("ppAutoFgtColSel", 1);
			break;
		case "AUTO_FGT_COL_3":
			PlayerPrefs.SetInt ("ppAutoFgtColSel", 2);
			break;
		case "AUTO_FGT_COL_4":
			PlayerPrefs.SetInt ("ppAutoFgtColSel", 3);
			break;
		case "AUTO_FGT_COL_5":
			PlayerPrefs.SetInt ("ppAutoFgtColSel", 4);
			break;
		case "AUTO_FGT_COL_6":
			PlayerPrefs.SetInt ("ppAutoFgtColSel", 5);
			break;
		case "AUTO_CHA_COL_1":
			PlayerPrefs.SetInt ("ppAutoChaColSel", 0);
			break;
		case "AUTO_CHA_COL_2":
			PlayerPrefs.SetInt ("ppAutoChaColSel", 1);
			break;
		case "AUTO_CHA_COL_3":
			PlayerPrefs.SetInt ("ppAutoChaColSel", 2);
			break;
		case "AUTO_CHA_COL_4":
			PlayerPrefs.SetInt ("ppAutoChaColSel", 3);
			break;
		case "AUTO_CHA_COL_5":
			PlayerPrefs.SetInt ("ppAutoChaColSel", 4);
			break;
		case "AUTO_CHA_COL_6":
			PlayerPrefs.SetInt ("ppAutoChaColSel", 5);
			break;
		case "AUTO_MUR_COL_1":
			PlayerPrefs.SetInt ("ppAutoMurColSel", 0);
			break;
		case "AUTO_MUR_COL_2":
			PlayerPrefs.SetInt ("ppAutoMurColSel", 1);
			break;
		case "AUTO_MUR_COL_3":
			PlayerPrefs.SetInt ("ppAutoMurColSel", 2);
			break;
		case "AUTO_MUR_COL_4":
			PlayerPrefs.SetInt ("ppAutoMurColSel", 3);
			break;
		case "AUTO_MUR_COL_5":
			PlayerPrefs.SetInt ("ppAutoMurColSel", 4);
			break;
		case "AUTO_MUR_COL_6":
			PlayerPrefs.SetInt ("ppAutoMurColSel", 5);
			break;
		}
	}

	/// <summary>
	/// Picks a track. The switch stores the track index in ppPistaSel and names the unlock flag to
	/// check, and the if chain then sets the continue button and lock overlay from that flag.
	/// </summary>
	public void seleccionPista (string opcion) {
		// Stays empty for the desert track and for unrecognised codes; the desert case is decided
		// by comparing opcion itself below.
		string ppBlockControl = string.Empty;
		switch (opcion) {
		case "PISTA_NEON":
			ppBlockControl = "ppxs_track_neon";
			// The index is saved before the unlock check, so clicking a locked track still
			// overwrites ppPistaSel even though continuing is then blocked.
			PlayerPrefs.SetInt ("ppPistaSel", 4);
			break;
		case "PISTA_NOCTURNA":
			ppBlockControl = "ppxs_track_night";
			PlayerPrefs.SetInt ("ppPistaSel", 5);
			break;
		case "PISTA_PIXEL":
			ppBlockControl = "ppxs_track_pixel";
			PlayerPrefs.SetInt ("ppPistaSel", 6);
			break;
		case "PISTA_NEVADA":
			ppBlockControl = "ppPistaNevada";
			PlayerPrefs.SetInt ("ppPistaSel", 1);
			break;
		case "PISTA_PLAYERA":
			ppBlockControl = "ppPistaPlayera";
			PlayerPrefs.SetInt ("ppPistaSel", 2);
			break;
		case "PISTA_CIUDAD":
			ppBlockControl = "ppPistaCiudad";
			PlayerPrefs.SetInt ("ppPistaSel", 3);
			break;
		}
		// The desert track, index 0, has no unlock flag and is always playable.
		if (opcion == "PISTA_DESIERTO") {
			PlayerPrefs.SetInt ("ppPistaSel", 0);
			btnContinuarPistas.interactable = true;
			imgPista.enabled = false;
		} else if (ObscuredPrefs.GetInt(ppBlockControl) == 1) {
			btnContinuarPistas.interactable = true;
			imgPista.enabled = false;
		} else {
			btnContinuarPistas.interactable = false;
			imgPista.enabled = true;
		}
	}

	/// <summary>
	/// Resets the menu to its default layout: every track button clickable, continuing blocked
	/// until a track is picked, the track lock hidden and only colour 1 of each car available.
	/// desbloqueaOpciones must run afterwards, because it can only re-enable what this disables.
	/// </summary>
	public void inicializaOpciones () {
		btnPistaDesierto.interactable = true;
		btnPistaNeon.interactable = true;
		btnPistaNocturna.interactable = true;
		btnPistaPixel.interactable = true;
		btnPistaNevada.interactable = true;
		btnPistaPlaya.interactable = true;
		btnPistaCiudad.interactable = true;
		btnContinuarPistas.interactable = false;
		imgPista.enabled = false;
		// All eight col_car keys are zeroed on every call, so their values never carry over from
		// one menu start to the next.
		PlayerPrefs.SetInt ("col_car1", 0);
		PlayerPrefs.SetInt ("col_car2", 0);
		PlayerPrefs.SetInt ("col_car3", 0);
		PlayerPrefs.SetInt ("col_car4", 0);
		PlayerPrefs.SetInt ("col_car5", 0);
		PlayerPrefs.SetInt ("col_car6", 0);
		PlayerPrefs.SetInt ("col_car7", 0);
		PlayerPrefs.SetInt ("col_car8", 0);
		// The Lada is the only car confirmed as available without an unlock check; the other
		// confirm buttons are set solely by desbloqueaOpciones.
		btnAutoOKLada.interactable = true;

		btnAutoBloCol1.interactable = true;
		btnAutoBloCol2.interactable = false;
		btnAutoBloCol3.interactable = false;
		btnAutoBloCol4.interactable = false;
		btnAutoBloCol5.interactable = false;
		btnAutoBloCol6.interactable = false;

		btnAutoOvniCol1.interactable = true;
		btnAutoOvniCol2.interactable = false;
		btnAutoOvniCol3.interactable = false;
		btnAutoOvniCol4.interactable = false;
		btnAutoOvniCol5.interactable = false;
		btnAutoOvniCol6.interactable = false;

		btnAutoHelCol1.interactable = true;
		btnAutoHelCol2.interactable = false;
		btnAutoHelCol3.interactable = false;
		btnAutoHelCol4.interactable = false;
		btnAutoHelCol5.interactable = false;
		btnAutoHelCol6.interactable = false;

		btnAutoFxsCol1.interactable = true;
		btnAutoFxsCol2.interactable = false;
		btnAutoFxsCol3.interactable = false;
		btnAutoFxsCol4.interactable = false;
		btnAutoFxsCol5.interactable = false;
		btnAutoFxsCol6.interactable = false;

		btnAutoLadCol1.interactable = true;
		btnAutoLadCol2.interactable = false;
		btnAutoLadCol3.interactable = false;
		btnAutoLadCol4.interactable = false;
		btnAutoLadCol5.interactable = false;
		btnAutoLadCol6.interactable = false;

		btnAutoFgtCol1.interactable = true;
		btnAutoFgtCol2.interactable = false;
		btnAutoFgtCol3.interactable = false;
		btnAutoFgtCol4.interactable = false;
		btnAutoFgtCol5.interactable = false;
		btnAutoFgtCol6.interactable = false;

		btnAutoChaCol1.interactable = true;
		btnAutoChaCol2.interactable = false;
		btnAutoChaCol3.interactable = false;
		btnAutoChaCol4.interactable = false;
		btnAutoChaCol5.interactable = false;
		btnAutoChaCol6.interactable = false;

		btnAutoMurCol1.interactable = true;
		btnAutoMurCol2.interactable = false;
		btnAutoMurCol3.interactable = false;
		btnAutoMurCol4.interactable = false;
		btnAutoMurCol5.interactable = false;
		btnAutoMurCol6.interactable = false;
	}

	/// <summary>
	/// Applies saved unlocks on top of the defaults. Cars are read from ObscuredPrefs and both
	/// enable or disable their confirm button and overlay, so they are fully re-derived each call.
	/// Colours 2 to 6 are read from PlayerPrefs and only ever enabled.
	/// </summary>
	public void desbloqueaOpciones () {
		// bloques
		if (ObscuredPrefs.GetInt("ppxs_car_blocks") == 1) {
			btnAutoOKBloques.interactable = true;
			imgAutoBloques.enabled = false;
		} else {
			btnAutoOKBloques.interactable = false;
			imgAutoBloques.enabled = true;
		}
		// heladero
		if (ObscuredPrefs.GetInt("ppxs_car_icecream") == 1) {
			btnAutoOKHelado.interactable = true;
			imgAutoHelado.enabled = false;
		} else {
			btnAutoOKHelado.interactable = false;
			imgAutoHelado.enabled = true;
		}
		// fsx
		if (ObscuredPrefs.GetInt("ppxs_car_fxs") == 1) {
			btnAutoOKFXS.interactable = true;
			imgAutoFXS.enabled = false;
		} else {
			btnAutoOKFXS.interactable = false;
			imgAutoFXS.enabled = true;
		}
		// ovni
		if (ObscuredPrefs.GetInt("ppxs_car_ufo") == 1) {
			btnAutoOKOvni.interactable = true;
			imgAutoOvni.enabled = false;
		} else {
			btnAutoOKOvni.interactable = false;
			imgAutoOvni.enabled = true;
		}
		// ford gt
		if (ObscuredPrefs.GetInt("ppAutoFordGT") == 1) {
			btnAutoOKFordGT.interactable = true;
			imgAutoFordGT.enabled = false;
		} else {
			btnAutoOKFordGT.interactable = false;
			imgAutoFordGT.enabled = true;
		}
		// challenger
		if (ObscuredPrefs.GetInt("ppAutoChallenger") == 1) {
			btnAutoOKChallenger.interactable = true;
			imgAutoChallenger.enabled = false;
		} else {
			btnAutoOKChallenger.interactable = false;
			imgAutoChallenger.enabled = true;
		}
		// murcielago
		if (ObscuredPrefs.GetInt("ppAutoMurcielago") == 1) {
			btnAutoOKMurcielago.interactable = true;
			imgAutoMurcielago.enabled = false;
		} else {
			btnAutoOKMurcielago.interactable = false;
			imgAutoMurcielago.enabled = true;
		}
		/** autos desbloqueados con objetivos ****/
		// Auto Blo Col 2
		if (PlayerPrefs.GetInt("ppAutoBloCol2") == 1) {
			btnAutoBloCol2.interactable = true;
		}
		// Auto Blo Col 3
		if (PlayerPrefs.GetInt("ppAutoBloCol3") == 1) {
			btnAutoBloCol3.interactable = true;
		}
		// Auto Blo Col 4
		if (PlayerPrefs.GetInt("ppAutoBloCol4") == 1) {
			btnAutoBloCol4.interactable = true;
		}
		// Auto Blo Col 5
		if (PlayerPrefs.GetInt("ppAutoBloCol5") == 1) {
			btnAutoBloCol5.interactable = true;
		}
		// Auto Blo Col 6
		if (PlayerPrefs.GetInt("ppAutoBloCol6") == 1) {
			btnAutoBloCol6.interactable = true;
		}

		// Auto Ovni Col 2
		if (PlayerPrefs.GetInt("ppAutoOvniCol2") == 1) {
			btnAutoOvniCol2.interactable = true;
		}
		// Auto Ovni Col 3
		if (PlayerPrefs.GetInt("ppAutoOvniCol3") == 1) {
			btnAutoOvniCol3.interactable = true;
		}
		// Auto Ovni Col 4
		if (PlayerPrefs.GetInt("ppAutoOvniCol4") == 1) {
			btnAutoOvniCol4.interactable = true;
		}
		// Auto Ovni Col 5
		if (PlayerPrefs.GetInt("ppAutoOvniCol5") == 1) {
			btnAutoOvniCol5.interactable = true;
		}
		// Auto Ovni Col 6
		if (PlayerPrefs.GetInt("ppAutoOvniCol6") == 1) {
			btnAutoOvniCol6.interactable = true;
		}

		// Auto Hel Col 2
		if (PlayerPrefs.GetInt("ppAutoHelCol2") == 1) {
			btnAutoHelCol2.interactable = true;
		}
		// Auto Hel Col 3
		if (PlayerPrefs.GetInt("ppAutoHelCol3") == 1) {
			btnAutoHelCol3.interactable = true;
		}
		// Auto Hel Col 4
		if (PlayerPrefs.GetInt("ppAutoHelCol4") == 1) {
			btnAutoHelCol4.interactable = true;
		}
		// Auto Hel Col 5
		if (PlayerPrefs.GetInt("ppAutoHelCol5") == 1) {
			btnAutoHelCol5.interactable = true;
		}
		// Auto Hel Col 6
		if (PlayerPrefs.GetInt("ppAutoHelCol6") == 1) {
			btnAutoHelCol6.interactable = true;
		}

		// Auto Fxs Col 2
		if (PlayerPrefs.GetInt("ppAutoFsxCol2") == 1) {
			btnAutoFxsCol2.interactable = true;
		}
		// Auto Fxs Col 3
		if (PlayerPrefs.GetInt("ppAutoFsxCol3") == 1) {
			btnAutoFxsCol3.interactable = true;
		}
		// Auto Fxs Col 4
		if (PlayerPrefs.GetInt("ppAutoFsxCol4") == 1) {
			btnAutoFxsCol4.interactable = true;
		}
		// Auto Fxs Col 5
		if (PlayerPrefs.GetInt("ppAutoFsxCol5") == 1) {
			btnAutoFxsCol5.interactable = true;
		}
		// Auto Fxs Col 6
		if (PlayerPrefs.GetInt("ppAutoFsxCol6") == 1) {
			btnAutoFxsCol6.interactable = true;
		}

		// Auto Lad Col 2
		if (PlayerPrefs.GetInt("ppAutoLadaCol2") == 1) {
			btnAutoLadCol2.interactable = true;
		}
		// Auto Lad Col 3
		if (PlayerPrefs.GetInt("ppAutoLadaCol3") == 1) {
			btnAutoLadCol3.interactable = true;
		}
		// Auto Lad Col 4
		if (PlayerPrefs.GetInt("ppAutoLadaCol4") == 1) {
			btnAutoLadCol4.interactable = true;
		}
		// Auto Lad Col 5
		if (PlayerPrefs.GetInt("ppAutoLadaCol5") == 1) {
			btnAutoLadCol5.interactable = true;
		}
		// Auto Lad Col 6
		if (PlayerPrefs.GetInt("ppAutoLadaCol6") == 1) {
			btnAutoLadCol6.interactable = true;
		}

		// Auto Fgt Col 2
		if (PlayerPrefs.GetInt("ppAutoFgtCol2") == 1) {
			btnAutoFgtCol2.interactable = true;
		}
		// Auto Fgt Col 3
		if (PlayerPrefs.GetInt("ppAutoFgtCol3") == 1) {
			btnAutoFgtCol3.interactable = true;
		}
		// Auto Fgt Col 4
		if (PlayerPrefs.GetInt("ppAutoFgtCol4") == 1) {
			btnAutoFgtCol4.interactable = true;
		}
		// Auto Fgt Col 5
		if (PlayerPrefs.GetInt("ppAutoFgtCol5") == 1) {
			btnAutoFgtCol5.interactable = true;
		}
		// Auto Fgt Col 6
		if (PlayerPrefs.GetInt("ppAutoFgtCol6") == 1) {
			btnAutoFgtCol6.interactable = true;
		}

		// Auto Cha Col 2
		if (PlayerPrefs.GetInt("ppAutoChaCol2") == 1) {
			btnAutoChaCol2.interactable = true;
		}
		// Auto Cha Col 3
		if (PlayerPrefs.GetInt("ppAutoChaCol3") == 1) {
			btnAutoChaCol3.interactable = true;
		}
		// Auto Cha Col 4
		if (PlayerPrefs.GetInt("ppAutoChaCol4") == 1) {
			btnAutoChaCol4.interactable = true;
		}
		// Auto Cha Col 5
		if (PlayerPrefs.GetInt("ppAutoChaCol5") == 1) {
			btnAutoChaCol5.interactable = true;
		}
		// Auto Cha Col 6
		if (PlayerPrefs.GetInt("ppAutoChaCol6") == 1) {
			btnAutoChaCol6.interactable = true;
		}

		// Auto Mur Col 2
		if (PlayerPrefs.GetInt("ppAutoMurCol2") == 1) {
			btnAutoMurCol2.interactable = true;
		}
		// Auto Mur Col 3
		if (PlayerPrefs.GetInt("ppAutoMurCol3") == 1) {
			btnAutoMurCol3.interactable = true;
		}
		// Auto Mur Col 4
		if (PlayerPrefs.GetInt("ppAutoMurCol4") == 1) {
			btnAutoMurCol4.interactable = true;
		}
		// Auto Mur Col 5
		if (PlayerPrefs.GetInt("ppAutoMurCol5") == 1) {
			btnAutoMurCol5.interactable = true;
		}
		// Auto Mur Col 6
		if (PlayerPrefs.GetInt("ppAutoMurCol6") == 1) {
			btnAutoMurCol6.interactable = true;
		}
	}

	/// <summary>
	/// Hides the track lock overlay only; it does not enable btnContinuarPistas or change
	/// ppPistaSel.
	/// </summary>
	public void RetiraCandado () {
		imgPista.enabled = false;
	}

	// Use this for initialization
	void Start () {
		// Reset first, unlock second: swapping these calls would disable every colour beyond the
		// first and leave the car buttons as the reset left them.
		inicializaOpciones ();
		desbloqueaOpciones ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
