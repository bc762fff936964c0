/*
 * xUnit tests that drive the race scene frame by frame through command strings passed to Run, then
 * check scene objects, component state, Time.timeScale, PlayerPrefs and ObscuredPrefs values, and
 * the printed lines in Salida. Frame counts add up across Run calls, so every assertion is tied to
 * the total frames run since the scene started. Delante and Coche let several tests stage a
 * collision by moving a road block ahead and the car behind one of its vehicles.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Juego;

public class CarreraTests
{
	/// <summary>
	/// Evaluated on every use, so after a scene load or restart it reaches the car that exists
	/// then.
	/// </summary>
	static Transform Coche { get { return O("target").transform; } }

	/// <summary>Puts a block on the road ahead of the car and the car in line behind one of its cars.</summary>
	static GameObject Delante(string bloque, string auto, float dz = 8)
	{
		SinGenerador();
		// The block goes to x 0, 60 units ahead of the car's current z.
		O(bloque).transform.position = new Vector3(0, 0, Coche.position.z + 60);
		var a = O(auto);
		// Read after the block has moved, so the car lands dz units (8 by default) behind the
		// vehicle's new place, at its x and at the 0.05 height the driving test checks.
		Coche.position = new Vector3(a.transform.position.x, 0.05f, a.transform.position.z - dz);
		return a;
	}

	[Fact]
	public void CountdownThenPlayPauseContinueRestartAndExit()
	{
		// Frames add up: the 3 shows at frame 10 with timeScale 0, the 2 at 23, the 0 at 48, and
		// play runs at 1.4 by 68.
		var j = Carrera(false).Run("frames 10");
		Assert.Equal(0, ObscuredPrefs.GetInt("ppBanner"));
		Assert.False(AndroidAdMobController.banners.Values.Last().IsOnScreen);
		Assert.True(C<Text>("texto_mensaje_3").enabled);
		Assert.Equal(0, Time.timeScale);
		j.Run("frames 13");
		Assert.True(C<Text>("texto_mensaje_2").enabled);
		Assert.False(C<Text>("texto_mensaje_3").enabled);
		j.Run("frames 25");
		Assert.True(C<Text>("texto_mensaje_0").enabled);
		j.Run("frames 20");
		Assert.Equal(1.4f, Time.timeScale, 3);
		Assert.True(C<Canvas>("menu_principal").enabled);
		Assert.True(C<AudioSource>("bgm").isPlaying && C<AudioSource>("motor").isPlaying);
		j.Run("click hud Pausa", "frames 2");
		Assert.Equal(0, Time.timeScale);
		Assert.True(C<Canvas>("menu_pausa").enabled);
		// With timeScale 0 the car must hold its z over five paused frames; after Continuar one
		// frame is enough for it to move.
		float z = Coche.position.z;
		j.Run("frames 5");
		Assert.Equal(z, Coche.position.z);
		j.Run("click hud Continuar", "frames 1");
		Assert.Equal(1.4f, Time.timeScale, 3);
		Assert.True(Coche.position.z > z);
		j.Run("click hud Reiniciar", "frames 1");
		Assert.Equal(-751, Coche.position.z);
		Assert.True(C<Canvas>("menu_ini").enabled);
		j.Run("click hud Salir", "frames 1");
		Assert.Equal("menu_principal", Application.loadedLevelName);
	}

	[Fact]
	public void PauseDuringTheCountdownIsOverriddenWhenItEnds()
	{
		// Pausing at frame 20, inside the countdown, is undone when it ends: 70 frames later the
		// game runs at 1.4 with the pause menu hidden.
		var j = Carrera(false).Run("frames 20", "click hud Pausa", "frames 50");
		Assert.Equal(1.4f, Time.timeScale, 3);
		Assert.False(C<Canvas>("menu_pausa").enabled);
	}

	[Fact]
	public void LastLifeEndsTheRunAndPaysOnceThenSharesOnce()
	{
		var j = Carrera();
		ObscuredPrefs.SetInt("ppdineroVirtual", 1000);
		j.Run("load nivel_1_desierto", "frames 70");
		PlayerPrefs.SetInt("dinero", 2);
		PlayerPrefs.SetInt("carril", 3);
		j.Run("frames 1");
		Delante("bloc_010", "camion1");
		j.Run("frames 5");
		Assert.Equal(0, PlayerPrefs.GetInt("vidas"));
		Assert.Null(O("lada"));
		var explosion = O("explosion(Clone)");
		Assert.True(explosion.transform.position.y > 3.9f);
		Assert.True(C<Canvas>("menu_fin").enabled);
		int dist = PlayerPrefs.GetInt("max_dist");
		// Each coin pays 50 and each combo step 10 on top of the distance: with dist 120 the total
		// is 120 + 100 + 30 = 250.
		int total = dist + 2 * 50 + 3 * 10;
		Assert.Equal(dist.ToString(), C<Text>("txt_dist").text);
		Assert.Equal("3 X 10", C<Text>("txt_comb").text);
		Assert.Equal("2 X 50", C<Text>("txt_dine").text);
		Assert.Equal(total.ToString(), C<Text>("txt_tota").text);
		Assert.Equal(1000 + total, ObscuredPrefs.GetInt("ppdineroVirtual"));
		// Another 250 frames must not pay again: the balance stays at 1000 plus one total.
		j.Run("frames 250");
		Assert.Equal(1000 + total, ObscuredPrefs.GetInt("ppdineroVirtual"));
		// The single leaderboard line holds the score after ": "; it may lie between the distance
		// shown at the end and max_dist read now.
		int publicada = int.Parse(j.Salida.Single(l => l.StartsWith("Leaderboard leaderboard_distancia: ")).Split(": ")[1]);
		Assert.InRange(publicada, dist, PlayerPrefs.GetInt("max_dist"));
		Assert.True(j.Dijo("Achievement logro_barrera_5"));
		Assert.True(C<Canvas>("menu_fin2").enabled);
		Assert.Equal(0, Time.timeScale);
		// Exactly one end-of-game line shows the end sequence ran once.
		Assert.Single(j.Salida, l => l == "llama fin juego");
		Assert.False(j.Dijo("not inside drawing frame"));
		// Two share clicks give one share and an error popup.
		j.Run("click hud FacebookSharing", "frames 1", "click hud FacebookSharing", "frames 1");
		Assert.Single(j.Salida, l => l.StartsWith("[Share facebook.katana]"));
		Assert.True(j.Dijo("[Popup] Sharing Error"));
	}

	[Fact]
	public void HitWithALifeLeftBlinksTheCarAndGoesOn()
	{
		var j = Carrera();
		PlayerPrefs.SetInt("ppAutoSelVid", 2);
		PlayerPrefs.SetInt("ppsonido", 0);
		j.Run("load nivel_1_desierto", "frames 70");
		PlayerPrefs.SetInt("carril", 3);
		Delante("bloc_030", "familiar3");
		j.Run("frames 5");
		// The hit leaves 1 life and clears the lane combo; with sound off the crash still plays,
		// muted.
		Assert.Equal(1, PlayerPrefs.GetInt("vidas"));
		Assert.Equal(0, PlayerPrefs.GetInt("carril"));
		Assert.Equal(0, PlayerPrefs.GetInt("reset"));
		Assert.True(C<AudioSource>("Snd_Crash").isPlaying && C<AudioSource>("Snd_Crash").mute);
		Assert.False(C<Collider>("coll_cuerpo").enabled);
		Assert.NotNull(O("lada"));
		var cuerpo = C<Renderer>("cuerpo_co");
		// Samples the body renderer on each of 40 frames, so one hidden frame of the blink is
		// enough.
		var visto = Enumerable.Range(0, 40).Select(_ => { j.Run("frames 1"); return cuerpo.enabled; }).ToList();
		Assert.Contains(false, visto);
		j.Run("frames 60");
		Assert.True(C<Collider>("coll_cuerpo").enabled);
		Assert.True(cuerpo.enabled);
		Assert.False(C<Canvas>("menu_fin").enabled);
	}

	[Fact]
	public void MoneyCarPaysInsteadOfALife()
	{
		var j = Carrera();
		Delante("bloc_010", "minibus1");
		j.Run("frames 5");
		Assert.Equal(1, PlayerPrefs.GetInt("vidas"));
		Assert.Equal(1, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(1, PlayerPrefs.GetInt("coche_din_gral"));
		var dinero = O("dinero(Clone)").transform;
		float giro = dinero.eulerAngles.y;
		j.Run("frames 5");
		// Over five frames the coin turns 7 × 1.02 = 7.14 degrees about y, checked to two
		// decimals.
		Assert.Equal(giro + 7 * 1.02f, dinero.eulerAngles.y, 2);
	}

	[Fact]
	public void DrivingForwardTiltSwipeKeysAndLimits()
	{
		var j = Carrera();
		SinGenerador();
		float z = Coche.position.z;
		int pasos = 0;
		for (int i = 0; i < 10; i++) { j.Run("frames 1"); }
		// Ten frames move the car 28 units forward at a steady 0.05 height, and car_pos.varZ must
		// match its z.
		Assert.Equal(28, Coche.position.z - z, 3);
		Assert.Equal(0.05f, Coche.position.y, 3);
		Assert.Equal(Coche.position.z, car_pos.varZ);
		j.Run("tilt 0.05", "frames 10");
		Assert.Equal(0, Coche.position.x, 3);
		z = Coche.position.z;
		j.Run("tilt 0.6", "frames 5");
		// Counts 2-unit steps forward; x gains 0.25 per step, so 10 units gives 5 steps and x
		// 1.25, with the car yawed to 12 degrees.
		pasos = (int)System.Math.Round((Coche.position.z - z) / 2);
		Assert.Equal(0.25f * pasos, Coche.position.x, 3);
		Assert.Equal(12, Coche.eulerAngles.y, 2);
		j.Run("frames 100");
		// Held tilt stops the car between 14.4 and 14.651, and ten more frames leave x unchanged.
		Assert.InRange(Coche.position.x, 14.4f, 14.651f);
		float tope = Coche.position.x;
		j.Run("frames 10");
		Assert.Equal(tope, Coche.position.x);
		j.Run("tilt 0", "frames 1");
		Coche.position = new Vector3(0, 0.05f, Coche.position.z);
		Coche.rotation = Quaternion.identity;
		// From x 0 a swipe of 10 moves x to 1; a held left key brings it back within two frames,
		// and a swipe of 200 is clamped to 14.4.
		j.Run("swipe 10", "frames 1");
		Assert.Equal(1, Coche.position.x, 3);
		Assert.Equal(1, PlayerPrefs.GetInt("ppPowerTrans"));
		j.Run("key left", "frames 2");
		Assert.Equal(0, Coche.position.x, 3);
		j.Run("swipe 200", "frames 1");
		Assert.Equal(14.4f, Coche.position.x, 3);
		Coche.position = new Vector3(0, 0.05f, Coche.position.z);
		j.Run("key up", "key right", "frames 1");
		Assert.Equal(230, C<WheelCollider>("rueda_izq").motorTorque);
		Assert.Equal(10, C<WheelCollider>("rueda_der").steerAngle);
	}

	[Fact]
	public void ChosenModelAndColourAreLoaded()
	{
		var j = Carrera();
		ObscuredPrefs.SetInt("ppAutoChallenger", 1);
		PlayerPrefs.SetInt("ppAutoChaCol2", 1);
		// Picks colour 2 and the Challenger in the selection scene, then loads the race, which
		// must build that model instead of lada.
		j.Run("load seleccion_coches", "frames 1", "click seleccion seleccionAutoColor AUTO_CHA_COL_2", "click seleccion continuaSeleccionAuto AUTO_CHALLENGER", "load nivel_1_desierto", "frames 1");
		Assert.NotNull(O("challenger"));
		Assert.Null(O("lada"));
		var carga = C<cargar_coche>("target");
		Assert.Same(carga.textura_coche3[1], carga.material_coche[2].GetTexture("_MainTex"));
	}

	[Fact]
	public void CamerasTrailZoomAndFollow()
	{
		var j = Carrera().Run("frames 20");
		var cam = O("camara_principal").transform;
		var objetivo = O("target2").transform.position;
		// The main camera sits 5.5 to 6.5 units behind target2 and looks at it: its forward is
		// within 0.01 of the unit vector toward it.
		Assert.True(cam.position.z < objetivo.z - 5.5f && cam.position.z > objetivo.z - 6.5f);
		Assert.True((cam.forward - (objetivo - cam.position).normalized).magnitude < 0.01f);
		var cartel = O("cartel").transform;
		Assert.True((cartel.forward - (cartel.position - cam.position).normalized).magnitude < 0.01f);
		// Twenty clicks each way reach the field-of-view limits, 72 and 65.
		for (int i = 0; i < 20; i++) j.Run("click camara_principal aleja_camara");
		Assert.Equal(72, C<Camera>("camara_principal").fieldOfView, 3);
		for (int i = 0; i < 20; i++) j.Run("click camara_principal acerca_camara");
		Assert.Equal(65, C<Camera>("camara_principal").fieldOfView, 3);
		Assert.Equal(car_pos.varZ - 12, O("camara_trasera").transform.position.z, 2);
		Assert.Equal(objetivo.z + 30, O("seguidor").transform.position.z, 2);
	}

	[Fact]
	public void RoadAndBlocksArePlacedAheadEvery200Units()
	{
		var j = Carrera();
		O("coll_cuerpo").SetActive(false);
		var gen = C<gen_traffN>("generador");
		var segmentos = new[] { gen.seg_1a0, gen.seg_2a0, gen.seg_3a0 };
		// Start layout: a road segment at -462 and a block at -540.
		Assert.Contains(segmentos, s => s.position.z == -462);
		Assert.Contains(new[] { gen.bloc_010, gen.bloc_020, gen.bloc_030, gen.bloc_040 }, b => b.position.z == -540);
		// A car a unit off its 2-unit steps goes past the exact trigger values.
		Coche.position += new Vector3(0, 0, 1);
		j.Run("frames 80");
		// 80 frames later a segment has moved 200 ahead to -262, and the destructor trails 108
		// behind car_pos.varZ.
		Assert.Contains(segmentos, s => s.position.z == -262);
		Assert.Equal(car_pos.varZ - 108, O("destructor").transform.position.z, 2);
		// Two fake floor pieces, 100 ahead and 100 behind; only the one behind, with a
		// BoxCollider, is destroyed.
		var delante = new GameObject("piso1(Clone)");
		delante.transform.position = new Vector3(0, 0, car_pos.varZ + 100);
		var piso = new GameObject("piso1(Clone)");
		piso.AddComponent<BoxCollider>();
		piso.transform.position = new Vector3(0, 0, car_pos.varZ - 100);
		j.Run("frames 5");
		Assert.Same(delante, O("piso1(Clone)"));
		Assert.True(j.Dijo("destruir piso"));
		j.Run("frames 700");
		var patrullas = new[] { gen.bloc_p110, gen.bloc_p210, gen.bloc_p310, gen.bloc_p410 };
		// After 700 more frames the police blocks reach 1460; 1200 more put seg_ab0 at 4538 and
		// seg_ba0 at height 400.
		Assert.Contains(patrullas, p => p.position.z == 1460);
		Assert.Equal(1460, gen.s_patrullas.position.z);
		j.Run("frames 1200");
		Assert.Equal(4538, gen.seg_ab0.position.z);
		Assert.Equal(400, gen.seg_ba0.position.y);
	}

	[Fact]
	public void HitTrafficSpinsWithSparksAndReturns()
	{
		var j = Carrera();
		PlayerPrefs.SetInt("ppAutoSelVid", 3);
		j.Run("load nivel_1_desierto", "frames 70");
		var auto = Delante("bloc_020", "camion2");
		float z = auto.transform.position.z;
		j.Run("frames 3");
		// Three frames after the hit the vehicle is turned with its collider off and sparks and
		// dust spawned; 30 frames on it is back at its z, yawed to 84.
		Assert.NotEqual(0, auto.transform.eulerAngles.y);
		Assert.False(auto.GetComponent<Collider>().enabled);
		Assert.NotNull(O("chispas(Clone)"));
		Assert.NotNull(O("polvo(Clone)"));
		j.Run("frames 30");
		Assert.Equal(z, auto.transform.position.z, 3);
		Assert.Equal(84, auto.transform.eulerAngles.y, 3);
		Assert.True(auto.GetComponent<Collider>().enabled);
	}

	[Fact]
	public void PoliceCloseInMoneyCarDodgesAndChaserStopsAtTraffic()
	{
		var j = Carrera();
		SinGenerador();
		for (int n = 1; n <= 3; n++) O("trafico" + n).transform.position += new Vector3(0, 400, 0);
		O("bloc_p110").transform.position = new Vector3(0, 0, Coche.position.z + 10);
		var poli = O("patrulla1").transform;
		float x0 = poli.position.x;
		// The car 6 units right of the police car draws it right, never past 14.4.
		Coche.position = new Vector3(x0 + 6, 0.05f, Coche.position.z);
		j.Run("frames 6");
		Assert.True(poli.position.x > x0);
		Assert.True(poli.position.x <= 14.4f);
		O("bloc_p110").transform.position = new Vector3(0, 400, 0);

		O("bloc_010").transform.position = new Vector3(0, 0, Coche.position.z + 40);
		var dinero = O("minibus1").transform;
		float xd = dinero.position.x;
		// The car 1.5 units left of the money car makes it move right.
		Coche.position = new Vector3(xd - 1.5f, 0.05f, Coche.position.z);
		j.Run("frames 12");
		Assert.True(dinero.position.x > xd);

		var caza = O("perseguidor").transform;
		// Placed at x 10 beside the car while paused; three frames after Continuar it is within 6
		// of the car's z and has moved left.
		j.Run("click hud Pausa");
		caza.position = new Vector3(10, 0, car_pos.varZ);
		j.Run("frames 1", "click hud Continuar", "frames 3");
		Assert.InRange(caza.position.z, car_pos.varZ - 6, car_pos.varZ + 6);
		Assert.True(caza.position.x < 10);
		j.Run("frames 30");
		Assert.InRange(caza.position.z, car_pos.varZ - 2.1f, car_pos.varZ + 2.1f);
		// Traffic 2 units ahead of the chaser stops it: its z changes less than 0.1 over 5 frames.
		O("trafico1").transform.position = caza.position + new Vector3(0, 0, 2);
		j.Run("frames 2");
		float zc = caza.position.z;
		j.Run("frames 5");
		Assert.InRange(caza.position.z, zc - 0.1f, zc + 0.1f);
	}

	[Fact]
	public void PassesBarriersBouncesExtrasAndTheOutTrigger()
	{
		var j = Carrera();
		SinGenerador();
		PlayerPrefs.SetInt("rebasar", 0);
		O("bloc_040").transform.position = new Vector3(0, 0, Coche.position.z + 20);
		// Driving from x -12.8 past the bloc_040 cars must count an overtake from 0 and play its
		// sound.
		Coche.position = new Vector3(-12.8f, 0.05f, Coche.position.z);
		j.Run("frames 40");
		Assert.True(PlayerPrefs.GetInt("rebasar") >= 1);
		Assert.True(C<AudioSource>("s_rebasar").isPlaying);

		var barrera = O("bloc_p120").transform.Find("barrera");
		O("bloc_p120").transform.position = new Vector3(0, 0, Coche.position.z + 20);
		Coche.position = new Vector3(barrera.position.x, 0.05f, Coche.position.z);
		j.Run("frames 40");
		Assert.Equal(1, PlayerPrefs.GetInt("barrera"));

		var tope = O("tope").transform;
		// Driven at x 14.4 into the bump, it ends past x 16; the extra at -14.4 sets
		// puntos_extra.extra to 10.
		Coche.position = new Vector3(14.4f, 0.05f, tope.position.z - 4);
		j.Run("frames 3");
		Assert.True(tope.position.x > 16);
		Coche.position = new Vector3(-14.4f, 0.05f, O("extra").transform.position.z - 4);
		j.Run("frames 3");
		Assert.Equal(10, puntos_extra.extra);

		Assert.False(colision.mover);
		Assert.Null(O("trafico4"));
		Assert.True(j.Dijo("derecha") && j.Dijo("izquierda"));
	}

	[Fact]
	public void LaneTargetCountsTheComboAndRestartsAfterAHit()
	{
		var j = Carrera();
		SinGenerador();
		var carril = O("carril").transform;
		// Each pass recentres for a frame, then drives onto the marker's x for two; the combo
		// reads n, the marker moves to about 60 ahead (within 6), and the arrows sound plays only
		// from the fourth.
		for (int n = 1; n <= 4; n++)
		{
			Coche.position = new Vector3(0, 0.05f, Coche.position.z);
			j.Run("frames 1");
			Coche.position = new Vector3(carril.position.x, 0.05f, Coche.position.z);
			j.Run("frames 2");
			Assert.Equal(n, PlayerPrefs.GetInt("carril"));
			Assert.True(Mathf.Abs(carril.position.z - Coche.position.z - 60) < 6);
			Assert.Equal(n > 3, C<AudioSource>("Snd_Flechas").isPlaying);
		}
		// With reset set to 0 the next pass counts 1 again.
		PlayerPrefs.SetInt("reset", 0);
		Coche.position = new Vector3(0, 0.05f, Coche.position.z);
		j.Run("frames 1");
		Coche.position = new Vector3(carril.position.x, 0.05f, Coche.position.z);
		j.Run("frames 2");
		Assert.Equal(1, PlayerPrefs.GetInt("carril"));
	}

	[Fact]
	public void TappingPoliceBlowsItUpOnlyWithACharge()
	{
		var j = Carrera();
		SinGenerador();
		O("bloc_p110").transform.position = new Vector3(0, 0, Coche.position.z + 50);
		// A tap with a charge blows up the police car: collider and renderer off, one police
		// explosion, ppPowerDedos spent to 0.
		j.Run("touch patrulla1", "frames 2");
		var poli = O("patrulla1");
		Assert.False(poli.GetComponent<Collider>().enabled);
		Assert.False(poli.GetComponent<Renderer>().enabled);
		Assert.NotNull(O("explosion(Clone)"));
		Assert.True(C<AudioSource>("Snd_Boom").isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("expl_poli"));
		Assert.Equal(0, PlayerPrefs.GetInt("ppPowerDedos"));
		j.Run("frames 110");
		Assert.True(poli.GetComponent<Collider>().enabled);
		Assert.Null(O("explosion(Clone)"));

		// Without a charge the tap on patrulla2 does nothing and the count stays 1.
		O("bloc_p210").transform.position = new Vector3(0, 0, Coche.position.z + 50);
		j.Run("touch patrulla2", "frames 2");
		Assert.True(O("patrulla2").GetComponent<Collider>().enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("expl_poli"));
	}

	[Fact]
	public void TappingTheCarTransformsItForSevenSeconds()
	{
		var j = Carrera();
		PlayerPrefs.SetInt("ppPowerTrans", 3);
		// Five frames after the tap the police model replaces the car and one of three charges is
		// spent.
		j.Run("load nivel_1_desierto", "frames 70", "touch target", "frames 5");
		Assert.Null(O("coll_cuerpo"));
		Assert.NotNull(O("coll_cop"));
		Assert.NotNull(O("modelo_patrulla"));
		Assert.Null(O("modelos"));
		Assert.Equal(2, PlayerPrefs.GetInt("ppPowerTrans"));
		// Still transformed 242 frames after the tap, back by 262.
		j.Run("frames 237");
		Assert.Null(O("coll_cuerpo"));
		j.Run("frames 20");
		Assert.NotNull(O("coll_cuerpo"));
		Assert.Null(O("coll_cop"));
		Assert.NotNull(O("lada"));
		// A finger held on the car through a whole shield spends one.
		j.Run("touch target", "frames 262");
		Assert.NotNull(O("coll_cuerpo"));
		Assert.Equal(1, PlayerPrefs.GetInt("ppPowerTrans"));
		// The last charge goes to 0, after which a tap no longer transforms.
		j.Run("touch target", "frames 262");
		Assert.Equal(0, PlayerPrefs.GetInt("ppPowerTrans"));
		j.Run("touch target", "frames 2");
		Assert.NotNull(O("coll_cuerpo"));
	}

	[Fact]
	public void HudCountsDistanceComboBarsAndTexts()
	{
		var j = Carrera();
		PlayerPrefs.SetInt("dist_gral", 100);
		PlayerPrefs.SetInt("ppidioma", 1);
		j.Run("load nivel_1_desierto", "frames 70");
		float z = Coche.position.z;
		PlayerPrefs.SetInt("carril", 5);
		j.Run("frames 1");
		PlayerPrefs.SetInt("carril", 2);
		j.Run("frames 50");
		// Counts 2-unit steps from z -749 at 0.08 per step, so 100 steps show 8, checked within 1;
		// dist_gral grows from 100 by the same.
		int pasos = (int)System.Math.Round((Coche.position.z + 749) / 2);
		Assert.InRange(int.Parse(C<Text>("txt_distancia").text) - (int)(pasos * 0.08f), -1, 1);
		Assert.InRange(PlayerPrefs.GetInt("dist_gral") - (int)(pasos * 0.08f), 99, 101);
		Assert.Equal("2", C<Text>("txt_maxcombo2").text);
		Assert.Equal("5", C<Text>("txt_maxcombo1").text);
		Assert.Equal(0.17f, C<Image>("im_vidas").fillAmount);
		Assert.Contains("4.  Coches Rebasados", C<Text>("txt_stats").text);
		Assert.Equal("TRANSFORMACION", C<Text>("t_escud").text);
		Assert.Equal("FIN JUEGO", C<Text>("t_finju").text);
		Assert.Matches("^[0-9]{10}$", C<GUIText>("puntos").text);
		Assert.Equal("2", C<GUIText>("speed").text);
		Assert.Equal("resolucion : 1280x720", C<GUIText>("res_pantalla").text);
		// Over 60 frames the current combo's max text size pulses, reaching both 30 and 60.
		var tamanos = Enumerable.Range(0, 60).Select(_ => { j.Run("frames 1"); return C<Text>("txt_maxcombo2").resizeTextMaxSize; }).ToList();
		Assert.Contains(30, tamanos);
		Assert.Contains(60, tamanos);
	}

	[Fact]
	public void AchievementPopupShowsRisesAndHides()
	{
		var j = Carrera(false).Run("frames 2");
		var popup = C<Image>("base_logro");
		Assert.True(popup.enabled);
		// The popup starts at y 600, rises within 100 frames, and by frame 182 is hidden and back
		// at 600.
		Assert.Equal(600, popup.transform.position.y);
		j.Run("frames 100");
		Assert.True(popup.transform.position.y > 600);
		j.Run("frames 80");
		Assert.False(popup.enabled);
		Assert.Equal(600, popup.transform.position.y);
	}

	[Fact]
	public void SocialSharingTakesAScreenshotThenShares()
	{
		// Sharing before a screenshot prints an error; after generaScreenshot one share goes out.
		var j = Carrera().Run("click social FacebookSharing", "frames 1");
		Assert.True(j.Dijo("No es posible generar el post"));
		j.Run("click social generaScreenshot", "click social FacebookSharing", "frames 1");
		Assert.Single(j.Salida, l => l.StartsWith("[Share facebook.katana]"));
	}
}
