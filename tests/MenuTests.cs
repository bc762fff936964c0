/*
 * Starts games at the intro or the main menu and steps them with Juego commands. It then checks
 * loaded level names, canvases, button states, texts, saved preferences and lines written to the
 * output. PlayerPrefs and ObscuredPrefs are read through their static APIs, backed by the prefs
 * file that each Juego creates fresh unless one is passed in. Tests therefore start from first-run
 * defaults unless they share a file. Static state such as the banner table outlives a single test.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Juego;

public class MenuTests
{
	[Fact]
	public void IntroGlidesTheLetterAndCameraThenLoadsTheMenu()
	{
		var j = new Juego();
		// At 60 frames the intro is still running, with the letter and camera at fixed end points.
		// By 105 frames the menu has loaded.
		j.Run("frames 60");
		Assert.Equal("intro", Application.loadedLevelName);
		Assert.Equal(new Vector3(-2.41f, -0.58f, 0.13f), O("cnt_letra").transform.position);
		Assert.Equal(new Vector3(-0.87f, 3.09f, -3.04f), O("camara_principal").transform.position);
		j.Run("frames 45");
		Assert.Equal("menu_principal", Application.loadedLevelName);
	}

	[Fact]
	public void FirstRunDefaultsAreWrittenOnceOnly()
	{
		var j = new Juego();
		j.Run("frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("ini"));
		Assert.Equal(1, PlayerPrefs.GetInt("ppsonido"));
		Assert.Equal(1, PlayerPrefs.GetInt("ppAutoFsxMan"));
		Assert.Equal(3, PlayerPrefs.GetInt("car_t8"));
		PlayerPrefs.SetInt("ppsonido", 0);
		PlayerPrefs.SetInt("ppPowerDedos", 0);
		j.Run("frames 1");

		// The second game reopens the same prefs file and the values changed above survive, so the
		// first-run defaults are not written over them again.
		new Juego("intro", j.Prefs).Run("frames 1");
		Assert.Equal(0, PlayerPrefs.GetInt("ppsonido"));
		Assert.Equal(0, PlayerPrefs.GetInt("ppPowerDedos"));
	}

	[Fact]
	public void MainMenuButtonsOpenOptionsStoreAndCarChoice()
	{
		var j = new Juego("menu_principal").Run("frames 1", "click menu btn_opciones");
		// GameObject.Find skips inactive objects, so a null logo means the logo is hidden.
		Assert.False(O("logo") != null);
		Assert.True(C<Canvas>("menu_optn").enabled);
		Assert.False(C<Canvas>("menu_gral").enabled);
		j.Run("click menu btn_to_main");
		Assert.True(O("logo") != null);
		Assert.False(C<Canvas>("menu_optn").enabled);
		j.Run("click menu btn_tienda", "frames 1");
		Assert.Equal("store", Application.loadedLevelName);
		j.Run("load menu_principal", "click menu btn_start", "frames 1");
		Assert.Equal("seleccion_coches", Application.loadedLevelName);
	}

	[Fact]
	public void TouchToStartBlinksInTheChosenLanguage()
	{
		var j = new Juego("menu_principal");
		// Eighty one-frame samples catch both halves of the blink: the text and the empty string.
		var vistos = Enumerable.Range(0, 80).Select(_ => { j.Run("frames 1"); return C<Text>("touch_to_start").text; }).ToList();
		Assert.Contains("TOUCH TO START", vistos);
		Assert.Contains("", vistos);
		// Sampling starts 80 frames after the switch, and no sample may show the English text.
		j.Run("click menu cambiaOpciones IDIOMA_ESP", "frames 80");
		vistos = Enumerable.Range(0, 80).Select(_ => { j.Run("frames 1"); return C<Text>("touch_to_start").text; }).ToList();
		Assert.Contains("TOCA PARA INICIAR", vistos);
		Assert.DoesNotContain("TOUCH TO START", vistos);
	}

	[Fact]
	public void DemoButtonsDrawAndJugarLoadsTheFirstLevel()
	{
		var j = new Juego("menu_principal").Run("frames 1");
		Assert.Contains(GUI.Llamadas, l => l.Contains(".j.j.j"));
		j.Run("gui JUGAR", "frames 1");
		Assert.Equal("nivel_1_desierto", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsSwitchSoundLanguageAndCredits()
	{
		var j = new Juego("menu_principal").Run("frames 1", "click menu cambiaOpciones SONIDO_OFF");
		Assert.Equal(0, PlayerPrefs.GetInt("ppsonido"));
		Assert.True(C<Button>("btnSonidoOn").interactable);
		Assert.False(C<Button>("btnSonidoOff").interactable);
		j.Run("click menu cambiaOpciones SONIDO_ON");
		Assert.Equal(1, PlayerPrefs.GetInt("ppsonido"));
		Assert.False(C<Button>("btnSonidoOn").interactable);

		j.Run("click menu cambiaOpciones IDIOMA_ESP");
		Assert.Equal("OPCIONES", C<Text>("txtTitulo").text);
		Assert.Equal("CARGAR DATOS", C<Text>("txtCargar").text);
		Assert.False(C<Button>("btnIdiomaEsp").interactable);
		Assert.True(C<Button>("btnIdiomaEng").interactable);
		j.Run("click menu cambiaOpciones IDIOMA_ENG");
		Assert.Equal("OPTIONS", C<Text>("txtTitulo").text);
		Assert.True(C<Button>("btnIdiomaEsp").interactable);

		j.Run("click menu cambiaOpciones CREDITOS");
		Assert.Null(O("pnlOpciones"));
		Assert.NotNull(O("pnlCreditos"));
		j.Run("click menu cambiaOpciones VUELVE_OPCIONES");
		Assert.NotNull(O("pnlOpciones"));
		Assert.Null(O("pnlCreditos"));

		// An unknown option changes nothing. The language stays at 0 from the last IDIOMA_ENG, and
		// the options panel stays up.
		j.Run("click menu cambiaOpciones BOGUS");
		Assert.Equal(0, PlayerPrefs.GetInt("ppidioma"));
		Assert.NotNull(O("pnlOpciones"));
	}

	[Fact]
	public void SavedDataStringsGoBackAndForth()
	{
		var j = new Juego("menu_principal").Run("frames 1", "click menu cargaDatosGuardados");
		Assert.Equal(3000, ObscuredPrefs.GetInt("ppScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("ppAutoFordGT"));
		// The string reports ppAutoFordGT:1 while the plain pref holds 0, so its values come from
		// a store other than PlayerPrefs.
		Assert.Equal("ppPistaNevada:1,ppPistaPlayera:0,ppPistaCiudad:0,ppAutoFordGT:1,ppAutoChallenger:0,ppAutoMurcielago:0,ppPowerDedos:0,ppPowerTrans:0,",
			C<opcionesAdministrador>("menu").preparaDatosGuardados());
	}

	[Fact]
	public void MenuMusicIsOneSourceMutedBySoundOptionAndOutsideMenus()
	{
		var j = new Juego().Run("frames 110");
		var musica = C<AudioSource>("musica");
		Assert.False(musica.mute);
		j.Run("click menu cambiaOpciones SONIDO_OFF", "frames 1");
		Assert.True(musica.mute);
		Assert.True(C<AudioSource>("Snd_Click").mute);
		j.Run("click menu cambiaOpciones SONIDO_ON", "load store", "frames 1", "load menu_principal", "frames 1");
		// After a round trip through other scenes, only one musica object exists and it is the
		// same source, so the music survives scene loads.
		Assert.Single(Engine.Objetos, g => g.name == "musica");
		Assert.Same(musica, C<AudioSource>("musica"));
		Assert.False(musica.mute);
		j.Run("load nivel_1_desierto", "frames 1");
		// In a race level the music is muted even with sound on.
		Assert.True(musica.mute);
		j.Run("load menu_principal", "frames 1", "click menu Click_Audio");
		Assert.True(C<AudioSource>("Snd_Click").isPlaying);
	}

	[Fact]
	public void TutorialsOpenThePlaylist()
	{
		var j = new Juego("menu_principal").Run("frames 1", "click menu abreListaTutorialesYT");
		// Opening a link shows up only as an OpenURL line in the output.
		Assert.True(j.Dijo("OpenURL: https://www.youtube.com/watch?v=O6j6qAvhFgs&list="));
	}

	[Fact]
	public void ConnectSignsInAndAnswersConnected()
	{
		var j = new Juego("menu_principal").Run("frames 1", "gui Connect", "frames 1");
		Assert.True(j.Dijo("Player Connected Event received"));
	}

	[Fact]
	public void BannerShowsUnlessAdsWereRemoved()
	{
		// The banner table is static and keeps entries from earlier tests, so counts are taken
		// relative to the start of this test.
		int antes = AndroidAdMobController.banners.Count;
		var j = new Juego().Run("frames 1");
		Assert.Equal(antes + 1, AndroidAdMobController.banners.Count);
		var banner = AndroidAdMobController.banners.Values.Last();
		Assert.True(banner.IsOnScreen);
		// The init line's index must lie between 0 and one before the banner-created line, so
		// initialisation is logged first.
		Assert.InRange(j.Salida.FindIndex(l => l.StartsWith("AdMob init")), 0, j.Salida.FindIndex(l => l.StartsWith("Banner " + banner.id + " created")) - 1);
		j.Run("frames 110");
		Assert.Equal("menu_principal", Application.loadedLevelName);
		Assert.Equal(1, ObscuredPrefs.GetInt("ppBanner"));
		// Setting the no-ads flag and reloading the menu hides the banner already shown and clears
		// ppBanner.
		ObscuredPrefs.SetInt("ppxs_no_ads", 1);
		j.Run("load menu_principal", "frames 1");
		Assert.Equal(0, ObscuredPrefs.GetInt("ppBanner"));
		Assert.False(banner.IsOnScreen);
	}

	[Fact]
	public void RemovedAdsCreateNoBanner()
	{
		var j = new Juego("menu_principal");
		ObscuredPrefs.SetInt("ppxs_no_ads", 1);
		// With the flag set before the intro runs, no ad object is created at all.
		j.Run("load intro", "frames 1", "load menu_principal");
		Assert.Equal(0, ObscuredPrefs.GetInt("ppBanner"));
		Assert.Null(O("admob"));
	}

	[Fact]
	public void ShowcaseMovesTheCameraBetweenCarsAndSetsColoursAndTrack()
	{
		// Each camera move needs 21 frames to reach its end point.
		var j = new Juego("menu_principal").Run("frames 1", "click showcase mover_sel_coche", "frames 21");
		var cam = O("camara_j").transform;
		Assert.Equal(new Vector3(196, 36, 188), cam.position);
		Assert.True(C<Canvas>("menu_sel_coche").enabled);
		j.Run("click showcase next_car", "frames 21");
		Assert.Equal(new Vector3(112, 4, 200), cam.position);
		// Colour button 3 gives texture tx_fo_2, one lower than the button number.
		j.Run("click showcase B_Color_3", "frames 1");
		var mat = C<menu_mov_cam>("showcase").mat_coche[1];
		Assert.Equal("tx_fo_2", mat.GetTexture("_MainTex").name);
		j.Run("click showcase Sel_Coche", "frames 21");
		Assert.Equal(new Vector3(-132, 51, 128), cam.position);
		// Choosing the car swaps the shown model: an_f_gt comes in and an_lada goes out.
		Assert.NotNull(O("an_f_gt"));
		Assert.Null(O("an_lada"));
		j.Run("click showcase sel_pista", "click showcase pista_n3");
		Assert.True(C<Canvas>("menu_sel_pista").enabled);
		Assert.Equal("PISTA 3 - Playa", C<Text>("texto_pista").text);
	}
}
