// Stand-in for the Unity player's main loop and scene loading. Unity is a host program that is
// not rebuilt: this plain loop calls the scripts' messages by name (Awake, OnEnable, Start,
// FixedUpdate, Update, LateUpdate, OnGUI, OnDisable), resumes coroutines, destroys objects at the
// end of the frame and builds the scenes that a host registers by name and build index.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float PasoFijo = 0.02f;
		internal static readonly List<GameObject> objetos = new List<GameObject>();
		static readonly List<(string nombre, Action crear)> escenas = new List<(string, Action)>();
		static readonly List<(Object obj, float tiempo)> porDestruir = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo[]> metodos = new Dictionary<(Type, string), MethodInfo[]>();
		static bool cargando;
		/// <summary>True while the frame is drawn: the end-of-frame coroutines run then.</summary>
		internal static bool dibujando;
		static string escenaPendiente;
		static double acumulado;

		/// <summary>Where Debug.Log, popups and shares are printed.</summary>
		public static Action<string> Imprimir = Console.WriteLine;
		internal static string escenaActual = "";

		public static void RegistrarEscena(string nombre, Action crear) { escenas.Add((nombre, crear)); }
		public static IEnumerable<string> Escenas { get { return escenas.Select(e => e.nombre); } }
		internal static int Indice(string nombre) { return escenas.FindIndex(e => e.nombre == nombre); }
		internal static string Nombre(int indice) { return indice >= 0 && indice < escenas.Count ? escenas[indice].nombre : null; }
		public static IList<GameObject> Objetos { get { return objetos.Where(g => !g.destruido).ToList(); } }

		/// <summary>Clears every object, the scenes' state and the clock (a fresh player).</summary>
		public static void Reiniciar()
		{
			foreach (var g in objetos.ToArray()) Eliminar(g);
			objetos.Clear(); porDestruir.Clear(); escenas.Clear();
			escenaPendiente = null; escenaActual = ""; acumulado = 0;
			Time.timeScale = 1; Time.time = 0; Time.frameCount = 0; Time.deltaTime = 0;
			Application.targetFrameRate = -1;
			Input.Limpiar(); Input.acceleration = Vector3.zero;
			GUI.Limpiar();
		}

		internal static void Registrar(GameObject g) { objetos.Add(g); }

		/// <summary>Makes an object a prefab: an asset outside the scene that Instantiate copies.</summary>
		public static GameObject Prefab(GameObject g)
		{
			GameObject.Recorrer(g, x => objetos.Remove(x));
			return g;
		}

		internal static void Agregado(Component c)
		{
			if (!cargando && c is MonoBehaviour m) Despertar(m);
		}

		static void Despertar(MonoBehaviour m)
		{
			if (m.despierto || m.destruido || !m.gameObject.activeInHierarchy) return;
			m.despierto = true;
			Llamar(m, "Awake", null);
			if (m.enabled && !m.destruido && m.gameObject.activeInHierarchy) Llamar(m, "OnEnable", null);
		}

		internal static Dictionary<GameObject, bool> Activos(GameObject raiz)
		{
			var d = new Dictionary<GameObject, bool>();
			GameObject.Recorrer(raiz, g => d[g] = g.activeInHierarchy);
			return d;
		}

		internal static void CambioActivo(Dictionary<GameObject, bool> antes)
		{
			if (cargando) return;
			foreach (var par in antes)
			{
				bool ahora = par.Key.activeInHierarchy;
				if (ahora == par.Value) continue;
				foreach (var m in par.Key.componentes.OfType<MonoBehaviour>().ToArray())
				{
					if (ahora)
					{
						if (!m.despierto) Despertar(m);
						else if (m.enabled) Llamar(m, "OnEnable", null);
					}
					else
					{
						m.corrutinas.Clear();
						if (m.despierto && m.enabled) Llamar(m, "OnDisable", null);
					}
				}
			}
		}

		/// <summary>Calls a message by name, private and parameterless forms included; an error is
		/// printed and the run goes on, as in Unity's console.</summary>
		internal static void Llamar(MonoBehaviour m, string nombre, object arg)
		{
			var clave = (m.GetType(), nombre);
			if (!metodos.TryGetValue(clave, out var lista))
			{
				var l = new List<MethodInfo>();
				for (var t = m.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					l.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == nombre && x.GetParameters().Length <= 1 && !x.IsAbstract));
				metodos[clave] = lista = l.ToArray();
			}
			MethodInfo mi = lista.FirstOrDefault(x => x.GetParameters().Length == 1 && arg != null && x.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
				?? lista.FirstOrDefault(x => x.GetParameters().Length == 0);
			if (mi == null) return;
			try
			{
				object r = mi.Invoke(m, mi.GetParameters().Length == 0 ? null : new[] { arg });
				if (r is IEnumerator e) m.StartCoroutine(e);
			}
			catch (TargetInvocationException ex)
			{
				Imprimir(ex.InnerException.GetType().Name + ": " + ex.InnerException.Message + " (" + m.GetType().Name + "." + nombre + ")");
			}
		}

		internal static void Avanzar(Coroutine c)
		{
			bool sigue;
			try { sigue = c.rutina.MoveNext(); }
			catch (Exception ex) { Imprimir(ex.GetType().Name + ": " + ex.Message + " (" + c.duenio.GetType().Name + " coroutine)"); sigue = false; }
			if (!sigue) { c.terminada = true; return; }
			object y = c.rutina.Current;
			c.espera = y is WaitForSeconds w ? (object)(Time.time + w.segundos) : y;
			c.cuadro = Time.frameCount;
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (var g in objetos.ToArray())
				if (!g.destruido && g.activeInHierarchy)
					foreach (var c in g.componentes.ToArray())
						if (c is MonoBehaviour m && !m.destruido) yield return m;
		}

		static void Mensaje(string nombre)
		{
			foreach (var m in Scripts())
				if (m.enabled && m.iniciado && m.gameObject.activeInHierarchy && !m.destruido) Llamar(m, nombre, null);
		}

		/// <summary>Calls Start on the scripts that have not started: in each frame before its
		/// updates, and before a click, which Unity delivers in a frame's Update.</summary>
		public static void Iniciar()
		{
			foreach (var m in Scripts())
				if (m.despierto && m.enabled && !m.iniciado) { m.iniciado = true; Llamar(m, "Start", null); }
		}

		static void Reanudar(bool finDeCuadro)
		{
			foreach (var m in Scripts())
				foreach (var c in m.corrutinas.ToArray())
				{
					if (c.terminada || !m.gameObject.activeInHierarchy) continue;
					bool lista = finDeCuadro ? c.espera is WaitForEndOfFrame
						: c.espera is float fin ? Time.time >= fin - 1e-5f && Time.frameCount > c.cuadro
						: !(c.espera is WaitForEndOfFrame) && Time.frameCount > c.cuadro;
					if (lista) Avanzar(c);
				}
			foreach (var m in Scripts()) m.corrutinas.RemoveAll(c => c.terminada);
		}

		/// <summary>Plays one frame of 0.02 s real time.</summary>
		public static void Cuadro()
		{
			Time.frameCount++;
			Iniciar();
			acumulado += PasoFijo * Time.timeScale;
			while (acumulado >= PasoFijo - 1e-6)
			{
				acumulado -= PasoFijo;
				Time.deltaTime = PasoFijo;
				Mensaje("FixedUpdate");
				Physics.Paso();
			}
			Time.deltaTime = PasoFijo * Time.timeScale;
			Time.time += Time.deltaTime;
			Iniciar();
			Input.Arrastre();
			Mensaje("Update");
			Reanudar(false);
			Mensaje("LateUpdate");
			GUI.Inicio();
			Mensaje("OnGUI");
			GUI.Fin();
			dibujando = true;
			Reanudar(true);
			dibujando = false;
			Input.FinDeCuadro();
			foreach (var d in porDestruir.ToArray())
				if (d.tiempo <= Time.time) { porDestruir.Remove(d); Eliminar(d.obj); }
			CargarPendiente();
			PlayerPrefs.Save();
		}

		internal static void PedirEscena(string nombre) { escenaPendiente = nombre; }

		/// <summary>Does the load that Application.LoadLevel asked for (at the end of a frame).</summary>
		public static void CargarPendiente()
		{
			if (escenaPendiente != null) { string e = escenaPendiente; escenaPendiente = null; Cargar(e); }
		}

		public static IList<Component> Componentes(GameObject g) { return g.componentes.Where(c => !c.destruido).ToList(); }

		/// <summary>Loads a scene now: every object not kept by DontDestroyOnLoad goes, the render
		/// settings (fog) are the scene's own, the scene's builder runs, then its scripts wake.</summary>
		public static void Cargar(string nombre)
		{
			int i = Indice(nombre);
			if (i < 0) { Imprimir("Scene '" + nombre + "' couldn't be loaded because it has not been added to the build settings"); return; }
			foreach (var g in objetos.ToArray())
				if (g.transform.parent == null && !g.conservar) Eliminar(g);
			escenaActual = nombre;
			GUI.Limpiar();
			RenderSettings.Reiniciar();
			cargando = true;
			try { escenas[i].crear(); }
			finally { cargando = false; }
			foreach (var m in Scripts()) Despertar(m);
		}

		internal static void Destruir(Object obj, float t)
		{
			porDestruir.Add((obj, t <= 0 ? float.MinValue : Time.time + t));
		}

		static void Eliminar(Object obj)
		{
			if (obj.destruido) return;
			if (obj is GameObject g)
			{
				foreach (var h in g.transform.hijos.ToArray()) Eliminar(h.gameObject);
				bool activo = g.activeInHierarchy;
				foreach (var c in g.componentes.ToArray()) QuitarComponente(c, activo);
				g.transform.SetParent(null, false);
				g.destruido = true;
				objetos.Remove(g);
			}
			else if (obj is Transform tr) Eliminar(tr.gameObject);
			else if (obj is Component c) { QuitarComponente(c, c.gameObject.activeInHierarchy); c.gameObject.componentes.Remove(c); }
			else obj.destruido = true;
		}

		static void QuitarComponente(Component c, bool activo)
		{
			if (c is MonoBehaviour m)
			{
				m.corrutinas.Clear();
				if (activo && m.despierto && m.enabled) Llamar(m, "OnDisable", null);
			}
			c.destruido = true;
		}

		/// <summary>Instantiate: copies the object with its children and components; references
		/// inside the copied hierarchy point at the copies, as in Unity.</summary>
		internal static T Clonar<T>(T original, Vector3? pos, Quaternion? rot) where T : Object
		{
			GameObject fuente = original as GameObject ?? (original as Component)?.gameObject;
			if (fuente == null) return original;
			var mapa = new Dictionary<object, object>();
			bool antes = cargando;
			cargando = true;
			GameObject copia;
			try
			{
				copia = Copiar(fuente, null, mapa);
				copia.name = fuente.name + "(Clone)";
				foreach (var par in mapa.ToArray())
					if (par.Key is Component c && !(c is Transform)) CopiarCampos(c, (Component)par.Value, mapa);
			}
			finally { cargando = antes; }
			if (pos.HasValue) copia.transform.position = pos.Value;
			if (rot.HasValue) copia.transform.rotation = rot.Value;
			if (!cargando) GameObject.Recorrer(copia, g => { foreach (var m in g.componentes.OfType<MonoBehaviour>().ToArray()) Despertar(m); });
			return (T)mapa[original];
		}

		static GameObject Copiar(GameObject g, Transform padre, Dictionary<object, object> mapa)
		{
			var n = new GameObject(g.name) { activo = g.activo };
			mapa[g] = n; mapa[g.transform] = n.transform;
			if (padre != null) n.transform.SetParent(padre, false);
			n.transform.localPosition = g.transform.localPosition;
			n.transform.localRotation = g.transform.localRotation;
			n.transform.localScale = g.transform.localScale;
			foreach (var c in g.componentes)
				if (!(c is Transform)) { var k = n.AddComponent(c.GetType()); mapa[c] = k; }
			foreach (var h in g.transform.hijos) Copiar(h.gameObject, n.transform, mapa);
			return n;
		}

		static void CopiarCampos(Component de, Component a, Dictionary<object, object> mapa)
		{
			for (var t = de.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					object v = f.GetValue(de);
					if (v != null && mapa.TryGetValue(v, out var nuevo)) v = nuevo;
					f.SetValue(a, v);
				}
			if (de is Behaviour b) ((Behaviour)a).enabled = b.enabled;
		}
	}
}
