// The scenes, as the host builds them: the objects the scripts look up by name or are wired to,
// with the components the scene carries and the inspector values the jobs need. Every other
// public reference left unset gets a blank placeholder named after its field (arrays get twelve),
// the way the scene file's references would. Art is blank.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Escenas
{
	/// <summary>The build order: index 0 is the first scene.</summary>
	public static readonly string[] Nombres = {
		"intro", "menu_principal", "seleccion_coches", "store", "nivel_1_desierto", "nivel_2_nevado",
		"nivel_3_playa", "nivel_4_ciudad", "nivel_5_extra1", "nivel_6_extra2", "nivel_7_extra3" };

	public static void Registrar()
	{
		foreach (var n in Nombres)
		{
			Action crear;
			switch (n)
			{
				case "intro": crear = Intro; break;
				case "menu_principal": crear = MenuPrincipal; break;
				case "seleccion_coches": crear = SeleccionCoches; break;
				case "store": crear = Tienda; break;
				default: crear = Nivel; break;
			}
			Engine.RegistrarEscena(n, crear);
		}
	}

	static GameObject Obj(string nombre, GameObject padre = null)
	{
		var g = new GameObject(nombre);
		if (padre != null) g.transform.SetParent(padre.transform, false);
		return g;
	}

	/// <summary>Adds the script and fills its unset public references with placeholders.</summary>
	static T Con<T>(GameObject g, Action<T> aMano = null) where T : Component
	{
		var c = g.AddComponent<T>();
		aMano?.Invoke(c);
		Rellenar(c);
		return c;
	}

	static void Rellenar(Component c)
	{
		foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(c) != null || f.IsDefined(typeof(NonSerializedAttribute)) || f.IsDefined(typeof(HideInInspector))) continue;
			Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (!Relleno(t)) continue;
			if (!f.FieldType.IsArray) { f.SetValue(c, Nuevo(t, f.Name, c.gameObject)); continue; }
			var a = Array.CreateInstance(t, 12);
			for (int i = 0; i < 12; i++) a.SetValue(Nuevo(t, f.Name + "_" + i, c.gameObject), i);
			f.SetValue(c, a);
		}
	}

	static bool Relleno(Type t)
	{
		return t == typeof(GameObject) || t == typeof(Texture) || t == typeof(Sprite) || t == typeof(Material) || t == typeof(GUISkin)
			|| (typeof(Component).IsAssignableFrom(t) && !typeof(MonoBehaviour).IsAssignableFrom(t));
	}

	static object Nuevo(Type t, string nombre, GameObject padre)
	{
		if (t == typeof(Material)) return new Material(nombre);
		if (t == typeof(GameObject)) return Obj(nombre, padre);
		if (!typeof(Component).IsAssignableFrom(t)) { var o = (UnityEngine.Object)Activator.CreateInstance(t); o.name = nombre; return o; }
		var g = Obj(nombre, padre);
		if (t == typeof(Transform)) return g.transform;
		if (t == typeof(Renderer)) t = typeof(MeshRenderer);
		if (t == typeof(Button)) g.AddComponent<Image>();
		var c = g.AddComponent(t);
		if (c is Renderer r) r.sharedMaterials = new[] { new Material(nombre) };
		return c;
	}

	/// <summary>A camera; the scene's main one is tagged MainCamera.</summary>
	static Camera Camara(string nombre = "camara_principal")
	{
		var g = Obj(nombre);
		if (nombre == "camara_principal") g.tag = "MainCamera";
		return g.AddComponent<Camera>();
	}

	static AudioSource Sonido(string nombre, GameObject padre = null)
	{
		return Obj(nombre, padre).AddComponent<AudioSource>();
	}

	/// <summary>intro: the title letter and the camera glide, first-run defaults, the banner.</summary>
	static void Intro()
	{
		var cam = Camara();
		Con<p0_control>(Obj("p0_control"), c => c.cnt_camar = cam);
		Con<arranque>(Obj("arranque"));
		Con<HandleAdMod>(Obj("admob"));
	}

	/// <summary>menu_principal: the main menu, options, the menu music, the showcase.</summary>
	static void MenuPrincipal()
	{
		Camara();
		var menu = Obj("menu");
		Con<mp_control_general>(menu);
		Con<opcionesAdministrador>(menu).pnlCreditos.SetActive(false);
		Con<youtubeHandler>(menu);
		Con<click>(menu);
		Con<showAdmob>(menu);

		var toca = Obj("touch_to_start");
		var texto = toca.AddComponent<Text>();
		Con<anim_parpadeo>(toca, c => c.texto = texto);
		Con<menu_demo>(Obj("menu_demo"));
		Con<demo_gui>(Obj("demo_gui"));

		var musica = Sonido("musica");
		musica.Play();
		Con<ctrl_sonido>(musica.gameObject);
		var clic = Sonido("Snd_Click");
		Con<ctrl_sonido_gen>(Obj("sonidos"), c => { c.snd_scene = new[] { clic }; c.Element_size = 1; });

		var servicios = Obj("play_services");
		Con<JSUseExample>(servicios);
		Con<gameServiceIntegrado>(servicios);

		var showcase = Con<menu_mov_cam>(Obj("showcase"));
		var modelos = new[] { showcase.an_lada, showcase.an_f_gt, showcase.an_chal, showcase.an_murc, showcase.an_f1_e, showcase.an_hela, showcase.an_ovni, showcase.an_extr };
		for (int i = 0; i < modelos.Length; i++) modelos[i].AddComponent<MeshRenderer>().sharedMaterials = new[] { showcase.mat_coche[i] };
		Con<fps_60>(Obj("fps"), c => c.fps_30 = true);
		var letrero = Obj("letrero");
		letrero.AddComponent<MeshRenderer>();
		Con<u>(letrero, c => { c.duration = 2; c.rend = letrero.GetComponent<Renderer>(); });
		letrero.GetComponent<u>().material1.SetColor("_Color", Color.red);
		letrero.GetComponent<u>().material2.SetColor("_Color", Color.blue);
	}

	/// <summary>seleccion_coches: car and colour choice, the camera tour over the eight cars, track
	/// choice, the upgrade bars and the overview camera's arrow buttons.</summary>
	static void SeleccionCoches()
	{
		var cam = Camara();
		var sel = Obj("seleccion");
		Con<menuAdministrator>(sel);
		Con<gui_nav1>(sel, c => c.camara_j = cam);
		var pistas = Con<gui_nav_pistas>(sel, c =>
		{
			c.color_neu = Color.white; c.color_des = Color.yellow; c.color_nie = Color.cyan; c.color_pla = Color.blue;
			c.color_ciu = Color.gray; c.color_cub = Color.magenta; c.color_dul = Color.red; c.color_pix = Color.green;
			c.color_esp1 = Color.white; c.color_esp2 = Color.gray;
		});
		Obj("pantalla_pista").AddComponent<MeshRenderer>().sharedMaterials = new[] { pistas.pant_base };
		Con<cargar_idioma_2>(sel);

		for (int n = 1; n <= 8; n++)
		{
			var coche = Obj("coche_" + n);
			coche.transform.position = new Vector3(20 * n, 0, 190);
			string bandera = "coche_" + n;
			Con<gui_coches>(coche, c => Bandera(c, bandera));
			Con<gui_barras>(coche, c => Bandera(c, bandera));
			int numero = n;
			Con<gui_sv_car>(coche, c => c.coche = numero);
			var modelo = Obj("modelo_" + n, coche);
			modelo.AddComponent<MeshRenderer>().sharedMaterials = new[] { coche.GetComponent<gui_coches>().mat_car };
			Con<girar_exhi>(modelo, c => { c.iz_der = true; c.vel = 0.5f; });
			Con<Spinning>(Obj("rueda_" + n, modelo), c => c.speedRot = new Vector3(90, 0, 0));
			Con<anim_btn>(Obj("flecha_ok_" + n, coche), c => { c.velocidad = 0.01f; c.rango = 0.2f; });
		}
		Con<z_sel_demo>(Obj("z_sel_demo"), c => c.nvl_3 = true);
		var cartel = Obj("cartel_pista");
		cartel.transform.position = new Vector3(0, 8, 200);
		Con<girar_exhi>(cartel, c => { c.arr_ab = true; c.vel = 0.05f; });

		var pan = Camara("camara_pan");
		foreach (var flecha in new[] { "flecha_arriba", "flecha_abajo", "flecha_izq", "flecha_der" })
		{
			var b = Obj(flecha);
			b.AddComponent<BoxCollider>();
			b.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(flecha) };
			Con<menu_mov_cam2>(b, c =>
			{
				c.camara_j = pan;
				c.btn_up = flecha == "flecha_arriba"; c.btn_dn = flecha == "flecha_abajo";
				c.btn_lf = flecha == "flecha_izq"; c.btn_rg = flecha == "flecha_der";
			});
		}
	}

	static void Bandera(Component c, string campo) { c.GetType().GetField(campo).SetValue(c, true); }

	/// <summary>store: buying with coins, in-app purchases, the banner flag.</summary>
	static void Tienda()
	{
		Camara();
		var tienda = Obj("store");
		var admin = Con<storeAdministrator>(tienda);
		// Each button stands on the panel that shows it: the main panel, the tracks, cars and
		// power-ups lists, and each car's upgrade panel, which its btnMej button opens.
		var paneles = new[] {
			("btnNoAds", admin.pnlMenuPrincipal), ("btnPista", admin.pnlPistas), ("btnAuto", admin.pnlAutos), ("btnMej", admin.pnlAutos),
			("btnDedos", admin.pnlPowerUps), ("btnTrans", admin.pnlPowerUps), ("btnBLO_", admin.pnlAutoBloques), ("btnOVNI_", admin.pnlAutoOvni),
			("btnHEL_", admin.pnlAutoHeladero), ("btnFSX_", admin.pnlAutoFSX), ("btnLAD_", admin.pnlAutoLada), ("btnFGT_", admin.pnlAutoFordGT),
			("btnCHA_", admin.pnlAutoChallenger), ("btnMUR_", admin.pnlAutoMurcielago) };
		foreach (var f in typeof(storeAdministrator).GetFields().Where(f => f.FieldType == typeof(Button)))
		{
			var panel = paneles.FirstOrDefault(p => f.Name.StartsWith(p.Item1)).Item2;
			if (panel != null) ((Button)f.GetValue(admin)).transform.SetParent(panel.transform, false);
		}
		Con<InAppBillingAdministrator>(tienda);
		Con<showAdmob>(tienda);
	}
}
