/*
 * Exercises the store scene end to end. Each test builds a fresh game through the Tienda helper
 * with a chosen coin balance and language. It then drives the game with scripted commands such as
 * panel clicks and purchases, and checks stored prefs, button states, captions and logged lines.
 * Coins and bought items are kept in ObscuredPrefs, while language and power-up counts are kept in
 * PlayerPrefs, so each assertion reads a key from the store it was written to. Prices follow from
 * the balance differences the tests assert.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Juego;

public class TiendaTests
{
	/// <summary>
	/// The prefs are written after the warm-up run but before the store is loaded, so the loaded
	/// store sees the given balance and language; in these tests idioma 1 gives Spanish text and 0
	/// gives English.
	/// </summary>
	static Juego Tienda(int monedas = 0, int idioma = 0)
	{
		var j = new Juego().Run("frames 110");
		ObscuredPrefs.SetInt("ppdineroVirtual", monedas);
		PlayerPrefs.SetInt("ppidioma", idioma);
		return j.Run("load store", "frames 1");
	}

	static string Mensaje() { return C<Text>("txtMensajeTienda").text; }

	[Fact]
	public void StoreOpensOnItsMainPanelAndNavigatesBackOneLevel()
	{
		// Navigation moves one level at a time: main panel, then cars, then a single car. The back
		// button returns along the same path and is hidden again on the main panel.
		var j = Tienda(1234);
		Assert.Equal("1234", C<Text>("txtCantidadMonedas").text);
		Assert.Equal("STORE", C<Text>("txtBarraPrincipal").text);
		Assert.Equal("TRACKS", C<Text>("txtSepPistas").text);
		Assert.NotNull(O("pnlMenuPrincipal"));
		Assert.Null(O("btnAtras"));
		Assert.False(C<AudioSource>("musica").mute);

		j.Run("click store inicializaAutos");
		Assert.NotNull(O("pnlAutos"));
		Assert.Null(O("pnlMenuPrincipal"));
		Assert.NotNull(O("btnAtras"));
		j.Run("click store inicializaAutoLada");
		Assert.Equal("FAMILY CAR", C<Text>("txtBarraPrincipal").text);
		Assert.Null(O("pnlAutos"));
		j.Run("click store manejoBotonAtras");
		Assert.NotNull(O("pnlAutos"));
		Assert.Null(O("pnlAutoLada"));
		j.Run("click store manejoBotonAtras");
		Assert.NotNull(O("pnlMenuPrincipal"));
		Assert.Null(O("btnAtras"));
		j.Run("click store inicializaPowerUps", "click store manejoBotonAtras");
		Assert.NotNull(O("pnlMenuPrincipal"));
		// The extra frame lets the scene switch take effect before the level name is read.
		j.Run("click store manejoBotonSalir", "frames 1");
		Assert.Equal("menu_principal", Application.loadedLevelName);
	}

	[Fact]
	public void SpanishStoreCaptions()
	{
		Tienda(0, 1).Run("click store inicializaPistas");
		Assert.Equal("PISTAS", C<Text>("txtBarraPrincipal").text);
		Assert.Equal("MANEJO X 2", C<Text>("txtLAD_MAN_X2").text);
	}

	[Fact]
	public void ExactPriceBuysTheTrackAndItUnlocksInTheCarChoice()
	{
		// 30000 is exactly the track price, so the balance drops to zero and the track's button is
		// disabled once the track is owned.
		var j = Tienda(30000).Run("click store inicializaPistas", "click store compraConMonedaJuego PISTA_NEVADA");
		Assert.Equal(0, ObscuredPrefs.GetInt("ppdineroVirtual"));
		Assert.Equal("0", C<Text>("txtCantidadMonedas").text);
		Assert.Equal(1, ObscuredPrefs.GetInt("ppPistaNevada"));
		Assert.False(C<Button>("btnPistaNieve").interactable);
		Assert.Equal("SUCCESSFUL PURCHASE.", Mensaje());
		Assert.NotNull(O("pnlMensaje"));
		j.Run("click store cierraMensajeTienda");
		Assert.Null(O("pnlMensaje"));
		// The unlock carries over to the car-selection scene, where selecting the same track
		// enables the continue button.
		j.Run("load seleccion_coches", "frames 1", "click seleccion seleccionPista PISTA_NEVADA");
		Assert.True(C<Button>("btnContinuarPistas").interactable);
	}

	[Fact]
	public void OneCoinShortOrAnUnknownCodeChangesNothing()
	{
		// One coin under the 30000 price leaves both the balance and ownership untouched and shows
		// the failure text.
		var j = Tienda(29999).Run("click store inicializaPistas", "click store compraConMonedaJuego PISTA_NEVADA");
		Assert.Equal(29999, ObscuredPrefs.GetInt("ppdineroVirtual"));
		Assert.Equal(0, ObscuredPrefs.GetInt("ppPistaNevada"));
		Assert.Equal("TRY IT AGAIN.", Mensaje());
		// An unrecognised product code fails the same way and does not touch the coins.
		j.Run("click store compraConMonedaJuego PISTA_LUNA");
		Assert.Equal(29999, ObscuredPrefs.GetInt("ppdineroVirtual"));
		Assert.Equal("TRY IT AGAIN.", Mensaje());
		// The language is read again at purchase time, so switching it mid-scene turns the next
		// message Spanish.
		PlayerPrefs.SetInt("ppidioma", 1);
		j.Run("click store compraConMonedaJuego PISTA_LUNA");
		Assert.Equal("NO SE PUDO COMPRAR EL ITEM. INTENTELO NUEVAMENTE", Mensaje());
		// A power-up bought while its panel is closed is refused and its button is reported off;
		// after the power-ups panel is opened, the same purchase succeeds.
		j.Run("click store compraConMonedaJuego DEDOS_X1");
		Assert.True(j.Dijo("button btnDedosX1 is off"));
		j.Run("click store inicializaPowerUps", "click store compraConMonedaJuego DEDOS_X1");
		Assert.Equal("ITEM COMPRADO SATISFACTORIAMENTE.", Mensaje());
	}

	[Fact]
	public void PowerUpsStackToTheCapAndTheirButtonsFollow()
	{
		var j = Tienda(5000).Run("click store inicializaPowerUps");
		Assert.False(C<Button>("btnDedosX3").interactable);
		// The X2 pack costs 800 (5000 down to 4200) and brings the count to 3, after which the
		// smaller packs' buttons turn off.
		j.Run("click store compraConMonedaJuego DEDOS_X2");
		Assert.Equal(3, PlayerPrefs.GetInt("ppPowerDedos"));
		Assert.Equal(4200, ObscuredPrefs.GetInt("ppdineroVirtual"));
		Assert.False(C<Button>("btnDedosX1").interactable);
		Assert.False(C<Button>("btnDedosX2").interactable);
		// At that count a further X1 purchase is refused, and neither the count nor the coins
		// change.
		j.Run("click store compraConMonedaJuego DEDOS_X1");
		Assert.True(j.Dijo("button btnDedosX1 is off"));
		Assert.Equal(3, PlayerPrefs.GetInt("ppPowerDedos"));
		Assert.Equal(4200, ObscuredPrefs.GetInt("ppdineroVirtual"));
	}

	[Fact]
	public void UpgradeBuysTheNextLevelAndColoursCost500()
	{
		var j = Tienda(6000).Run("click store inicializaAutos", "click store inicializaAutoBloques");
		// The upgrade stays off until the car is owned; the pref is set and the store reloaded so
		// the change is picked up.
		Assert.True(j.Dijo("button btnMejBlo is off"));
		ObscuredPrefs.SetInt("ppxs_car_blocks", 1);
		j.Run("load store", "click store inicializaAutos", "click store inicializaAutoBloques");
		Assert.True(C<Button>("btnBLO_MAN_X2").interactable);
		// The X2 upgrade costs 5000 (6000 down to 1000), and afterwards only the next level, X3,
		// is offered.
		j.Run("click store compraConMonedaJuego AUTO_BLO_MAN_X2");
		Assert.Equal(2, PlayerPrefs.GetInt("ppAutoBloMan"));
		Assert.Equal(1000, ObscuredPrefs.GetInt("ppdineroVirtual"));
		Assert.False(C<Button>("btnBLO_MAN_X2").interactable);
		Assert.True(C<Button>("btnBLO_MAN_X3").interactable);
		Assert.False(C<Button>("btnBLO_MAN_X4").interactable);
		// A colour takes 500 of the remaining 1000.
		j.Run("click store inicializaAutoLada", "click store compraConMonedaJuego AUTO_LAD_COL_3");
		Assert.Equal(1, PlayerPrefs.GetInt("ppAutoLadaCol3"));
		Assert.Equal(500, ObscuredPrefs.GetInt("ppdineroVirtual"));
	}

	[Fact]
	public void InAppStoreListsProductsAndAnswersUnpaid()
	{
		var j = Tienda();
		Assert.True(j.Dijo("Loaded product: xs_car_ufo"));
		Assert.True(j.Dijo("[Status] Connection Response: 0"));
		Assert.Contains("Valor CarUFO: 0", C<Text>("mensaje").text);
		// Without a real payment, the purchase is reported as failed and no ownership pref is
		// written.
		j.Run("click store inicializaAutos", "click store compraProducto xs_car_ufo", "frames 1");
		Assert.True(j.Dijo("[Popup] Product Purchase Failed"));
		Assert.Equal(0, ObscuredPrefs.GetInt("ppxs_car_ufo"));
		j.Run("click store consumirProducto xs_car_ufo");
		Assert.True(j.Dijo("Consume xs_car_ufo"));
	}

	[Fact]
	public void RestoreWritesWhatWasBoughtAndBlocksASecondPurchase()
	{
		var j = Tienda();
		// This is marked owned beforehand, so the check below shows that restore writes 0 over it
		// rather than leaving it in place.
		ObscuredPrefs.SetInt("ppxs_track_neon", 1);
		SA_Singleton<AndroidInAppPurchaseManager>.instance.RegistrarCompra("xs_no_ads");
		j.Run("click AndroidInAppPurchaseManager RegistrarCompra xs_car_ufo", "click store reestableceCompras");
		Assert.Equal(1, ObscuredPrefs.GetInt("ppxs_no_ads"));
		Assert.Equal(0, ObscuredPrefs.GetInt("ppxs_car_ufo"));
		Assert.Equal(0, ObscuredPrefs.GetInt("ppxs_track_neon"));
		// Once a product is restored, buying it again is refused as a one-time purchase.
		j.Run("click store compraProducto xs_no_ads");
		Assert.True(j.Dijo("This product can only be purchased once."));
	}
}
