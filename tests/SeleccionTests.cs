/*
 * Opens the car selection scene after the intro and checks which car, colour and track buttons are
 * enabled from saved unlock flags. It also checks what each choice writes to PlayerPrefs and where
 * the camera tour goes. Car and track unlocks are read from ObscuredPrefs, while bought colours
 * and current choices live in plain PlayerPrefs. Several tests reload the scene after setting
 * preferences so that the buttons reflect them.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Juego;

public class SeleccionTests
{
	/// <summary>
	/// The 110 frames run out the intro before the selection scene is loaded.
	/// </summary>
	static Juego Seleccion()
	{
		return new Juego().Run("frames 110", "load seleccion_coches", "frames 1");
	}

	[Fact]
	public void ChosenCarCopiesItsColourHandlingAndLives()
	{
		var j = Seleccion();
		Assert.True(C<Button>("btnAutoOKLada").interactable);
		Assert.False(C<Button>("btnAutoOKFordGT").interactable);
		Assert.True(C<Image>("imgAutoFordGT").enabled);
		Assert.True(C<Button>("btnAutoLadCol1").interactable);
		Assert.False(C<Button>("btnAutoLadCol3").interactable);
		PlayerPrefs.SetInt("ppAutoLadaMan", 4);
		// The locked colour 3 and the locked FordGT are refused: each click is logged as an off
		// button and nothing is saved.
		j.Run("click seleccion seleccionAutoColor AUTO_LAD_COL_3", "click seleccion continuaSeleccionAuto AUTO_FORDGT");
		Assert.True(j.Dijo("button btnAutoLadCol3 is off") && j.Dijo("button btnAutoOKFordGT is off"));
		Assert.DoesNotContain("ppAutoSel", j.Host.Prefs());
		Assert.DoesNotContain("ppAutoLadaColSel", j.Host.Prefs());
		j.Run("click seleccion continuaSeleccionAuto AUTO_LADA");
		// Choosing the Lada stores car 0 and colour 0, and copies its handling value of 4 into
		// ppAutoSelMan.
		Assert.Equal(0, PlayerPrefs.GetInt("ppAutoSel"));
		Assert.Equal(0, PlayerPrefs.GetInt("ppColorSel"));
		Assert.Equal(4, PlayerPrefs.GetInt("ppAutoSelMan"));
		Assert.Equal(1, PlayerPrefs.GetInt("ppAutoSelVid"));
	}

	[Fact]
	public void UnlockedCarsAndBoughtColoursTurnTheirButtonsOn()
	{
		var j = Seleccion();
		ObscuredPrefs.SetInt("ppAutoFordGT", 1);
		ObscuredPrefs.SetInt("ppxs_car_ufo", 1);
		PlayerPrefs.SetInt("ppAutoLadaCol3", 1);
		// Reloading makes the scene read the new unlock flags.
		j.Run("load seleccion_coches", "frames 1");
		Assert.True(C<Button>("btnAutoOKFordGT").interactable);
		Assert.False(C<Image>("imgAutoFordGT").enabled);
		Assert.True(C<Button>("btnAutoOKOvni").interactable);
		Assert.False(C<Button>("btnAutoOKChallenger").interactable);
		Assert.True(C<Button>("btnAutoLadCol3").interactable);
		Assert.False(C<Button>("btnAutoLadCol4").interactable);
		j.Run("click seleccion seleccionAutoColor AUTO_LAD_COL_3", "click seleccion continuaSeleccionAuto AUTO_LADA");
		// Colour button 3 is stored as ppColorSel 2, a zero-based index.
		Assert.Equal(2, PlayerPrefs.GetInt("ppColorSel"));
		j.Run("click seleccion continuaSeleccionAuto AUTO_FORDGT");
		Assert.Equal(1, PlayerPrefs.GetInt("ppAutoSel"));
	}

	[Fact]
	public void PlainPrefsUnlockFlagsUnlockNothing()
	{
		var j = Seleccion();
		// The same unlock keys set through plain PlayerPrefs must leave every car and track tested
		// here locked.
		foreach (var k in new[] { "ppAutoFordGT", "ppAutoChallenger", "ppAutoMurcielago", "ppxs_car_blocks", "ppxs_car_ufo", "ppPistaNevada" })
			PlayerPrefs.SetInt(k, 1);
		j.Run("load seleccion_coches", "frames 1", "click seleccion seleccionPista PISTA_NEVADA");
		Assert.False(C<Button>("btnAutoOKFordGT").interactable);
		Assert.False(C<Button>("btnAutoOKBloques").interactable);
		Assert.False(C<Button>("btnContinuarPistas").interactable);
	}

	[Fact]
	public void TrackLockDecidesTheContinueButton()
	{
		// Nevada is track 1, the desert is 0 and pixel is 6. A locked track keeps its lock image
		// and turns off the Continue button.
		var j = Seleccion().Run("click seleccion seleccionPista PISTA_NEVADA");
		Assert.Equal(1, PlayerPrefs.GetInt("ppPistaSel"));
		Assert.False(C<Button>("btnContinuarPistas").interactable);
		Assert.True(C<Image>("imgPista").enabled);
		j.Run("click seleccion seleccionPista PISTA_DESIERTO");
		Assert.Equal(0, PlayerPrefs.GetInt("ppPistaSel"));
		Assert.True(C<Button>("btnContinuarPistas").interactable);
		Assert.False(C<Image>("imgPista").enabled);
		// The pixel track unlocks from ppxs_track_pixel in ObscuredPrefs without a reload.
		ObscuredPrefs.SetInt("ppxs_track_pixel", 1);
		j.Run("click seleccion seleccionPista PISTA_PIXEL");
		Assert.Equal(6, PlayerPrefs.GetInt("ppPistaSel"));
		Assert.True(C<Button>("btnContinuarPistas").interactable);
		Assert.False(C<Image>("imgPista").enabled);
	}

	[Fact]
	public void TrackButtonsSetCaptionColourAndPreviewAndTheLevelLoads()
	{
		var j = Seleccion();
		var nav = C<gui_nav_pistas>("seleccion");
		Assert.Equal("SELECT LOCATION", C<Text>("texto_pista").text);
		j.Run("click seleccion btn_nie");
		Assert.Equal("SNOW", C<Text>("texto_pista").text);
		Assert.Same(nav.img_nie, nav.pant_base.GetTexture("_MainTexture"));
		PlayerPrefs.SetInt("ppidioma", 1);
		j.Run("load seleccion_coches", "frames 1", "click seleccion btn_pla");
		Assert.Equal("PLAYA", C<Text>("texto_pista").text);
		j.Run("click seleccion seleccionPista PISTA_CIUDAD", "click seleccion cargar_pista", "frames 1");
		// Loading the locked city level directly is logged, and the game ends up back in
		// seleccion_coches.
		j.Run("load nivel_4_ciudad");
		Assert.True(j.Dijo("button btnContinuarPistas is off") && j.Dijo("nivel_4_ciudad is played from the track choice"));
		Assert.Equal("seleccion_coches", Application.loadedLevelName);
		// Once the city flag is set in ObscuredPrefs, the same two clicks load the level.
		ObscuredPrefs.SetInt("ppPistaCiudad", 1);
		j.Run("click seleccion seleccionPista PISTA_CIUDAD", "click seleccion cargar_pista", "frames 1");
		Assert.Equal("nivel_4_ciudad", Application.loadedLevelName);
	}

	[Fact]
	public void LevelIndexOutsideTheTracksLoadsNothing()
	{
		var j = Seleccion().Run("click seleccion seleccionPista PISTA_DESIERTO");
		// Index 7 is past 6, the highest track index used here, so cargar_pista loads nothing.
		PlayerPrefs.SetInt("ppPistaSel", 7);
		j.Run("click seleccion cargar_pista", "frames 1");
		Assert.Equal("seleccion_coches", Application.loadedLevelName);
	}

	[Fact]
	public void CarTourStepsWrapsAndShowsOnlyThatCarsCanvas()
	{
		var j = Seleccion();
		var cam = O("camara_principal").transform;
		j.Run("click seleccion next_pos", "frames 20");
		Assert.Equal(new Vector3(111, 26, 186), cam.position);
		Assert.NotNull(O("can_ford"));
		Assert.Null(O("can_lada"));
		// Two steps back from the Ford pass the start and wrap round to the car that has can_funo.
		j.Run("click seleccion pre_pos", "frames 20", "click seleccion pre_pos", "frames 20");
		Assert.Equal(new Vector3(272, 20, 14), cam.position);
		Assert.NotNull(O("can_funo"));
		j.Run("click seleccion next_pos", "frames 20");
		Assert.Equal(new Vector3(197, 39, 188), cam.position);
		// The track view hides the car arrows and shows the run button, and back_select returns to
		// the car shown last.
		j.Run("click seleccion psta_pos", "frames 20");
		Assert.Equal(new Vector3(-138, 50, 94), cam.position);
		Assert.Null(O("btn_izq"));
		Assert.NotNull(O("btn_run"));
		j.Run("click seleccion back_select", "frames 20");
		Assert.Equal(new Vector3(197, 39, 188), cam.position);
		Assert.NotNull(O("btn_izq"));
		j.Run("click seleccion back_ini", "frames 1");
		Assert.Equal("menu_principal", Application.loadedLevelName);
	}

	[Fact]
	public void CarPreviewsFollowColoursBarsLabelsAndSavedCar()
	{
		// Button color_4 stores colour 3 and picks tex_car_3, one lower than the button number.
		var j = Seleccion().Run("click coche_2 color_4", "frames 1");
		Assert.Equal(3, PlayerPrefs.GetInt("col_car2"));
		Assert.Equal("tex_car_3", C<gui_coches>("coche_2").mat_car.GetTexture("_MainTex").name);
		j.Run("click coche_6 color_2", "frames 1");
		Assert.Equal(Color.yellow, C<gui_coches>("coche_6").mat_car2.GetColor("_Color"));
		PlayerPrefs.SetInt("ppAutoFgtVid", 3);
		j.Run("frames 1");
		// A ppAutoFgtVid of 3 fills the bar to 0.5, that is 3 of 6.
		Assert.Equal(0.5f, O("coche_2").transform.Find("vid_1").GetComponent<Image>().fillAmount);
		Assert.Equal(0.16f, O("coche_2").transform.Find("man_1").GetComponent<Image>().fillAmount);
		Assert.Equal(0.5f, C<Image>("llenar").fillAmount);
		PlayerPrefs.SetInt("ppidioma", 1);
		j.Run("frames 1");
		Assert.Equal("TRANSFORMACION", C<Text>("t_tran_5").text);
		j.Run("click coche_5 salvar");
		Assert.Equal(5, PlayerPrefs.GetInt("car_actual"));
		// A car number of 9 is ignored, and car_actual keeps 5.
		C<gui_sv_car>("coche_5").coche = 9;
		j.Run("click coche_5 salvar");
		Assert.Equal(5, PlayerPrefs.GetInt("car_actual"));
	}

	[Fact]
	public void ArrowDragPansTheOverviewCameraInsideItsBox()
	{
		var j = Seleccion();
		var pan = O("camara_pan").transform;
		Assert.Equal(new Vector3(-21, 5, 40), pan.position);
		j.Host.Drag("flecha_der");
		// Two engine steps without a command move the view 1 unit, from -21 to -20, while the
		// arrow changes colour.
		Engine.Cuadro();
		Engine.Cuadro();
		Assert.Equal(new Color(0, 0.8f, 1, 1), O("flecha_der").GetComponent<Renderer>().material.color);
		Assert.Equal(-20f, pan.position.x, 3);
		j.Run("frames 1");
		// One more frame moves the view 0.5 and the arrow colour changes again. Dragging left for
		// two frames moves it back 1, to -20.5.
		Assert.Equal(-19.5f, pan.position.x, 3);
		Assert.Equal(new Color(1, 0.5f, 0, 0.9f), O("flecha_der").GetComponent<Renderer>().material.color);
		j.Run("drag flecha_izq", "frames 2");
		Assert.Equal(-20.5f, pan.position.x, 3);
	}
}
