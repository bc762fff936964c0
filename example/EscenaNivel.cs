// The seven level scenes share one builder: the player's car, the road pieces and the traffic and
// police blocks that gen_traffN moves ahead, the HUD, the cameras and the prefabs that the scripts
// copy with Instantiate.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Escenas
{
	/// <summary>
	/// X positions of the four lanes, from right to left. Traffic cars, patrol cars, barriers and
	/// the first three movers are placed by indexing this array.
	/// </summary>
	static readonly float[] Carriles = { 12.8f, 4.6f, -4.6f, -12.8f };
	/// <summary>
	/// Eight car models, in the order cargar_coche receives them; index 5, "ovni", is the one whose
	/// body takes textura_coche6 below.
	/// </summary>
	static readonly string[] Modelos = { "lada", "ford_gt", "challenger", "murcielago", "bloques", "ovni", "heladero", "f1" };

	/// <summary>
	/// The local position is set after parenting, so with a parent it is an offset from that
	/// parent, and with none it is a world position.
	/// </summary>
	static GameObject Caja(string nombre, GameObject padre, Vector3 pos, Vector3 tam, bool trigger = false)
	{
		// The collider is a trigger only when asked. Solid boxes keep the default false.
		var g = Obj(nombre, padre);
		g.transform.localPosition = pos;
		var c = g.AddComponent<BoxCollider>();
		c.size = tam; c.isTrigger = trigger;
		return g;
	}

	/// <summary>
	/// A template object with a renderer whose material carries its name. It is handed to
	/// Engine.Prefab, and the scripts get whatever that returns.
	/// </summary>
	static GameObject Prefab(string nombre)
	{
		var g = Obj(nombre);
		g.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(nombre) };
		return Engine.Prefab(g);
	}

	/// <summary>
	/// Builds every level scene: Registrar maps all seven level names to this method, so the levels
	/// differ only in what their scripts do at run time.
	/// </summary>
	static void Nivel()
	{
		// The order counts: index 0, Snd_Crash, goes to parparpadeo's s_crash, and all three open
		// the scene sound list built near the end.
		var sonidos = new[] { "Snd_Crash", "Snd_Flechas", "Snd_Boom" }.Select(n => Sonido(n)).ToArray();
		var expl = Prefab("explosion");
		expl.AddComponent<destruir_obj>();
		var chispas = Prefab("chispas");
		var polvo = Prefab("polvo");
		var dinero = Prefab("dinero");
		Con<rotar>(dinero, c => c.yr = true);

		// The player's car starts where gen_traffN's trigger is met: (int)(z - 50) hits -799.
		var coche = Caja("target", null, new Vector3(0, 0.05f, -751), new Vector3(2, 1.5f, 4.5f), true);
		coche.AddComponent<Rigidbody>();
		Obj("target2", coche).transform.localPosition = new Vector3(0, 1, 0);
		var modelos = Obj("modelos", coche);
		// Each model gets a body and four wheel parts, each with a material named model_part. Only
		// the two rear wheels, llanta_3 and llanta_4, spin with rueda.
		var autos = Modelos.Select(n =>
		{
			var m = Obj(n, modelos);
			foreach (var parte in new[] { "cuerpo_co", "llanta_d1", "llanta_d2", "llanta_3", "llanta_4" })
				Obj(parte, m).AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(n + "_" + parte) };
			foreach (var parte in new[] { "llanta_3", "llanta_4" }) Con<rueda>(m.transform.Find(parte).gameObject, c => c.xr = true);
			return m;
		}).ToArray();
		var carga = Con<cargar_coche>(coche, c => c.coche = autos);
		// The UFO's body takes its colour through textura_coche6, the others through material_coche.
		for (int i = 0; i < autos.Length; i++)
			autos[i].transform.Find("cuerpo_co").GetComponent<Renderer>().sharedMaterials = i == 5 ? carga.textura_coche6.Take(2).ToArray() : new[] { carga.material_coche[i] };
		// Starts hidden. Both escudo_vh instances receive it as mod_escud.
		var patrullaModelo = Obj("modelo_patrulla", coche);
		patrullaModelo.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material("modelo_patrulla") };
		patrullaModelo.SetActive(false);
		// The renderer is added after Con, so it reads mt_esc once Rellenar has filled it in.
		var escudoExt = Obj("escudo_ext", coche);
		Con<animartext_escu>(escudoExt, c => c.n = 0.01f);
		escudoExt.AddComponent<MeshRenderer>().sharedMaterials = new[] { escudoExt.GetComponent<animartext_escu>().mt_esc };
		escudoExt.SetActive(false);
		// Same size as the car box. The 0.75 centre raises it so its 1.5 height rests on the car's
		// origin.
		var cuerpo = Caja("coll_cuerpo", coche, new Vector3(0, 0.75f, 0), new Vector3(2, 1.5f, 4.5f));
		Con<parpadeo>(cuerpo, c => { c.s_crash = sonidos[0]; c.multi_mesh = true; });
		// Slightly larger than the body collider (2.4 by 5 against 2 by 4.5). It starts inactive.
		var cop = Caja("coll_cop", coche, new Vector3(0, 0.75f, 0), new Vector3(2.4f, 1.5f, 5f));
		// One wiring shared by both escudo_vh instances, so they toggle the same colliders and
		// models. Only the flag set afterwards tells them apart: escud on coll_cop, coche on the
		// car.
		System.Action<escudo_vh> escudo = c => { c.col_coche = cuerpo; c.col_escud = cop; c.mod_coche = modelos; c.mod_escud = patrullaModelo; c.mod_esext = escudoExt; };
		Con<p_coll_escudo>(cop);
		Con<escudo_vh>(cop, c => { escudo(c); c.escud = true; });
		cop.SetActive(false);
		Con<car_contrll>(coche, c => c.llantas = true);
		Con<car_pos>(coche);
		// Swipes and keys keep the car within the road's x limits, as car_contrll does.
		Con<swipe>(coche, c => { c.max = 14.4f; c.min = -14.4f; });
		// Two wheel colliders on children of the car. PlayerCar takes them as its front wheels.
		var ruedas = new[] { "rueda_izq", "rueda_der" }.Select(n => Obj(n, coche).AddComponent<WheelCollider>()).ToArray();
		Con<PlayerCar>(coche, c => { c.FrontLeftWheel = ruedas[0]; c.FrontRightWheel = ruedas[1]; });
		var derrape = Prefab("derrape");
		// Each wheel collider gets a model object named after it plus "_modelo", aligned to it,
		// with the skid prefab to spawn.
		foreach (var rueda in ruedas) Con<WheelAlignScript>(Obj(rueda.name + "_modelo", coche), c => { c.CorrespondingCollider = rueda; c.SlipPrefab = derrape; });
		// The ground's top face is at y 0. It is 40 wide (x from -20 to 20), so it covers every
		// lane and the ±14.4 swipe limits, and 200000 long around z 0.
		Caja("suelo", null, new Vector3(0, -0.5f, 0), new Vector3(40, 1, 200000));
		Con<escudo_vh>(coche, c => { escudo(c); c.coche = true; });
		// The overtake collider spans the whole road from any lane.
		var rebase = Caja("rebase", coche, new Vector3(0, 0.8f, -8), new Vector3(60, 1.5f, 1));
		Con<rebasar>(rebase);
		Con<rebasar_s>(rebase);

		var camara = Camara();
		// Six units behind and three above the car's start at z -751.
		camara.transform.position = new Vector3(0, 3, -757);
		Con<r>(camara.gameObject);
		Con<camara2>(Camara("camara_trasera").gameObject);
		Con<seguir_coche>(Obj("seguidor"), c => { c.dif = 30; c.s_coche = true; });
		Con<billboard>(Obj("cartel"), c => c.cameraToLookAt = camara);
		// A trigger wall at the origin that carries a Rigidbody.
		var destructor = Caja("destructor", null, Vector3.zero, new Vector3(40, 10, 1), true);
		destructor.AddComponent<Rigidbody>();
		Con<destructor>(destructor);

		var gen = Con<gen_traffN>(Obj("generador"));
		// The four traffic blocks are read from the generator after Con has run, so any that were
		// unset are already placeholders.
		var bloques = new[] { gen.bloc_010, gen.bloc_020, gen.bloc_030, gen.bloc_040 };
		for (int k = 1; k <= 4; k++)
		{
			var nombres = new[] { "minibus" + k, "camion" + k, "familiar" + k };
			// Each block leaves the lane at index k-1 empty. For k = 1, via jumps from 0 to 1, and
			// the cars go to lanes 1, 2 and 3. For k = 2 they go to lanes 0, 2 and 3.
			for (int n = 0, via = 0; n < 3; n++, via++)
			{
				if (via == k - 1) via++;
				var auto = Trafico(nombres[n], bloques[k - 1].gameObject, new Vector3(Carriles[via], 0, 40 * n), chispas, polvo, expl);
				// Minibus and familiar cars (even n) use car_traffic_ctrl; the truck uses
				// car_traffic_ctrl_st. Only minibus1 carries money, through c_dinero and
				// AI_dinero.
				if (n % 2 == 0) Con<car_traffic_ctrl>(auto, c => { c.chispas = chispas; c.polvo = polvo; c.dinero = dinero; c.c_dinero = auto.name == "minibus1"; });
				else Con<car_traffic_ctrl_st>(auto, c => { c.chispas = chispas; c.polvo = polvo; c.rotado_84 = true; });
				if (auto.name == "minibus1") Con<AI_dinero>(auto);
			}
		}
		var patrullas = new[] { gen.bloc_p110, gen.bloc_p210, gen.bloc_p310, gen.bloc_p410, gen.bloc_p120, gen.bloc_p220, gen.bloc_p320, gen.bloc_p420 };
		for (int b = 0; b < 8; b++)
		{
			// k runs 1 to 4 twice. Blocks 0 to 3 get a patrol car; blocks 4 to 7 get a barrier.
			int k = b % 4 + 1;
			var bloque = patrullas[b].gameObject;
			if (b >= 4)
			{
				// For example, b = 4 gives k = 1: a 6-wide barrier in lane 0 (x 12.8), 60 ahead in
				// its block.
				var barrera = Caja("barrera", bloque, new Vector3(Carriles[k - 1], 0, 60), new Vector3(6, 2, 1));
				Con<barrera_pat>(barrera);
				continue;
			}
			// The lane is (k+1)%4, so patrols 1 to 4 take lanes 2, 3, 0 and 1.
			var poli = Trafico("patrulla" + k, bloque, new Vector3(Carriles[(k + 1) % 4], 0, 20), chispas, polvo, expl);
			// Trafico has already added tocar, so this marks that same component as a patrol.
			poli.GetComponent<tocar>().patrulla = true;
			Con<car_traffic_ctrl>(poli, c => { c.chispas = chispas; c.polvo = polvo; c.dinero = dinero; });
			Con<AI_patrullas>(poli);
			foreach (var (luz, color) in new[] { ("luz_azul", "azul"), ("luz_roja", "rojo") })
			{
				var l = Obj(luz, poli);
				l.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(luz) };
				// Bandera sets the public bool field named azul or rojo, so each light flashes its
				// own colour.
				Con<parapadeo_luz>(l, c => Bandera(c, color));
			}
		}

		var carril = Caja("carril", null, Vector3.zero, new Vector3(2, 4, 4));
		// Moving the collider's centre puts the box 60 behind the object's origin.
		carril.GetComponent<BoxCollider>().center = new Vector3(0, 0, -60);
		Con<animartextura_f>(carril, c => c.vel = 0.01f);
		carril.AddComponent<MeshRenderer>().sharedMaterials = new[] { carril.GetComponent<animartextura_f>().mt_flecha };

		var hud = Obj("hud");
		var pausa = Con<gui_pausaCSharp>(hud, c => { c.expl = expl; });
		// The countdown labels read 3, 2, 1 and GO.
		pausa.texto_mensaje_3.text = "3"; pausa.texto_mensaje_2.text = "2"; pausa.texto_mensaje_1.text = "1"; pausa.texto_mensaje_0.text = "GO";
		var stats = Con<gui_stats>(hud);
		Con<cargar_idioma>(hud);
		// One combo text is shared by cont_carril on the carril object and by anim_text on the
		// text's own object.
		var combo = stats.txt_maxcombo2;
		Con<cont_carril>(carril, c => c.texto = combo);
		Con<anim_text>(combo.gameObject, c => c.texto = combo);
		var ventana = Con<gui_n_menu>(Obj("logro"));
		ventana.base_logro.transform.position = new Vector3(640, 600, 0);
		Con<verif_logro>(Obj("logros"), c => c.ventana_logro = ventana);
		// Each of these objects gets a GUIText before its script is added.
		foreach (var (nombre, t) in new[] { ("puntos", typeof(puntos)), ("speed", typeof(speed)), ("res_pantalla", typeof(res_pantalla)) })
		{
			var g = Obj(nombre);
			g.AddComponent<GUIText>();
			g.AddComponent(t);
		}
		Con<SocialSharingAdministrator>(Obj("social"));
		Con<hideAdmob>(Obj("admob_nivel"));
		// Six sources: the three level sounds, then the pause menu's beep, engine and music.
		// Element_size is set to match.
		var escena = sonidos.Concat(new[] { pausa.beep1, pausa.motor, pausa.bgm }).ToArray();
		Con<ctrl_sonido_gen>(Obj("sonidos"), c => { c.snd_scene = escena; c.Element_size = escena.Length; });

		// The chaser waits where the car's z passes (-751 + 2 a step), then chases.
		var perseguidor = Caja("perseguidor", null, new Vector3(10, 0.75f, -741), new Vector3(2, 1.5f, 4.5f));
		perseguidor.AddComponent<Rigidbody>();
		Con<bsca_racer>(perseguidor, c => c.Target = coche.transform);
		// Three movers run on the road; the fourth on a side road, beyond the overtake collider's
		// reach, into the trigger that removes what enters it.
		for (int n = 1; n <= 4; n++)
			Con<mover_coches>(Caja("trafico" + n, null, new Vector3(n < 4 ? Carriles[n - 1] / 2 : -45, 0, -700 + 10 * n), new Vector3(2.5f, 2, 5)));

		// Just outside the ±14.4 road limit, opposite the extra-points box at x -16.
		var tope = Caja("tope", null, new Vector3(16, 1, -300), new Vector3(2, 2, 6));
		tope.AddComponent<Rigidbody>();
		Con<barreras>(tope, c => c.rb = tope.GetComponent<Rigidbody>());
		Con<puntos_extra>(Caja("extra", null, new Vector3(-16, 1, -300), new Vector3(2, 2, 6)));
		// On x -45, the same side-road line as the fourth mover, and ahead of it at z -660.
		var fuera = Caja("fuera", null, new Vector3(-45, 0, -600), new Vector3(4, 4, 4), true);
		fuera.AddComponent<Rigidbody>();
		Con<colision>(fuera);
		// Trigger walls at x ±15, just past the swipe limits, 40 long around z -500.
		Con<no_mix>(Caja("borde_der", null, new Vector3(15, 0, -500), new Vector3(1, 2, 40), true), c => c.der = true);
		Con<no_mix>(Caja("borde_izq", null, new Vector3(-15, 0, -500), new Vector3(1, 2, 40), true), c => c.izq = true);
		Efectos();
	}

	/// <summary>The level's visual effects: texture scrolling, fog, the shadow, the sign whose
	/// materials animate and the switch that steps them on each hit.</summary>
	static void Efectos()
	{
		Con<fog_controller>(Obj("niebla"));
		// These types are added through AddComponent(Type), so Con cannot be used. Rellenar is
		// called by hand, then fields are set by reflection. Each type must have vel, mt_lada and
		// the axis field, or GetField returns null and the call throws. The sky scrolls along x;
		// the others scroll along y.
		foreach (var (nombre, t) in new[] { ("reflejo", typeof(animartextura)), ("pantalla", typeof(animartextura_n)), ("asfalto", typeof(animartextura_n1)), ("cielo", typeof(animartextura_n1)) })
		{
			var g = Obj(nombre);
			var c = g.AddComponent(t);
			Rellenar(c);
			t.GetField("vel").SetValue(c, 0.01f);
			t.GetField(nombre == "cielo" ? "ejex" : "ejey").SetValue(c, true);
			g.AddComponent<MeshRenderer>().sharedMaterials = new[] { (Material)t.GetField("mt_lada").GetValue(c) };
		}
		var agua = Obj("agua");
		Con<animartextura_h2o>(agua, c => { c.vel_x = 0.01f; c.vel_y = 0.02f; });
		agua.AddComponent<MeshRenderer>().sharedMaterials = new[] { agua.GetComponent<animartextura_h2o>().mat_agua };
		Con<var_extra>(Obj("vars"), c => { c.posx = 0.01f; c.posy = 0.02f; c.posz = 0.5f; });
		Con<pos_sombra>(Obj("sombra"));

		// The switch object that golpes below watches through detObject and detOtherObject.
		var interruptor = Caja("interruptor", null, new Vector3(-10, 1, -650), new Vector3(2, 2, 2));
		interruptor.AddComponent<Rigidbody>();
		Con<MaterialSwitcherControlCS>(interruptor, c => { c.initializedColor = true; c.initializedTexture = true; });
		var anuncio = Obj("anuncio");
		anuncio.transform.position = new Vector3(-20, 5, -650);
		// Two materials, each with a white tint and its own texture. The renderer holds both,
		// which matches getMatCount and the two entries in animMaterial and display.
		var mats = new[] { new Material("anuncio_0"), new Material("anuncio_1") };
		foreach (var m in mats) { m.SetColor("_Color", Color.white); m.SetTexture("_MainTex", new Texture { name = m.name + "_tex" }); }
		anuncio.AddComponent<MeshRenderer>().sharedMaterials = mats;
		// Tints between red and blue, switches between two textures every 0.5 and loops a vertical
		// scroll. Nothing here ties it to the switch.
		var tiempo = new MaterialAnimatorCS
		{
			hasColorProperty = true, hasTextureProperty = true, animTint = true, speedTint = 2, colInterval = 1,
			tintColor = { Color.red, Color.blue }, texSwitch = true, texLoop = true, switchInterval = 0.5f,
			texChange = { new Texture { name = "cartel_a" }, new Texture { name = "cartel_b" } }, animScrollY = true, loopScrollY = true
		};
		var golpes = new MaterialAnimatorCS
		{
			hasColorProperty = true, hasTextureProperty = true, animTint = true, speedTint = 4, detObject = interruptor, detOtherObject = interruptor,
			resetColor = 2, resetTexture = 2, tintColor = { Color.green, Color.yellow, Color.cyan }, texSwitch = true,
			texChange = { new Texture { name = "golpe_a" }, new Texture { name = "golpe_b" } }
		};
		// Added without Con, so Rellenar does not run. ownObject and the lists are filled by hand,
		// and entry i of animMaterial pairs with entry i of display.
		var animador = anuncio.AddComponent<MainMatAnimLite.MaterialAnimatorLiteCS>();
		animador.ownObject = anuncio;
		animador.animMaterial.AddRange(new[] { tiempo, golpes });
		animador.display.AddRange(new[] { true, true });
		animador.getMatCount = 2;
	}

	/// <summary>A traffic car: a box collider and the tap that blows it up.</summary>
	static GameObject Trafico(string nombre, GameObject bloque, Vector3 pos, GameObject chispas, GameObject polvo, GameObject expl)
	{
		// A solid 2.5 by 2 by 5 box with a material named after the car. tocar receives the
		// explosion and dust prefabs.
		var auto = Caja(nombre, bloque, pos, new Vector3(2.5f, 2, 5));
		auto.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(nombre) };
		Con<tocar>(auto, c => { c.explotar = expl; c.polvo = polvo; });
		return auto;
	}
}
