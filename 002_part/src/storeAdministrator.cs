/*
 * Runs the in-game store screen. It switches which panel is visible and labels the UI in one of
 * two languages. It spends the stored virtual coin balance on tracks, cars, power-up charges, car
 * upgrade tiers and colours, and greys out buttons for items already owned or out of reach.
 * compraConMonedaJuego writes purchases to PlayerPrefs and ObscuredPrefs keys.
 * evaluadorBloqueoOpciones reads those same keys back to set each button's interactable flag, so
 * it has to run after every purchase. The navigation methods store the parent menu in
 * ppubicacionStore, and manejoBotonAtras reads it to go back one level.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// MonoBehaviour whose public Text, Button and GameObject fields are all wired in the Unity
/// inspector. No method assigns them, so every field a method touches must be set in the scene or
/// that method fails at its first use of it.
/// </summary>
public class storeAdministrator : MonoBehaviour {

	//Barra Principal
	public Text txtBarraPrincipal, txtCantidadMonedas, txtMensajeTienda;
	//Paneles Principales
	public Text txtSepPistas, txtItmPisNeon, txtItmPisNoct, txtItmPisPixel, txtItmPisNevada, txtItmPisPlaya, txtItmPisCiudad;
	/// <summary>
	/// Car list labels. Start gives each item the same name in both languages; only the section
	/// header txtSepAutos changes between them.
	/// </summary>
	public Text txtSepAutos, txtItmAutBloques, txtItmAutOvni, txtItmAutHelado, txtItmAutFSX, txtItmAutLada, txtItmAutFGT, txtItmAutChall, txtItmAutMurci;
	/// <summary>
	/// Power-up labels. Only the two section headers differ between languages; item texts such as
	/// EXP X 1 and TRAN X 1 are the same in both.
	/// </summary>
	public Text txtSepPUDedos, txtItmDedosX1, txtItmDedosX2, txtItmDedosX3, txtSepPUTrans, txtItmTranX1, txtItmTranX2, txtItmTranX3;
	//Paneles Autos
	//Autos Res Bloques
	public Text txtSepBloMan, txtBLO_MAN_X2, txtBLO_MAN_X3, txtBLO_MAN_X4, txtBLO_MAN_X5, txtBLO_MAN_X6;
	/// <summary>
	/// Lives-tier labels for the Bloques car, tiers X2 to X4, matching the three AUTO_BLO_VID
	/// options handled in compraConMonedaJuego.
	/// </summary>
	public Text txtSepBloVid, txtBLO_VID_X2, txtBLO_VID_X3, txtBLO_VID_X4;
	//Autos Res OVNI
	public Text txtSepOvniMan, txtOVNI_MAN_X2, txtOVNI_MAN_X3, txtOVNI_MAN_X4, txtOVNI_MAN_X5, txtOVNI_MAN_X6;
	/// <summary>
	/// The OVNI car has the same layout as Bloques: driving tiers X2 to X6 and lives tiers X2 to
	/// X4.
	/// </summary>
	public Text txtSepOvniVid, txtOVNI_VID_X2, txtOVNI_VID_X3, txtOVNI_VID_X4;
	//Autos Res Helad
	public Text txtSepHelMan, txtHEL_MAN_X2, txtHEL_MAN_X3, txtHEL_MAN_X4, txtHEL_MAN_X5, txtHEL_MAN_X6;
	/// <summary>
	/// Heladero also follows the six-tier driving and four-tier lives layout; its purchase keys are
	/// ppAutoHelMan and ppAutoHelVid.
	/// </summary>
	public Text txtSepHelVid, txtHEL_VID_X2, txtHEL_VID_X3, txtHEL_VID_X4;
	//Autos Res FSX
	public Text txtSepFXSMan, txtFSX_MAN_X2, txtFSX_MAN_X3, txtFSX_MAN_X4, txtFSX_MAN_X5, txtFSX_MAN_X6;
	/// <summary>
	/// FSX is the fourth car with the full six-tier driving row and four-tier lives row.
	/// </summary>
	public Text txtSepFSXVid, txtFSX_VID_X2, txtFSX_VID_X3, txtFSX_VID_X4;
	//Autos Res Lada
	public Text txtSepLadMan, txtLAD_MAN_X2;
	/// <summary>
	/// Lada has a single upgrade tier per stat, so only X2 labels exist. Start's chained
	/// assignments leave it out of every X3 and higher row.
	/// </summary>
	public Text txtSepLadVid, txtLAD_VID_X2;
	//Autos Res FGT
	public Text txtSepFGTMan, txtFGT_MAN_X2, txtFGT_MAN_X3;
	/// <summary>
	/// FGT: driving goes up to X3, lives only to X2.
	/// </summary>
	public Text txtSepFGTVid, txtFGT_VID_X2;
	//Autos Res Chal
	public Text txtSepChaMan, txtCHA_MAN_X2, txtCHA_MAN_X3;
	/// <summary>
	/// Challenger: both driving and lives go up to X3.
	/// </summary>
	public Text txtSepChaVid, txtCHA_VID_X2, txtCHA_VID_X3;
	//Autos Res Murci
	public Text txtSepMurMan, txtMUR_MAN_X2, txtMUR_MAN_X3, txtMUR_MAN_X4;
	/// <summary>
	/// Murcielago: driving up to X4, lives up to X3. These limits match the option strings in
	/// compraConMonedaJuego and the levels checked in evaluadorBloqueoOpciones.
	/// </summary>
	public Text txtSepMurVid, txtMUR_VID_X2, txtMUR_VID_X3;
	//Botones
	public Button btnMejBlo;
	/// <summary>
	/// The btnMej buttons, including this one, are enabled by evaluadorBloqueoOpciones while the
	/// matching car's ownership flag is 1 and disabled otherwise. None of them belongs to the Lada
	/// car.
	/// </summary>
	public Button btnMejOvni;
	public Button btnMejIce;
	public Button btnMejFxs;
	public Button btnMejZGT;
	public Button btnMejCha;
	public Button btnMejMur;
	//Paneles Principales
	public Button btnNoAds, btnInhabilitaAtras;
	/// <summary>
	/// Track buttons are only ever disabled here, once their ownership key reads 1. No line in this
	/// class sets them back to interactable.
	/// </summary>
	public Button btnPistaNieve, btnPistaPlaya, btnPistaCiudad, btnPistaNeon, btnPistaNoche, btnPistaPixel;
	/// <summary>
	/// Car purchase buttons get the same one-way disabling. The Bloques, Ovni, Heladero and FXS
	/// buttons depend on ppxs_car_* keys that this class reads but never writes.
	/// </summary>
	public Button btnAutoLada, btnAutoFordGT, btnAutoChallenger, btnAutoMurcielado, btnAutoBloques, btnAutoOvni, btnAutoHeladero, btnAutoFXS;
	//Autos Actualizacion
	public Button btnDedosX1, btnDedosX2, btnDedosX3, btnTransX1, btnTransX2, btnTransX3;
	//Botones Autos Resistencia Bloques
	public Button btnBLO_MAN_X2, btnBLO_MAN_X3, btnBLO_MAN_X4, btnBLO_MAN_X5, btnBLO_MAN_X6;
	/// <summary>
	/// For each upgrade row, evaluadorBloqueoOpciones leaves at most one button interactable: the
	/// one for the tier right after the stored level.
	/// </summary>
	public Button btnBLO_VID_X2, btnBLO_VID_X3, btnBLO_VID_X4;
	//Botones Autos Resistencia OVNI
	public Button btnOVNI_MAN_X2, btnOVNI_MAN_X3, btnOVNI_MAN_X4, btnOVNI_MAN_X5, btnOVNI_MAN_X6;
	/// <summary>
	/// OVNI tier buttons are driven by ppAutoOvniMan and ppAutoOvniVid under the same
	/// one-button-at-a-time rule.
	/// </summary>
	public Button btnOVNI_VID_X2, btnOVNI_VID_X3, btnOVNI_VID_X4;
	//Botones Autos Resistencia HELAD
	public Button btnHEL_MAN_X2, btnHEL_MAN_X3, btnHEL_MAN_X4, btnHEL_MAN_X5, btnHEL_MAN_X6;
	public Button btnHEL_VID_X2, btnHEL_VID_X3, btnHEL_VID_X4;
	//Botones Autos Resistencia FXS
	public Button btnFSX_MAN_X2, btnFSX_MAN_X3, btnFSX_MAN_X4, btnFSX_MAN_X5, btnFSX_MAN_X6;
	public Button btnFSX_VID_X2, btnFSX_VID_X3, btnFSX_VID_X4;
	//Botones Autos Resistencia LAD
	public Button btnLAD_MAN_X2;
	public Button btnLAD_VID_X2;
	//Botones Autos Resistencia FGT
	public Button btnFGT_MAN_X2, btnFGT_MAN_X3;
	public Button btnFGT_VID_X2;
	//Botones Autos Resistencia Cahl
	public Button btnCHA_MAN_X2, btnCHA_MAN_X3;
	public Button btnCHA_VID_X2, btnCHA_VID_X3;
	//Botones Autos Resistencia Murcie
	public Button btnMUR_MAN_X2, btnMUR_MAN_X3, btnMUR_MAN_X4;
	public Button btnMUR_VID_X2, btnMUR_VID_X3;

	//Botones Colores
	public Button btnBLO_COL_2, btnBLO_COL_3, btnBLO_COL_4, btnBLO_COL_5, btnBLO_COL_6;
	/// <summary>
	/// Colour buttons, five per car numbered 2 to 6. Each one is a one-time unlock for a flat 500
	/// coins, and every car including Lada has all five.
	/// </summary>
	public Button btnOVNI_COL_2, btnOVNI_COL_3, btnOVNI_COL_4, btnOVNI_COL_5, btnOVNI_COL_6;
	public Button btnHEL_COL_2, btnHEL_COL_3, btnHEL_COL_4, btnHEL_COL_5, btnHEL_COL_6;
	public Button btnFSX_COL_2, btnFSX_COL_3, btnFSX_COL_4, btnFSX_COL_5, btnFSX_COL_6;
	public Button btnLAD_COL_2, btnLAD_COL_3, btnLAD_COL_4, btnLAD_COL_5, btnLAD_COL_6;
	public Button btnFGT_COL_2, btnFGT_COL_3, btnFGT_COL_4, btnFGT_COL_5, btnFGT_COL_6;
	public Button btnCHA_COL_2, btnCHA_COL_3, btnCHA_COL_4, btnCHA_COL_5, btnCHA_COL_6;
	public Button btnMUR_COL_2, btnMUR_COL_3, btnMUR_COL_4, btnMUR_COL_5, btnMUR_COL_6;

	//Panel Principal Store
	public GameObject btnAtras, pnlMenuPrincipal, pnlPistas, pnlPowerUps, pnlAutos;
	/// <summary>
	/// Per-car upgrade panels. ocultaPaneles hides every panel, and each inicializa method then
	/// activates a single one, so only one panel is visible after any navigation.
	/// </summary>
	public GameObject pnlAutoBloques, pnlAutoOvni, pnlAutoHeladero, pnlAutoFSX, pnlAutoLada, pnlAutoFordGT, pnlAutoChallenger, pnlAutoMurcielago;
	/// <summary>
	/// Popup that shows the purchase result. Every compraConMonedaJuego call opens it;
	/// cierraMensajeTienda closes it, and so does any navigation through ocultaPaneles.
	/// </summary>
	public GameObject pnlMensaje;

	/// <summary>
	/// Button states are evaluated before the root menu is shown, then every item and upgrade label
	/// is written once. Only txtBarraPrincipal and the message text are rewritten later, so the
	/// other labels keep the language read at start.
	/// </summary>
	void Start () {
		// Runs before any purchase, so items already owned from earlier sessions are greyed out
		// when the store first appears.
		evaluadorBloqueoOpciones ();
		// Also hides the back button, shows the root panel and fills in the stored coin balance.
		inicializaMenuPrincipal ();

		//IDIOMA
		if (PlayerPrefs.GetInt ("ppidioma") == 1) {
			// A ppidioma value of 1 selects the Spanish texts in this block. Any other value,
			// including 0 when the key was never saved, falls through to the English block below,
			// because the two conditions are exact complements.
			txtSepAutos.text = "AUTOS";
			txtItmAutBloques.text = "BLOCKS";
			txtItmAutOvni.text = "UFO";
			txtItmAutHelado.text = "ICE CREAM";
			txtItmAutFSX.text = "F-XS";
			txtItmAutLada.text = "FAMILY CAR";
			txtItmAutFGT.text = "ZURG GT";
			txtItmAutChall.text = "MUSCLE";
			txtItmAutMurci.text = "SPORT";

			// The track items are the only item labels that change with the language, apart from
			// the upgrade tiers; NEON and PIXEL stay the same in both.
			txtSepPistas.text = "PISTAS";
			txtItmPisCiudad.text = "CIUDAD";
			txtItmPisNeon.text = "NEON";
			txtItmPisNevada.text = "NEVADA";
			txtItmPisNoct.text = "DULCE";
			txtItmPisPixel.text = "PIXEL";
			txtItmPisPlaya.text = "PLAYA";

			// The power-up section headers are translated, but the item labels below keep their
			// short codes in both languages.
			txtSepPUDedos.text = "EXPLOSIONES";
			txtItmDedosX1.text = "EXP X 1";
			txtItmDedosX2.text = "EXP X 2";
			txtItmDedosX3.text = "EXP X 3";
			txtSepPUTrans.text = "TRANSFORMACIONES";
			txtItmTranX1.text = "TRAN X 1";
			txtItmTranX2.text = "TRAN X 2";
			txtItmTranX3.text = "TRAN X 3";

			// One chained assignment gives every car's driving separator the same text. A C#
			// assignment returns the assigned value, so the string passes right to left through
			// all eight fields.
			txtSepMurMan.text = txtSepChaMan.text = txtSepFGTMan.text = txtSepLadMan.text = txtSepFXSMan.text = txtSepHelMan.text = txtSepOvniMan.text = txtSepBloMan.text = "MANEJO";

			// The X2 row lists all eight cars, because every car has at least a second tier for
			// driving.
			txtMUR_MAN_X2.text = txtCHA_MAN_X2.text = txtFGT_MAN_X2.text = txtLAD_MAN_X2.text = txtFSX_MAN_X2.text = txtHEL_MAN_X2.text = txtOVNI_MAN_X2.text = txtBLO_MAN_X2.text = "MANEJO X 2";
			// Rows get shorter as tiers rise, because only cars that have that tier have a label.
			// Lada drops out at X3, FGT and Challenger at X4, and Murcielago at X5.
			txtMUR_MAN_X3.text = txtCHA_MAN_X3.text = txtFGT_MAN_X3.text =             txtFSX_MAN_X3.text = txtHEL_MAN_X3.text = txtOVNI_MAN_X3.text = txtBLO_MAN_X3.text = "MANEJO X 3";
			txtMUR_MAN_X4.text =                           txtFSX_MAN_X4.text = txtHEL_MAN_X4.text = txtOVNI_MAN_X4.text = txtBLO_MAN_X4.text = "MANEJO X 4";
			                                                                  // X5 and X6 exist only for the four cars with six
			                                                                  // driving tiers: FSX, Heladero, OVNI and Bloques.
			                                                                  txtFSX_MAN_X5.text = txtHEL_MAN_X5.text = txtOVNI_MAN_X5.text = txtBLO_MAN_X5.text = "MANEJO X 5";
			                                                                  txtFSX_MAN_X6.text = txtHEL_MAN_X6.text = txtOVNI_MAN_X6.text = txtBLO_MAN_X6.text = "MANEJO X 6";

			// All eight cars have a lives row, so the separator is shared by all of them.
			txtSepMurVid.text = txtSepChaVid.text = txtSepFGTVid.text = txtSepLadVid.text = txtSepFSXVid.text = txtSepHelVid.text = txtSepOvniVid.text = txtSepBloVid.text = "VIDAS";

			txtMUR_VID_X2.text = txtCHA_VID_X2.text = txtFGT_VID_X2.text = txtLAD_VID_X2.text = txtFSX_VID_X2.text = txtHEL_VID_X2.text = txtOVNI_VID_X2.text = txtBLO_VID_X2.text = "VIDAS X 2";
			// Lives X3 exists for Murcielago, Challenger and the four six-tier cars; FGT and Lada
			// stop at X2.
			txtMUR_VID_X3.text = txtCHA_VID_X3.text =                             txtFSX_VID_X3.text = txtHEL_VID_X3.text = txtOVNI_VID_X3.text = txtBLO_VID_X3.text = "VIDAS X 3";
			                                                                      // Lives X4 is the top lives tier and exists only for
			                                                                      // the four six-tier cars.
			                                                                      txtFSX_VID_X4.text = txtHEL_VID_X4.text = txtOVNI_VID_X4.text = txtBLO_VID_X4.text = "VIDAS X 4";
		}
		//INGLES
		if (PlayerPrefs.GetInt ("ppidioma") != 1) {
			// English texts. The car item names match the Spanish block exactly; only the headers,
			// the track names and the upgrade labels differ.
			txtSepAutos.text = "CARS";
			txtItmAutBloques.text = "BLOCKS";
			txtItmAutOvni.text = "UFO";
			txtItmAutHelado.text = "ICE CREAM";
			txtItmAutFSX.text = "F-XS";
			txtItmAutLada.text = "FAMILY CAR";
			txtItmAutFGT.text = "ZURG GT";
			txtItmAutChall.text = "MUSCLE";
			txtItmAutMurci.text = "SPORT";

			// The English track names replace the Spanish ones one for one, for the same six Text
			// fields.
			txtSepPistas.text = "TRACKS";
			txtItmPisCiudad.text = "CITY";
			txtItmPisNeon.text = "NEON";
			txtItmPisNevada.text = "SNOW";
			txtItmPisNoct.text = "CANDY";
			txtItmPisPixel.text = "PIXEL";
			txtItmPisPlaya.text = "BEACH";

			txtSepPUDedos.text = "EXPLOSION";
			txtItmDedosX1.text = "EXP X 1";
			txtItmDedosX2.text = "EXP X 2";
			txtItmDedosX3.text = "EXP X 3";
			txtSepPUTrans.text = "TRANSFORMATION";
			txtItmTranX1.text = "TRAN X 1";
			txtItmTranX2.text = "TRAN X 2";
			txtItmTranX3.text = "TRAN X 3";

			// The driving separator and tier labels follow the same chained pattern and the same
			// per-car tier limits as the Spanish block.
			txtSepMurMan.text = txtSepChaMan.text = txtSepFGTMan.text = txtSepLadMan.text = txtSepFXSMan.text = txtSepHelMan.text = txtSepOvniMan.text = txtSepBloMan.text = "DRIVING";

			txtMUR_MAN_X2.text = txtCHA_MAN_X2.text = txtFGT_MAN_X2.text = txtLAD_MAN_X2.text = txtFSX_MAN_X2.text = txtHEL_MAN_X2.text = txtOVNI_MAN_X2.text = txtBLO_MAN_X2.text = "DRIVE X 2";
			txtMUR_MAN_X3.text = txtCHA_MAN_X3.text = txtFGT_MAN_X3.text = txtFSX_MAN_X3.text = txtHEL_MAN_X3.text = txtOVNI_MAN_X3.text = txtBLO_MAN_X3.text = "DRIVE X 3";
			txtMUR_MAN_X4.text =                           txtFSX_MAN_X4.text = txtHEL_MAN_X4.text = txtOVNI_MAN_X4.text = txtBLO_MAN_X4.text = "DRIVE X 4";
			                                                                  txtFSX_MAN_X5.text = txtHEL_MAN_X5.text = txtOVNI_MAN_X5.text = txtBLO_MAN_X5.text = "DRIVE X 5";
			                                                                  txtFSX_MAN_X6.text = txtHEL_MAN_X6.text = txtOVNI_MAN_X6.text = txtBLO_MAN_X6.text = "DRIVE X 6";

			// The lives separator is shared across the eight cars, just as in the Spanish block.
			txtSepMurVid.text = txtSepChaVid.text = txtSepFGTVid.text = txtSepLadVid.text = txtSepFSXVid.text = txtSepHelVid.text = txtSepOvniVid.text = txtSepBloVid.text = "LIFES";

			txtMUR_VID_X2.text = txtCHA_VID_X2.text = txtFGT_VID_X2.text = txtLAD_VID_X2.text = txtFSX_VID_X2.text = txtHEL_VID_X2.text = txtOVNI_VID_X2.text = txtBLO_VID_X2.text = "LIFE X 2";
			txtMUR_VID_X3.text = txtCHA_VID_X3.text =                             txtFSX_VID_X3.text = txtHEL_VID_X3.text = txtOVNI_VID_X3.text = txtBLO_VID_X3.text = "LIFE X 3";
			                                                                      // As in the Spanish block, X4 lives labels exist
			                                                                      // only for FSX, Heladero, OVNI and Bloques.
			                                                                      txtFSX_VID_X4.text = txtHEL_VID_X4.text = txtOVNI_VID_X4.text = txtBLO_VID_X4.text = "LIFE X 4";
		}
	}

	void Update () {
		
	}

	/// <summary>
	/// Returns the store to its root view. It does not write ppubicacionStore, so the value left by
	/// the last submenu stays stored until another inicializa method overwrites it.
	/// </summary>
	public void inicializaMenuPrincipal(){
		// The root has no parent menu, so the back button is hidden here; every other inicializa
		// method turns it back on.
		btnAtras.SetActive (false);
		// Hides every panel first, the message popup included, so the root panel is the only one
		// left active.
		ocultaPaneles ();
		pnlMenuPrincipal.SetActive (true);

		// Title in the chosen language, using the same ppidioma rule as Start: 1 for Spanish,
		// anything else for English.
		if(PlayerPrefs.GetInt("ppidioma") == 1){
			txtBarraPrincipal.text = "TIENDA";
		}
		if(PlayerPrefs.GetInt("ppidioma") != 1){
			txtBarraPrincipal.text = "STORE";
		}

		// The balance is read straight from ObscuredPrefs, so it includes any purchase
		// compraConMonedaJuego has already written back.
		txtCantidadMonedas.text = ObscuredPrefs.GetInt ("ppdineroVirtual").ToString ();
	}

	public void inicializaPistas(){
		// Sub-menus show the back button so the player can return through manejoBotonAtras.
		btnAtras.SetActive (true);

		if(PlayerPrefs.GetInt("ppidioma") == 1){
			// Title text follows the ppidioma rule; both branches assign txtBarraPrincipal, so one
			// of them always overwrites the previous title.
			txtBarraPrincipal.text = "PISTAS";
		}
		if(PlayerPrefs.GetInt("ppidioma") != 1){
			txtBarraPrincipal.text = "TRACKS";
		}

		// ocultaPaneles runs after the title is set and before this panel is activated, which
		// leaves the tracks panel as the only visible one.
		ocultaPaneles ();
		pnlPistas.SetActive (true);
        // Records the root as the parent of this view. manejoBotonAtras reads this value to choose
        // where the back button goes.
        ObscuredPrefs.SetString ("ppubicacionStore", "MENU_PRINCIPAL");
	}

	/// <summary>
	/// Opens the cars list. Its back target is the root, and each per-car panel stores MENU_AUTOS
	/// so that going back from a car returns here.
	/// </summary>
	public void inicializaAutos(){
		btnAtras.SetActive (true);

		if(PlayerPrefs.GetInt("ppidioma") == 1){
			txtBarraPrincipal.text = "AUTOS";
		}
		if(PlayerPrefs.GetInt("ppidioma") != 1){
			txtBarraPrincipal.text = "CARS";
		}

		ocultaPaneles ();
		pnlAutos.SetActive (true);
        // Storing MENU_PRINCIPAL here is what lets a second back press, after leaving a car panel,
        // reach the root.
        ObscuredPrefs.SetString ("ppubicacionStore", "MENU_PRINCIPAL");
	}

	/// <summary>
	/// Opens the power-up list. Both language branches assign the same title, POWER UPS.
	/// </summary>
	public void inicializaPowerUps(){
		btnAtras.SetActive (true);

		if(PlayerPrefs.GetInt("ppidioma") == 1){
			txtBarraPrincipal.text = "POWER UPS";
		}
		if(PlayerPrefs.GetInt("ppidioma") != 1){
			txtBarraPrincipal.text = "POWER UPS";
		}

		ocultaPaneles ();
		pnlPowerUps.SetActive (true);
        // Like tracks and cars, the power-up list returns to the root on back.
        ObscuredPrefs.SetString ("ppubicacionStore", "MENU_PRINCIPAL");
	}

    //AUTOS

	public void inicializaAutoBloques(){
		// The per-car panels set a fixed title without checking ppidioma; it matches the car name
		// Start writes in both languages.
		btnAtras.SetActive (true);
		txtBarraPrincipal.text = "BLOCKS";
		ocultaPaneles ();
		pnlAutoBloques.SetActive (true);
        // Storing MENU_AUTOS makes the back button return to the cars list rather than to the
        // root.
        ObscuredPrefs.SetString ("ppubicacionStore", "MENU_AUTOS");
	}

	public void inicializaAutoOvni(){
		btnAtras.SetActive (true);
		// Same pattern for each car panel: show back, set title, hide all, show this car's panel,
		// store MENU_AUTOS.
		txtBarraPrincipal.text = "UFO";
		ocultaPaneles ();
		pnlAutoOvni.SetActive (true);
        ObscuredPrefs.SetString ("ppubicacionStore", "MENU_AUTOS");
	}

	public void inicializaAutoHeladero(){
		btnAtras.SetActive (true);
		txtBarraPrincipal.text = "ICE CREAM";
		ocultaPaneles ();
		pnlAutoHeladero.SetActive (true);
        ObscuredPrefs.SetString ("ppubicacionStore", "MENU_AUTOS");
	}

	public void inicializaAutoFSX(){
		btnAtras.SetActive (true);
		// The title F-XS matches txtItmAutFSX, while the panel and keys for this car use the FSX
		// spelling.
		txtBarraPrincipal.text = "F-XS";
		ocultaPaneles ();
		pnlAutoFSX.SetActive (true);
        ObscuredPrefs.SetString ("ppubicacionStore", "MENU_AUTOS");
	}

	public void inicializaAutoLada(){
		btnAtras.SetActive (true);
		txtBarraPrincipal.text = "FAMILY CAR";
		ocultaPaneles ();
		pnlAutoLada.SetActive (true);
        ObscuredPrefs.SetString ("ppubicacionStore", "MENU_AUTOS");
	}

	public void inicializaAutoFordGT(){
		btnAtras.SetActive (true);
		// The FordGT panel is titled ZURG GT, the same label Start gives txtItmAutFGT.
		txtBarraPrincipal.text = "ZURG GT";
		ocultaPaneles ();
		pnlAutoFordGT.SetActive (true);
        ObscuredPrefs.SetString ("ppubicacionStore", "MENU_AUTOS");
	}

	public void inicializaAutoChallenger(){
		btnAtras.SetActive (true);
		txtBarraPrincipal.text = "MUSCLE";
		ocultaPaneles ();
		pnlAutoChallenger.SetActive (true);
        ObscuredPrefs.SetString ("ppubicacionStore", "MENU_AUTOS");
	}

	public void inicializaAutoMurcielago(){
		btnAtras.SetActive (true);
		// The Murcielago panel is titled SPORT, matching txtItmAutMurci.
		txtBarraPrincipal.text = "SPORT";
		ocultaPaneles ();
		pnlAutoMurcielago.SetActive (true);
        ObscuredPrefs.SetString ("ppubicacionStore", "MENU_AUTOS");
	}

	/// <summary>
	/// Handles one purchase identified by opcion. All the option strings differ, so a call matches
	/// at most one of the if blocks below; that block checks the balance, subtracts the price and
	/// writes the item's key. An unknown string matches nothing, leaves the balance unchanged and
	/// reports failure. In every case the balance is written back, the buttons are re-evaluated and
	/// the result popup opens.
	/// </summary>
	public void compraConMonedaJuego(string opcion){
		
		// Holds the price of the matched item. Each priced block sets it, and it is set to 500
		// just before the colour blocks.
		int precioCompraUnitario = 0;
		// Working copy of the balance. Blocks subtract from this local, and the single write back
		// to storage happens after all the blocks.
		int dineroVirtaulActual = ObscuredPrefs.GetInt ("ppdineroVirtual");
		// Set to true only inside a block whose balance check passed; it chooses between the
		// success and failure messages.
		bool compraExitosa = false;
		//PISTAS---------------------------------------------------------------
		if (opcion == "PISTA_NEVADA") {
			
			precioCompraUnitario = 30000;
			// The check is greater-or-equal, so an exact balance is enough. With 30000 coins the
			// snow track leaves 0; with 29999 coins nothing is written and the message reports
			// failure.
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				// Track ownership is a flag of 1 in ObscuredPrefs. evaluadorBloqueoOpciones reads
				// the same key and disables the track's button once the flag is set.
				ObscuredPrefs.SetInt ("ppPistaNevada", 1);
				compraExitosa = true;
			}
		}

		if (opcion == "PISTA_PLAYERA") {
			
			// The beach track costs the same 30000 as the snow track.
			precioCompraUnitario = 30000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				ObscuredPrefs.SetInt ("ppPistaPlayera", 1);
				compraExitosa = true;
			}
		}

		if (opcion == "PISTA_CIUDAD") {

			// The city track is the third and last track sold in this method. The neon, night and
			// pixel tracks only appear in the button checks.
			precioCompraUnitario = 30000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				ObscuredPrefs.SetInt ("ppPistaCiudad", 1);
				compraExitosa = true;
			}
		}
										
		//POWER UP DEDOS
		int cantiDedExplo = PlayerPrefs.GetInt ("ppPowerDedos");
		// The power-up count is read once before the three blocks, and the bought quantity is
		// added to that value. Example: with a stored count of 1, DEDOS_X2 costs 800 and stores 3.
		// The price scales at 400 per charge.
		if (opcion == "DEDOS_X1") {
												
			precioCompraUnitario = 400;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				// The count is stored in PlayerPrefs; evaluadorBloqueoOpciones reads it from there
				// to decide which quantity buttons stay enabled.
				PlayerPrefs.SetInt ("ppPowerDedos", (cantiDedExplo + 1));
				compraExitosa = true;
			}
		}

		if (opcion == "DEDOS_X2") {
			// Two charges for 800, twice the X1 price.
			precioCompraUnitario = 800;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppPowerDedos", (cantiDedExplo + 2));
				compraExitosa = true;
			}
		}

		if (opcion == "DEDOS_X3") {
			// Three charges for 1200. With a stored count of 0, this brings the count to 3, the
			// level at which every explosion button is disabled.
			precioCompraUnitario = 1200;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppPowerDedos", (cantiDedExplo + 3));
				compraExitosa = true;
			}
		}

		//POWER UP TRANSFORMACION
		int cantiTraPoder = PlayerPrefs.GetInt ("ppPowerTrans");
		// Transformation charges cost 800 each: X1 costs 800, X2 1600 and X3 2400, added to the
		// count read just above.
		if (opcion == "TRANS_X1") {
			
			precioCompraUnitario = 800;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppPowerTrans", (cantiTraPoder + 1));
				compraExitosa = true;
			}
		}
		if (opcion == "TRANS_X2") {
			
			precioCompraUnitario = 1600;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppPowerTrans", (cantiTraPoder + 2));
				compraExitosa = true;
			}
		}
		if (opcion == "TRANS_X3") {
			
			// Example: 2400 coins and a count of 0 leave 0 coins and a count of 3.
			precioCompraUnitario = 2400;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppPowerTrans", (cantiTraPoder + 3));
				compraExitosa = true;
			}
		}
										
		//AUTOS-MAIN------------------------------------------------------------------------
								
		if (opcion == "AUTO_FORDGT") {
			// Car prices differ: FordGT 25000, Challenger 30000, Murcielago 40000. Only these
			// three cars can be bought here, and their ownership flags also enable the matching
			// btnMej upgrade buttons.
			precioCompraUnitario = 25000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				ObscuredPrefs.SetInt ("ppAutoFordGT", 1);
				compraExitosa = true;
			}
		}

		if (opcion == "AUTO_CHALLENGER") {
			// Challenger ownership is kept in ObscuredPrefs, like the tracks and the other cars
			// sold here.
			precioCompraUnitario = 30000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				ObscuredPrefs.SetInt ("ppAutoChallenger", 1);
				compraExitosa = true;
			}
		}

		if (opcion == "AUTO_MURCIELAGO") {
			// The Murcielago is the most expensive item in the store at 40000 coins.
			precioCompraUnitario = 40000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				ObscuredPrefs.SetInt ("ppAutoMurcielago", 1);
				compraExitosa = true;
			}
		}

		//	RESISTENCIAS_BLOCKS-----------------------------------------------------
		//RES MANEJO
		if (opcion == "AUTO_BLO_MAN_X2") {
			// Driving upgrades cost 5000 per tier. The block stores the tier number itself, not an
			// increment, so the option string decides the resulting level: AUTO_BLO_MAN_X3 stores
			// 3 whatever was stored before. evaluadorBloqueoOpciones only enables the button for
			// the next tier, which keeps purchases in order.
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				// Upgrade levels live in PlayerPrefs rather than ObscuredPrefs. The same key is
				// read with PlayerPrefs when the buttons are evaluated.
				PlayerPrefs.SetInt ("ppAutoBloMan", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_BLO_MAN_X3") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoBloMan", 3);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_BLO_MAN_X4") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoBloMan", 4);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_BLO_MAN_X5") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoBloMan", 5);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_BLO_MAN_X6") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				// 6 is the top driving level for Bloques. Once it is stored, every driving button
				// for this car is disabled.
				PlayerPrefs.SetInt ("ppAutoBloMan", 6);
				compraExitosa = true;
			}
		}
		//RES VIDAS
		if (opcion == "AUTO_BLO_VID_X2") {
			// Lives upgrades cost 7000 per tier and, like driving, store the target tier. Example:
			// 12000 coins and AUTO_BLO_VID_X2 leave 5000 and store 2, after which only the X3
			// lives button is enabled.
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoBloVid", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_BLO_VID_X3") {
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoBloVid", 3);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_BLO_VID_X4") {
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				// 4 is the top lives level for Bloques.
				PlayerPrefs.SetInt ("ppAutoBloVid", 4);
				compraExitosa = true;
			}
		}

		//RESISTENCIAS_OVNI-----------------------------------------------------
		//RES MANEJO
		if (opcion == "AUTO_OVNI_MAN_X2") {
			// The OVNI driving tiers repeat the Bloques pattern under ppAutoOvniMan: 5000 each,
			// storing levels 2 to 6.
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniMan", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_OVNI_MAN_X3") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniMan", 3);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_OVNI_MAN_X4") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniMan", 4);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_OVNI_MAN_X5") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniMan", 5);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_OVNI_MAN_X6") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniMan", 6);
				compraExitosa = true;
			}
		}
		//RES VIDAS
		if (opcion == "AUTO_OVNI_VID_X2") {
			// The OVNI lives tiers store levels 2 to 4 in ppAutoOvniVid at 7000 each.
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniVid", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_OVNI_VID_X3") {
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniVid", 3);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_OVNI_VID_X4") {
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniVid", 4);
				compraExitosa = true;
			}
		}

		//RESISTENCIAS_HELADERO-----------------------------------------------------
		//RES MANEJO
		if (opcion == "AUTO_HEL_MAN_X2") {
		
			// The Heladero keys are ppAutoHelMan and ppAutoHelVid, with the same prices and levels
			// as Bloques.
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelMan", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_HEL_MAN_X3") {
		
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelMan", 3);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_HEL_MAN_X4") {
		
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelMan", 4);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_HEL_MAN_X5") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelMan", 5);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_HEL_MAN_X6") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelMan", 6);
				compraExitosa = true;
			}
		}
		//RES VIDAS
		if (opcion == "AUTO_HEL_VID_X2") {
			// Heladero lives, 7000 per tier.
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelVid", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_HEL_VID_X3") {
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelVid", 3);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_HEL_VID_X4") {
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelVid", 4);
				compraExitosa = true;
			}
		}

		//RESISTENCIAS_FSX-----------------------------------------------------
		//RES MANEJO
		if (opcion == "AUTO_FSX_MAN_X2") {
			// FSX uses ppAutoFsxMan and ppAutoFsxVid, with the same six driving and four lives
			// levels.
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxMan", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FSX_MAN_X3") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxMan", 3);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FSX_MAN_X4") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxMan", 4);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FSX_MAN_X5") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxMan", 5);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FSX_MAN_X6") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxMan", 6);
				compraExitosa = true;
			}
		}
		//RES VIDAS
		if (opcion == "AUTO_FSX_VID_X2") {
			// FSX lives, 7000 per tier, levels 2 to 4.
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxVid", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FSX_VID_X3") {
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxVid", 3);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FSX_VID_X4") {
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxVid", 4);
				compraExitosa = true;
			}
		}

		//RESISTENCIAS_LADA-----------------------------------------------------
		//RES MANEJO

		if (opcion == "AUTO_LAD_MAN_X2") {
			// Lada has one tier per stat, so a single purchase moves each of its keys straight to
			// the final value 2.
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoLadaMan", 2);
				compraExitosa = true;
			}
		}
	
		//RES VIDAS
		if (opcion == "AUTO_LAD_VID_X2") {
			// The Lada lives upgrade is its only lives tier; after it is bought, btnLAD_VID_X2 is
			// disabled.
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoLadaVid", 2);
				compraExitosa = true;
			}
		}

		//RESISTENCIAS_FGT-----------------------------------------------------
		//RES MANEJO

		if (opcion == "AUTO_FGT_MAN_X2") {
			// FGT driving goes up to level 3, and lives only to level 2.
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFgtMan", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FGT_MAN_X3") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFgtMan", 3);
				compraExitosa = true;
			}
		}
		//RES VIDAS
		if (opcion == "AUTO_FGT_VID_X2") {
			// The FGT lives upgrade is a single tier, stored as 2.
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFgtVid", 2);
				compraExitosa = true;
			}
		}

		//RESISTENCIAS_Cha-----------------------------------------------------
		//RES MANEJO

		if (opcion == "AUTO_CHA_MAN_X2") {
			// Challenger driving reaches level 3 through two 5000 purchases.
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoChaMan", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_CHA_MAN_X3") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoChaMan", 3);
				compraExitosa = true;
			}
		}
		//RES VIDAS
		if (opcion == "AUTO_CHA_VID_X2") {
			// Challenger lives also reaches level 3, through two 7000 purchases.
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoChaVid", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_CHA_VID_X3") {
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoChaVid", 3);
				compraExitosa = true;
			}
		}

		//RESISTENCIAS_Murci-----------------------------------------------------
		//RES MANEJO
		if (opcion == "AUTO_MUR_MAN_X2") {
			// Murcielago driving tops out at level 4, and lives at level 3.
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoMurMan", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_MUR_MAN_X3") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoMurMan", 3);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_MUR_MAN_X4") {
			precioCompraUnitario = 5000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoMurMan", 4);
				compraExitosa = true;
			}
		}
		//RES VIDAS
		if (opcion == "AUTO_MUR_VID_X2") {
			// Murcielago lives, 7000 per tier.
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoMurVid", 2);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_MUR_VID_X3") {
			precioCompraUnitario = 7000;
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoMurVid", 3);
				compraExitosa = true;
			}
		}

		// COLORES
		precioCompraUnitario = 500;
		//BLO
		if (opcion == "AUTO_BLO_COL_2") {
		
			// The colour blocks rely on the price of 500 set just above and never change it. Each
			// one stores a flag of 1 in PlayerPrefs under a key built from the car and colour
			// number.
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoBloCol2", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_BLO_COL_3") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoBloCol3", 1);
				compraExitosa = true;
			}
		}
		// Same check for each colour. Buying a colour that is already flagged would charge again,
		// but its button is disabled by then.
		if (opcion == "AUTO_BLO_COL_4") {
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoBloCol4", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_BLO_COL_5") {
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoBloCol5", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_BLO_COL_6") {
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoBloCol6", 1);
				compraExitosa = true;
			}
		}
		//OVNI
		if (opcion == "AUTO_OVNI_COL_2") {
		
			// The OVNI colours use keys ppAutoOvniCol2 to ppAutoOvniCol6.
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniCol2", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_OVNI_COL_3") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniCol3", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_OVNI_COL_4") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniCol4", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_OVNI_COL_5") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniCol5", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_OVNI_COL_6") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoOvniCol6", 1);
				compraExitosa = true;
			}
		}
		//HELADERO
		if (opcion == "AUTO_HEL_COL_2") {
		
			// The Heladero colours use keys ppAutoHelCol2 to ppAutoHelCol6.
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelCol2", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_HEL_COL_3") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelCol3", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_HEL_COL_4") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelCol4", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_HEL_COL_5") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelCol5", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_HEL_COL_6") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoHelCol6", 1);
				compraExitosa = true;
			}
		}

		//FSX
		if (opcion == "AUTO_FSX_COL_2") {
		
			// The FSX colours use keys ppAutoFsxCol2 to ppAutoFsxCol6.
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxCol2", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FSX_COL_3") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxCol3", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FSX_COL_4") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxCol4", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FSX_COL_5") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxCol5", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FSX_COL_6") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFsxCol6", 1);
				compraExitosa = true;
			}
		}

		//LAD
		if (opcion == "AUTO_LAD_COL_2") {
		
			// The Lada colour keys use the ppAutoLada prefix, matching its upgrade keys.
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoLadaCol2", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_LAD_COL_3") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoLadaCol3", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_LAD_COL_4") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoLadaCol4", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_LAD_COL_5") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoLadaCol5", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_LAD_COL_6") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoLadaCol6", 1);
				compraExitosa = true;
			}
		}

		//FGT
		if (opcion == "AUTO_FGT_COL_2") {
		
			// The FGT colours use keys ppAutoFgtCol2 to ppAutoFgtCol6.
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFgtCol2", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FGT_COL_3") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFgtCol3", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FGT_COL_4") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFgtCol4", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FGT_COL_5") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFgtCol5", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_FGT_COL_6") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoFgtCol6", 1);
				compraExitosa = true;
			}
		}

		//Cha
		if (opcion == "AUTO_CHA_COL_2") {
		
			// The Challenger colours use keys ppAutoChaCol2 to ppAutoChaCol6.
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoChaCol2", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_CHA_COL_3") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoChaCol3", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_CHA_COL_4") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoChaCol4", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_CHA_COL_5") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoChaCol5", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_CHA_COL_6") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoChaCol6", 1);
				compraExitosa = true;
			}
		}

		//Murci
		if (opcion == "AUTO_MUR_COL_2") {
		
			// The Murcielago colours use keys ppAutoMurCol2 to ppAutoMurCol6.
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoMurCol2", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_MUR_COL_3") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoMurCol3", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_MUR_COL_4") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoMurCol4", 1);
				compraExitosa = true;
			}
		}
		if (opcion == "AUTO_MUR_COL_5") {
		
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoMurCol5", 1);
				compraExitosa = true;
			}
		}
		// Last colour block. The method then always goes on to the write back, whether or not any
		// block matched.
		if (opcion == "AUTO_MUR_COL_6") {
			if ((dineroVirtaulActual) >= (precioCompraUnitario)) {
				dineroVirtaulActual -= precioCompraUnitario;
				PlayerPrefs.SetInt ("ppAutoMurCol6", 1);
				compraExitosa = true;
			}
		}


		//MENSAJES FINALES
		ObscuredPrefs.SetInt ("ppdineroVirtual", dineroVirtaulActual);
		// The balance is written back unconditionally. On a failed or unmatched purchase it still
		// holds the value read at the start, so the stored balance is unchanged. The label is then
		// refreshed from storage rather than from the local variable.
		txtCantidadMonedas.text = ObscuredPrefs.GetInt ("ppdineroVirtual").ToString ();

        // Re-evaluating after the write greys out the item just bought and enables the next
        // upgrade tier right away.
        evaluadorBloqueoOpciones ();

		// Same language rule as Start: 1 gives Spanish messages, anything else gives English.
		if (PlayerPrefs.GetInt ("ppidioma") == 1) {

			// compraExitosa is true only if the matched block found enough coins. An unmatched
			// option shows the failure text as well.
			if (compraExitosa) {
				txtMensajeTienda.text = "ITEM COMPRADO SATISFACTORIAMENTE.";
			} else {
				txtMensajeTienda.text = "NO SE PUDO COMPRAR EL ITEM. INTENTELO NUEVAMENTE";
			}
		} else {
			// English branch, with the same success and failure split.
			if (compraExitosa) {
				txtMensajeTienda.text = "SUCCESSFUL PURCHASE.";
			} else {
				txtMensajeTienda.text = "TRY IT AGAIN.";
			}
		}

		// The popup opens on both success and failure, and stays open until cierraMensajeTienda or
		// a navigation call hides it.
		pnlMensaje.SetActive (true);

	}

    /// <summary>
    /// Sets each button's interactable flag from the stored purchase keys and can run any number of
    /// times. For tracks, cars and the no-ads button it only ever disables. The power-up, tier,
    /// colour and btnMej groups are set in both directions from the current values.
    /// </summary>
    private void evaluadorBloqueoOpciones()
    {

        // ppxs_no_ads is read here but not written in this class.
        if (ObscuredPrefs.GetInt("ppxs_no_ads") == 1)
        {
            btnNoAds.interactable = false;
        }
        // Track and car ownership flags are read from ObscuredPrefs, matching how
        // compraConMonedaJuego writes them.
        if (ObscuredPrefs.GetInt("ppPistaNevada") == 1)
        {
            btnPistaNieve.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppPistaPlayera") == 1)
        {
            btnPistaPlaya.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppPistaCiudad") == 1)
        {
            btnPistaCiudad.interactable = false;
        }
        // The neon, night and pixel tracks and the four ppxs_car_* cars are checked here but
        // cannot be bought through compraConMonedaJuego; only their button state is handled.
        if (ObscuredPrefs.GetInt("ppxs_track_neon") == 1)
        {
            btnPistaNeon.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppxs_track_night") == 1)
        {
            btnPistaNoche.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppxs_track_pixel") == 1)
        {
            btnPistaPixel.interactable = false;
        }
        // The three cars sold in this class: once owned, their purchase buttons are disabled.
        if (ObscuredPrefs.GetInt("ppAutoFordGT") == 1)
        {
            btnAutoFordGT.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppAutoChallenger") == 1)
        {
            btnAutoChallenger.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppAutoMurcielago") == 1)
        {
            btnAutoMurcielado.interactable = false;
        }
        // Bloques ownership here also decides btnMejBlo at the end of the method.
        if (ObscuredPrefs.GetInt("ppxs_car_blocks") == 1)
        {
            btnAutoBloques.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppxs_car_icecream") == 1)
        {
            btnAutoHeladero.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppxs_car_fxs") == 1)
        {
            btnAutoFXS.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppxs_car_ufo") == 1)
        {
            btnAutoOvni.interactable = false;
        }
        //Power Ups
        int powerExploDedos = PlayerPrefs.GetInt("ppPowerDedos");
        // A power-up button for N charges stays enabled only while count + N is 3 or less.
        // Example: a count of 1 leaves X1 and X2 enabled (totals 2 and 3) and disables X3 (total
        // 4).
        if (powerExploDedos == 0)
        {
            btnDedosX1.interactable = true;
            btnDedosX2.interactable = true;
            btnDedosX3.interactable = true;
        }
        if (powerExploDedos == 1)
        {
            btnDedosX1.interactable = true;
            btnDedosX2.interactable = true;
            btnDedosX3.interactable = false;
        }
        // With a count of 2, only a single charge still fits under the cap of 3.
        if (powerExploDedos == 2)
        {
            btnDedosX1.interactable = true;
            btnDedosX2.interactable = false;
            btnDedosX3.interactable = false;
        }
        // At 3 charges every button is off. A count above 3 matches none of these blocks and
        // leaves the buttons as they were.
        if (powerExploDedos == 3)
        {
            btnDedosX1.interactable = false;
            btnDedosX2.interactable = false;
            btnDedosX3.interactable = false;
        }

        // The same capacity rule of at most 3 applies to transformation charges, read from
        // ppPowerTrans.
        int powerTransformacion = PlayerPrefs.GetInt("ppPowerTrans");
        if (powerTransformacion == 0)
        {
            btnTransX1.interactable = true;
            btnTransX2.interactable = true;
            btnTransX3.interactable = true;
        }
        // A count of 1 allows X1 or X2, totals 2 or 3.
        if (powerTransformacion == 1)
        {
            btnTransX1.interactable = true;
            btnTransX2.interactable = true;
            btnTransX3.interactable = false;
        }
        if (powerTransformacion == 2)
        {
            btnTransX1.interactable = true;
            btnTransX2.interactable = false;
            btnTransX3.interactable = false;
        }
        // At 3 charges no transformation purchase is allowed.
        if (powerTransformacion == 3)
        {
            btnTransX1.interactable = false;
            btnTransX2.interactable = false;
            btnTransX3.interactable = false;
        }

        //RESISTENCIAS_BLOCKS-----------------------------------------------------
        //RES MANEJO
        int validadorBloManejo = PlayerPrefs.GetInt("ppAutoBloMan");
        // Tier rows: a stored level L enables only the button for tier L + 1 and disables the
        // rest, so upgrades are bought strictly in order. A missing key reads as 0, which matches
        // no block, so until a level is saved the buttons keep the interactable state set in the
        // scene.
        if (validadorBloManejo == 1)
        {
            btnBLO_MAN_X2.interactable = true;
            btnBLO_MAN_X3.interactable = false;
            btnBLO_MAN_X4.interactable = false;
            btnBLO_MAN_X5.interactable = false;
            btnBLO_MAN_X6.interactable = false;
        }
        // Level 2 allows only X3. Example: buying AUTO_BLO_MAN_X2 stores 2, and the next
        // evaluation lands here.
        if (validadorBloManejo == 2)
        {
            btnBLO_MAN_X2.interactable = false;
            btnBLO_MAN_X3.interactable = true;
            btnBLO_MAN_X4.interactable = false;
            btnBLO_MAN_X5.interactable = false;
            btnBLO_MAN_X6.interactable = false;
        }
        if (validadorBloManejo == 3)
        {
            btnBLO_MAN_X2.interactable = false;
            btnBLO_MAN_X3.interactable = false;
            btnBLO_MAN_X4.interactable = true;
            btnBLO_MAN_X5.interactable = false;
            btnBLO_MAN_X6.interactable = false;
        }
        if (validadorBloManejo == 4)
        {
            btnBLO_MAN_X2.interactable = false;
            btnBLO_MAN_X3.interactable = false;
            btnBLO_MAN_X4.interactable = false;
            btnBLO_MAN_X5.interactable = true;
            btnBLO_MAN_X6.interactable = false;
        }
        if (validadorBloManejo == 5)
        {
            btnBLO_MAN_X2.interactable = false;
            btnBLO_MAN_X3.interactable = false;
            btnBLO_MAN_X4.interactable = false;
            btnBLO_MAN_X5.interactable = false;
            btnBLO_MAN_X6.interactable = true;
        }
        // Level 6 is the top driving tier for Bloques, so every button in the row is disabled.
        if (validadorBloManejo == 6)
        {
            btnBLO_MAN_X2.interactable = false;
            btnBLO_MAN_X3.interactable = false;
            btnBLO_MAN_X4.interactable = false;
            btnBLO_MAN_X5.interactable = false;
            btnBLO_MAN_X6.interactable = false;
        }
        //RES VIDAS
        int validadorBloVidas = PlayerPrefs.GetInt("ppAutoBloVid");
        // Lives tiers follow the same next-tier rule, with a top level of 4.
        if (validadorBloVidas == 1)
        {
            btnBLO_VID_X2.interactable = true;
            btnBLO_VID_X3.interactable = false;
            btnBLO_VID_X4.interactable = false;
        }
        if (validadorBloVidas == 2)
        {
            btnBLO_VID_X2.interactable = false;
            btnBLO_VID_X3.interactable = true;
            btnBLO_VID_X4.interactable = false;
        }
        if (validadorBloVidas == 3)
        {
            btnBLO_VID_X2.interactable = false;
            btnBLO_VID_X3.interactable = false;
            btnBLO_VID_X4.interactable = true;
        }
        // At level 4 the Bloques lives row is complete.
        if (validadorBloVidas == 4)
        {
            btnBLO_VID_X2.interactable = false;
            btnBLO_VID_X3.interactable = false;
            btnBLO_VID_X4.interactable = false;
        }

        //RESISTENCIAS_OVNI-----------------------------------------------------
        //RES MANEJO
        int validadorOvniManejo = PlayerPrefs.GetInt("ppAutoOvniMan");
        // OVNI driving uses the same mapping from level to the single enabled button.
        if (validadorOvniManejo == 1)
        {
            btnOVNI_MAN_X2.interactable = true;
            btnOVNI_MAN_X3.interactable = false;
            btnOVNI_MAN_X4.interactable = false;
            btnOVNI_MAN_X5.interactable = false;
            btnOVNI_MAN_X6.interactable = false;
        }
        if (validadorOvniManejo == 2)
        {
            btnOVNI_MAN_X2.interactable = false;
            btnOVNI_MAN_X3.interactable = true;
            btnOVNI_MAN_X4.interactable = false;
            btnOVNI_MAN_X5.interactable = false;
            btnOVNI_MAN_X6.interactable = false;
        }
        if (validadorOvniManejo == 3)
        {
            btnOVNI_MAN_X2.interactable = false;
            btnOVNI_MAN_X3.interactable = false;
            btnOVNI_MAN_X4.interactable = true;
            btnOVNI_MAN_X5.interactable = false;
            btnOVNI_MAN_X6.interactable = false;
        }
        if (validadorOvniManejo == 4)
        {
            btnOVNI_MAN_X2.interactable = false;
            btnOVNI_MAN_X3.interactable = false;
            btnOVNI_MAN_X4.interactable = false;
            btnOVNI_MAN_X5.interactable = true;
            btnOVNI_MAN_X6.interactable = false;
        }
        if (validadorOvniManejo == 5)
        {
            btnOVNI_MAN_X2.interactable = false;
            btnOVNI_MAN_X3.interactable = false;
            btnOVNI_MAN_X4.interactable = false;
            btnOVNI_MAN_X5.interactable = false;
            btnOVNI_MAN_X6.interactable = true;
        }
        if (validadorOvniManejo == 6)
        {
            btnOVNI_MAN_X2.interactable = false;
            btnOVNI_MAN_X3.interactable = false;
            btnOVNI_MAN_X4.interactable = false;
            btnOVNI_MAN_X5.interactable = false;
            btnOVNI_MAN_X6.interactable = false;
        }
        //RES VIDAS
        int validadorOvniVidas = PlayerPrefs.GetInt("ppAutoOvniVid");
        // OVNI lives: levels 1 to 3 enable X2 to X4 in turn; level 4 disables all of them.
        if (validadorOvniVidas == 1)
        {
            btnOVNI_VID_X2.interactable = true;
            btnOVNI_VID_X3.interactable = false;
            btnOVNI_VID_X4.interactable = false;
        }
        if (validadorOvniVidas == 2)
        {
            btnOVNI_VID_X2.interactable = false;
            btnOVNI_VID_X3.interactable = true;
            btnOVNI_VID_X4.interactable = false;
        }
        if (validadorOvniVidas == 3)
        {
            btnOVNI_VID_X2.interactable = false;
            btnOVNI_VID_X3.interactable = false;
            btnOVNI_VID_X4.interactable = true;
        }
        if (validadorOvniVidas == 4)
        {
            btnOVNI_VID_X2.interactable = false;
            btnOVNI_VID_X3.interactable = false;
            btnOVNI_VID_X4.interactable = false;
        }

        //RESISTENCIAS_HELADERO-----------------------------------------------------
        //RES MANEJO
        int validadorHelMan = PlayerPrefs.GetInt("ppAutoHelMan");
        // Heladero driving, levels 1 to 6.
        if (validadorHelMan == 1)
        {
            btnHEL_MAN_X2.interactable = true;
            btnHEL_MAN_X3.interactable = false;
            btnHEL_MAN_X4.interactable = false;
            btnHEL_MAN_X5.interactable = false;
            btnHEL_MAN_X6.interactable = false;
        }
        if (validadorHelMan == 2)
        {
            btnHEL_MAN_X2.interactable = false;
            btnHEL_MAN_X3.interactable = true;
            btnHEL_MAN_X4.interactable = false;
            btnHEL_MAN_X5.interactable = false;
            btnHEL_MAN_X6.interactable = false;
        }
        if (validadorHelMan == 3)
        {
            btnHEL_MAN_X2.interactable = false;
            btnHEL_MAN_X3.interactable = false;
            btnHEL_MAN_X4.interactable = true;
            btnHEL_MAN_X5.interactable = false;
            btnHEL_MAN_X6.interactable = false;
        }
        if (validadorHelMan == 4)
        {
            btnHEL_MAN_X2.interactable = false;
            btnHEL_MAN_X3.interactable = false;
            btnHEL_MAN_X4.interactable = false;
            btnHEL_MAN_X5.interactable = true;
            btnHEL_MAN_X6.interactable = false;
        }
        if (validadorHelMan == 5)
        {
            btnHEL_MAN_X2.interactable = false;
            btnHEL_MAN_X3.interactable = false;
            btnHEL_MAN_X4.interactable = false;
            btnHEL_MAN_X5.interactable = false;
            btnHEL_MAN_X6.interactable = true;
        }
        if (validadorHelMan == 6)
        {
            btnHEL_MAN_X2.interactable = false;
            btnHEL_MAN_X3.interactable = false;
            btnHEL_MAN_X4.interactable = false;
            btnHEL_MAN_X5.interactable = false;
            btnHEL_MAN_X6.interactable = false;
        }
        //RES VIDAS
        int validadorHelVid = PlayerPrefs.GetInt("ppAutoHelVid");
        // Heladero lives, levels 1 to 4.
        if (validadorHelVid == 1)
        {
            btnHEL_VID_X2.interactable = true;
            btnHEL_VID_X3.interactable = false;
            btnHEL_VID_X4.interactable = false;
        }
        if (validadorHelVid == 2)
        {
            btnHEL_VID_X2.interactable = false;
            btnHEL_VID_X3.interactable = true;
            btnHEL_VID_X4.interactable = false;
        }
        if (validadorHelVid == 3)
        {
            btnHEL_VID_X2.interactable = false;
            btnHEL_VID_X3.interactable = false;
            btnHEL_VID_X4.interactable = true;
        }
        if (validadorHelVid == 4)
        {
            btnHEL_VID_X2.interactable = false;
            btnHEL_VID_X3.interactable = false;
            btnHEL_VID_X4.interactable = false;
        }

        //RESISTENCIAS_FSX-----------------------------------------------------
        //RES MANEJO
        int validadorFSXMan = PlayerPrefs.GetInt("ppAutoFsxMan");
        // FSX driving, levels 1 to 6.
        if (validadorFSXMan == 1)
        {
            btnFSX_MAN_X2.interactable = true;
            btnFSX_MAN_X3.interactable = false;
            btnFSX_MAN_X4.interactable = false;
            btnFSX_MAN_X5.interactable = false;
            btnFSX_MAN_X6.interactable = false;
        }
        if (validadorFSXMan == 2)
        {
            btnFSX_MAN_X2.interactable = false;
            btnFSX_MAN_X3.interactable = true;
            btnFSX_MAN_X4.interactable = false;
            btnFSX_MAN_X5.interactable = false;
            btnFSX_MAN_X6.interactable = false;
        }
        if (validadorFSXMan == 3)
        {
            btnFSX_MAN_X2.interactable = false;
            btnFSX_MAN_X3.interactable = false;
            btnFSX_MAN_X4.interactable = true;
            btnFSX_MAN_X5.interactable = false;
            btnFSX_MAN_X6.interactable = false;
        }
        if (validadorFSXMan == 4)
        {
            btnFSX_MAN_X2.interactable = false;
            btnFSX_MAN_X3.interactable = false;
            btnFSX_MAN_X4.interactable = false;
            btnFSX_MAN_X5.interactable = true;
            btnFSX_MAN_X6.interactable = false;
        }
        if (validadorFSXMan == 5)
        {
            btnFSX_MAN_X2.interactable = false;
            btnFSX_MAN_X3.interactable = false;
            btnFSX_MAN_X4.interactable = false;
            btnFSX_MAN_X5.interactable = false;
            btnFSX_MAN_X6.interactable = true;
        }
        if (validadorFSXMan == 6)
        {
            btnFSX_MAN_X2.interactable = false;
            btnFSX_MAN_X3.interactable = false;
            btnFSX_MAN_X4.interactable = false;
            btnFSX_MAN_X5.interactable = false;
            btnFSX_MAN_X6.interactable = false;
        }
        //RES VIDAS
        int validadorFsxVid = PlayerPrefs.GetInt("ppAutoFsxVid");
        // FSX lives, levels 1 to 4.
        if (validadorFsxVid == 1)
        {
            btnFSX_VID_X2.interactable = true;
            btnFSX_VID_X3.interactable = false;
            btnFSX_VID_X4.interactable = false;
        }
        if (validadorFsxVid == 2)
        {
            btnFSX_VID_X2.interactable = false;
            btnFSX_VID_X3.interactable = true;
            btnFSX_VID_X4.interactable = false;
        }
        if (validadorFsxVid == 3)
        {
            btnFSX_VID_X2.interactable = false;
            btnFSX_VID_X3.interactable = false;
            btnFSX_VID_X4.interactable = true;
        }
        if (validadorFsxVid == 4)
        {
            btnFSX_VID_X2.interactable = false;
            btnFSX_VID_X3.interactable = false;
            btnFSX_VID_X4.interactable = false;
        }

        //RESISTENCIAS_LADA-----------------------------------------------------
        //RES MANEJO
        int validadorLadaMan = PlayerPrefs.GetInt("ppAutoLadaMan");
        // Lada: level 1 enables its only tier, and level 2 disables it.
        if (validadorLadaMan == 1)
        {
            btnLAD_MAN_X2.interactable = true;

        }
        if (validadorLadaMan == 2)
        {
            btnLAD_MAN_X2.interactable = false;

        }

        //RES VIDAS
        int validadorLadaVid = PlayerPrefs.GetInt("ppAutoLadaVid");
        // Lada lives follows the same two-state rule.
        if (validadorLadaVid == 1)
        {
            btnLAD_VID_X2.interactable = true;

        }
        if (validadorLadaVid == 2)
        {
            btnLAD_VID_X2.interactable = false;

        }

        //RESISTENCIAS_FGT-----------------------------------------------------
        //RES MANEJO
        int validadorFgtMan = PlayerPrefs.GetInt("ppAutoFgtMan");
        // FGT driving tops out at 3. Level 1 enables X2, level 2 enables X3, and level 3 turns
        // both off.
        if (validadorFgtMan == 1)
        {
            btnFGT_MAN_X2.interactable = true;
            btnFGT_MAN_X3.interactable = false;
        }
        if (validadorFgtMan == 2)
        {
            btnFGT_MAN_X2.interactable = false;
            btnFGT_MAN_X3.interactable = true;
        }
        if (validadorFgtMan == 3)
        {
            btnFGT_MAN_X2.interactable = false;
            btnFGT_MAN_X3.interactable = false;
        }
        //RES VIDAS
        int validadorFgtVid = PlayerPrefs.GetInt("ppAutoFgtVid");
        // FGT lives has one tier, so level 2 is final.
        if (validadorFgtVid == 1)
        {
            btnFGT_VID_X2.interactable = true;

        }
        if (validadorFgtVid == 2)
        {
            btnFGT_VID_X2.interactable = false;

        }

        //RESISTENCIAS_Cha-----------------------------------------------------
        //RES MANEJO
        int validadorChaMan = PlayerPrefs.GetInt("ppAutoChaMan");
        // Challenger driving: three levels with two buttons.
        if (validadorChaMan == 1)
        {
            btnCHA_MAN_X2.interactable = true;
            btnCHA_MAN_X3.interactable = false;
        }
        if (validadorChaMan == 2)
        {
            btnCHA_MAN_X2.interactable = false;
            btnCHA_MAN_X3.interactable = true;
        }
        if (validadorChaMan == 3)
        {
            btnCHA_MAN_X2.interactable = false;
            btnCHA_MAN_X3.interactable = false;
        }
        //RES VIDAS
        int validadorChaVid = PlayerPrefs.GetInt("ppAutoChaVid");
        // Challenger lives mirrors its driving row.
        if (validadorChaVid == 1)
        {
            btnCHA_VID_X2.interactable = true;
            btnCHA_VID_X3.interactable = false;
        }
        if (validadorChaVid == 2)
        {
            btnCHA_VID_X2.interactable = false;
            btnCHA_VID_X3.interactable = true;
        }
        if (validadorChaVid == 3)
        {
            btnCHA_VID_X2.interactable = false;
            btnCHA_VID_X3.interactable = false;
        }

        //RESISTENCIAS_Murci-----------------------------------------------------
        //RES MANEJO
        int validadorMurMani = PlayerPrefs.GetInt("ppAutoMurMan");
        // Murcielago driving allows up to level 4, with three buttons.
        if (validadorMurMani == 1)
        {
            btnMUR_MAN_X2.interactable = true;
            btnMUR_MAN_X3.interactable = false;
            btnMUR_MAN_X4.interactable = false;
        }
        if (validadorMurMani == 2)
        {
            btnMUR_MAN_X2.interactable = false;
            btnMUR_MAN_X3.interactable = true;
            btnMUR_MAN_X4.interactable = false;
        }
        if (validadorMurMani == 3)
        {
            btnMUR_MAN_X2.interactable = false;
            btnMUR_MAN_X3.interactable = false;
            btnMUR_MAN_X4.interactable = true;
        }
        if (validadorMurMani == 4)
        {
            btnMUR_MAN_X2.interactable = false;
            btnMUR_MAN_X3.interactable = false;
            btnMUR_MAN_X4.interactable = false;
        }
        //RES VIDAS
        int validadorMurVid = PlayerPrefs.GetInt("ppAutoMurVid");
        // Murcielago lives allows up to level 3.
        if (validadorMurVid == 1)
        {
            btnMUR_VID_X2.interactable = true;
            btnMUR_VID_X3.interactable = false;
        }
        if (validadorMurVid == 2)
        {
            btnMUR_VID_X2.interactable = false;
            btnMUR_VID_X3.interactable = true;
        }
        if (validadorMurVid == 3)
        {
            btnMUR_VID_X2.interactable = false;
            btnMUR_VID_X3.interactable = false;
        }

        //COLORES
        //BLO
        if (PlayerPrefs.GetInt("ppAutoBloCol2") != 1)
        {
            // Colour buttons are set in both directions. A button is enabled while its flag is
            // anything but 1, including 0 for a colour never bought, and disabled once the flag is
            // 1.
            btnBLO_COL_2.interactable = true;
        }
        else
        {
            btnBLO_COL_2.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoBloCol3") != 1)
        {
            btnBLO_COL_3.interactable = true;
        }
        else
        {
            btnBLO_COL_3.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoBloCol4") != 1)
        {
            btnBLO_COL_4.interactable = true;
        }
        else
        {
            btnBLO_COL_4.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoBloCol5") != 1)
        {
            btnBLO_COL_5.interactable = true;
        }
        else
        {
            btnBLO_COL_5.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoBloCol6") != 1)
        {
            btnBLO_COL_6.interactable = true;
        }
        else
        {
            btnBLO_COL_6.interactable = false;
        }
        //OVNI
        if (PlayerPrefs.GetInt("ppAutoOvniCol2") != 1)
        {
            // OVNI colours follow the same flag test.
            btnOVNI_COL_2.interactable = true;
        }
        else
        {
            btnOVNI_COL_2.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoOvniCol3") != 1)
        {
            btnOVNI_COL_3.interactable = true;
        }
        else
        {
            btnOVNI_COL_3.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoOvniCol4") != 1)
        {
            btnOVNI_COL_4.interactable = true;
        }
        else
        {
            btnOVNI_COL_4.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoOvniCol5") != 1)
        {
            btnOVNI_COL_5.interactable = true;
        }
        else
        {
            btnOVNI_COL_5.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoOvniCol6") != 1)
        {
            btnOVNI_COL_6.interactable = true;
        }
        else
        {
            btnOVNI_COL_6.interactable = false;
        }
        //HELADERO
        if (PlayerPrefs.GetInt("ppAutoHelCol2") != 1)
        {
            // Heladero colours follow the same flag test.
            btnHEL_COL_2.interactable = true;
        }
        else
        {
            btnHEL_COL_2.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoHelCol3") != 1)
        {
            btnHEL_COL_3.interactable = true;
        }
        else
        {
            btnHEL_COL_3.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoHelCol4") != 1)
        {
            btnHEL_COL_4.interactable = true;
        }
        else
        {
            btnHEL_COL_4.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoHelCol5") != 1)
        {
            btnHEL_COL_5.interactable = true;
        }
        else
        {
            btnHEL_COL_5.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoHelCol6") != 1)
        {
            btnHEL_COL_6.interactable = true;
        }
        else
        {
            btnHEL_COL_6.interactable = false;
        }
        //FSX
        if (PlayerPrefs.GetInt("ppAutoFsxCol2") != 1)
        {
            // FSX colours follow the same flag test.
            btnFSX_COL_2.interactable = true;
        }
        else
        {
            btnFSX_COL_2.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoFsxCol3") != 1)
        {
            btnFSX_COL_3.interactable = true;
        }
        else
        {
            btnFSX_COL_3.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoFsxCol4") != 1)
        {
            btnFSX_COL_4.interactable = true;
        }
        else
        {
            btnFSX_COL_4.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoFsxCol5") != 1)
        {
            btnFSX_COL_5.interactable = true;
        }
        else
        {
            btnFSX_COL_5.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoFsxCol6") != 1)
        {
            btnFSX_COL_6.interactable = true;
        }
        else
        {
            btnFSX_COL_6.interactable = false;
        }
        //LAD
        if (PlayerPrefs.GetInt("ppAutoLadaCol2") != 1)
        {
            // Lada colours follow the same flag test, even though Lada has no btnMej button.
            btnLAD_COL_2.interactable = true;
        }
        else
        {
            btnLAD_COL_2.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoLadaCol3") != 1)
        {
            btnLAD_COL_3.interactable = true;
        }
        else
        {
            btnLAD_COL_3.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoLadaCol4") != 1)
        {
            btnLAD_COL_4.interactable = true;
        }
        else
        {
            btnLAD_COL_4.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoLadaCol5") != 1)
        {
            btnLAD_COL_5.interactable = true;
        }
        else
        {
            btnLAD_COL_5.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoLadaCol6") != 1)
        {
            btnLAD_COL_6.interactable = true;
        }
        else
        {
            btnLAD_COL_6.interactable = false;
        }
        //FGT
        if (PlayerPrefs.GetInt("ppAutoFgtCol2") != 1)
        {
            // FGT colours follow the same flag test.
            btnFGT_COL_2.interactable = true;
        }
        else
        {
            btnFGT_COL_2.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoFgtCol3") != 1)
        {
            btnFGT_COL_3.interactable = true;
        }
        else
        {
            btnFGT_COL_3.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoFgtCol4") != 1)
        {
            btnFGT_COL_4.interactable = true;
        }
        else
        {
            btnFGT_COL_4.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoFgtCol5") != 1)
        {
            btnFGT_COL_5.interactable = true;
        }
        else
        {
            btnFGT_COL_5.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoFgtCol6") != 1)
        {
            btnFGT_COL_6.interactable = true;
        }
        else
        {
            btnFGT_COL_6.interactable = false;
        }
        //CHA
        if (PlayerPrefs.GetInt("ppAutoChaCol2") != 1)
        {
            // Challenger colours follow the same flag test.
            btnCHA_COL_2.interactable = true;
        }
        else
        {
            btnCHA_COL_2.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoChaCol3") != 1)
        {
            btnCHA_COL_3.interactable = true;
        }
        else
        {
            btnCHA_COL_3.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoChaCol4") != 1)
        {
            btnCHA_COL_4.interactable = true;
        }
        else
        {
            btnCHA_COL_4.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoChaCol5") != 1)
        {
            btnCHA_COL_5.interactable = true;
        }
        else
        {
            btnCHA_COL_5.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoChaCol6") != 1)
        {
            btnCHA_COL_6.interactable = true;
        }
        else
        {
            btnCHA_COL_6.interactable = false;
        }
        //MUR
        if (PlayerPrefs.GetInt("ppAutoMurCol2") != 1)
        {
            // Murcielago colours follow the same flag test.
            btnMUR_COL_2.interactable = true;
        }
        else
        {
            btnMUR_COL_2.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoMurCol3") != 1)
        {
            btnMUR_COL_3.interactable = true;
        }
        else
        {
            btnMUR_COL_3.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoMurCol4") != 1)
        {
            btnMUR_COL_4.interactable = true;
        }
        else
        {
            btnMUR_COL_4.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoMurCol5") != 1)
        {
            btnMUR_COL_5.interactable = true;
        }
        else
        {
            btnMUR_COL_5.interactable = false;
        }
        if (PlayerPrefs.GetInt("ppAutoMurCol6") != 1)
        {
            btnMUR_COL_6.interactable = true;
        }
        else
        {
            btnMUR_COL_6.interactable = false;
        }

        // The btnMej buttons follow car ownership in both directions, so an unowned car's upgrade
        // button stays disabled.
        if (ObscuredPrefs.GetInt("ppxs_car_blocks") == 1)
        {
            btnMejBlo.interactable = true;
        }
        else
        {
            btnMejBlo.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppxs_car_icecream") == 1)
        {
            btnMejIce.interactable = true;
        }
        else
        {
            btnMejIce.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppxs_car_fxs") == 1)
        {
            btnMejFxs.interactable = true;
        }
        else
        {
            btnMejFxs.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppxs_car_ufo") == 1)
        {
            btnMejOvni.interactable = true;
        }
        else
        {
            btnMejOvni.interactable = false;
        }
        // For the three cars sold in this class, the ownership flag that disables the purchase
        // button also enables the upgrade button.
        if (ObscuredPrefs.GetInt("ppAutoFordGT") == 1)
        {
            btnMejZGT.interactable = true;
        }
        else
        {
            btnMejZGT.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppAutoChallenger") == 1)
        {
            btnMejCha.interactable = true;
        }
        else
        {
            btnMejCha.interactable = false;
        }
        if (ObscuredPrefs.GetInt("ppAutoMurcielago") == 1)
        {
            btnMejMur.interactable = true;
        }
        else
        {
            btnMejMur.interactable = false;
        }

    }

	/// <summary>
	/// Goes back one level using the stored ppubicacionStore value. The checks run in sequence and
	/// each reads storage again. Because the MENU_PRINCIPAL check comes before MENU_AUTOS, and
	/// inicializaAutos then stores MENU_PRINCIPAL, one press moves only one level. If the
	/// MENU_PRINCIPAL check came after MENU_AUTOS, a single press from a car panel would fall
	/// through to the root.
	/// </summary>
	public void manejoBotonAtras(){
		
        if (ObscuredPrefs.GetString ("ppubicacionStore") == "MENU_PRINCIPAL") {
			// inicializaMenuPrincipal leaves the stored value unchanged, so the later checks still
			// compare against MENU_PRINCIPAL and none of them match.
			inicializaMenuPrincipal ();
		}
        if (ObscuredPrefs.GetString ("ppubicacionStore") == "MENU_PISTA") {
			inicializaPistas ();
		}
        if (ObscuredPrefs.GetString ("ppubicacionStore") == "MENU_AUTOS") {
			// This call stores MENU_PRINCIPAL, which the remaining check for MENU_POWER_UPS does
			// not match.
			inicializaAutos ();
		}
        if (ObscuredPrefs.GetString ("ppubicacionStore") == "MENU_POWER_UPS") {
			inicializaPowerUps ();
		}
	}

	/// <summary>
	/// Leaves the store by loading the scene named menu_principal. Each purchase was already
	/// written when it happened.
	/// </summary>
	public void manejoBotonSalir(){
		Application.LoadLevel ("menu_principal");
	}

	//ocultar Paneles
	void ocultaPaneles(){
		// Deactivates all thirteen panels, the message popup included, so each caller can then
		// activate just one.
		pnlMenuPrincipal.SetActive (false);
		pnlPistas.SetActive (false);
		pnlPowerUps.SetActive (false);
		pnlAutos.SetActive (false);
		pnlAutoBloques.SetActive (false);
		pnlAutoOvni.SetActive (false);
		pnlAutoHeladero.SetActive (false);
		pnlAutoFSX.SetActive (false);
		pnlAutoLada.SetActive (false);
		pnlAutoFordGT.SetActive (false);
		pnlAutoChallenger.SetActive (false);
		pnlAutoMurcielago.SetActive (false);
		pnlMensaje.SetActive (false);
	}

	/// <summary>
	/// Close hook for the message popup. It only hides the message and leaves the current panel as
	/// it is.
	/// </summary>
	public void cierraMensajeTienda(){
		pnlMensaje.SetActive (false);
	}

}
