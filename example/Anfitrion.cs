// The host: what Unity does for the game and no more. It registers the scenes, runs the frame
// loop, delivers typed input and prints the screen as text. Each command is a method that the
// tests drive too.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Anfitrion
{
	readonly Action<string> salida;

	public Anfitrion(string prefs, Action<string> salida = null)
	{
		this.salida = salida ?? Console.WriteLine;
		Engine.Reiniciar();
		Engine.Imprimir = this.salida;
		PlayerPrefs.Ruta = prefs;
		Escenas.Registrar();
	}

	/// <summary>Starts in the scene, or in the intro where the scene is a level behind the track lock.</summary>
	public void Iniciar(string escena) { Engine.Cargar(Libre(escena) ? escena : "intro"); }

	/// <summary>The menus open these scenes without a purchase (the desert is always open, and the
	/// menu's demo button plays it); the other levels are played from the track choice, behind its
	/// lock (click seleccion cargar_pista).</summary>
	bool Libre(string escena)
	{
		bool libre = Array.IndexOf(Escenas.Nombres, escena) <= Array.IndexOf(Escenas.Nombres, "nivel_1_desierto");
		if (!libre) salida(escena + " is played from the track choice: click seleccion cargar_pista");
		return libre;
	}

	/// <summary>Runs one command a line; '#' starts a comment. The end of the input quits the
	/// game, which saves the prefs.</summary>
	public void Ejecutar(TextReader entrada)
	{
		string linea;
		while ((linea = entrada.ReadLine()) != null) Comando(linea);
		PlayerPrefs.Save();
	}

	public void Comando(string linea)
	{
		try { Orden(linea); }
		catch (FormatException) { salida("bad command: " + linea.Trim()); }
		catch (IndexOutOfRangeException) { salida("bad command: " + linea.Trim()); }
	}

	void Orden(string linea)
	{
		int h = linea.IndexOf('#');
		if (h >= 0) linea = linea.Substring(0, h);
		var p = linea.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return;
		string resto = p.Length > 1 ? string.Join(" ", p.Skip(1)) : null;
		switch (p[0])
		{
			case "frames": Frames(p.Length > 1 ? int.Parse(p[1]) : 1); break;
			case "click": if (p.Length >= 3) Click(p[1], p[2], p.Length > 3 ? string.Join(" ", p.Skip(3)) : null); else salida("usage: click OBJECT METHOD [ARG]"); break;
			case "gui": Gui(resto); break;
			case "touch": Touch(resto); break;
			case "swipe": Swipe(Numero(p[1])); break;
			case "key": Key(resto); break;
			case "drag": Drag(resto); break;
			case "tilt": Tilt(Numero(p[1])); break;
			case "load": Load(resto); break;
			case "show": salida(Show(resto)); break;
			case "prefs": salida(Prefs()); break;
			default: salida("unknown command: " + p[0]); break;
		}
	}

	static string F(float v) { return (Math.Round(v, 2) + 0.0).ToString("0.##", CultureInfo.InvariantCulture); }
	static float Numero(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	GameObject Objeto(string nombre)
	{
		var g = nombre == null ? null : GameObject.Find(nombre);
		if (g == null) salida("no active object named " + nombre);
		return g;
	}

	/// <summary>Plays n frames; what the user held (touch, swipe, key, drag) ends after them.</summary>
	public void Frames(int n)
	{
		for (int i = 0; i < n; i++) Engine.Cuadro();
		Input.Limpiar();
	}

	/// <summary>What a UI button does: calls the method on the components of the object, unless
	/// the button that makes this call is off; a returned value is printed.</summary>
	public void Click(string objeto, string metodo, string arg = null)
	{
		Engine.Iniciar();
		var g = Objeto(objeto);
		if (g == null) return;
		var boton = Escenas.Boton(g, metodo, arg);
		if (boton != null && !(boton.interactable && boton.gameObject.activeInHierarchy)) { salida("button " + boton.name + " is off"); return; }
		bool hecho = false;
		foreach (var c in Engine.Componentes(g).OfType<MonoBehaviour>())
		{
			var m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
				.FirstOrDefault(x => x.Name == metodo && x.GetParameters().Length == (arg == null ? 0 : 1));
			if (m == null) continue;
			hecho = true;
			object valor = arg == null ? null : Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture);
			try { object r = m.Invoke(c, arg == null ? null : new[] { valor }); if (r != null) salida(r.ToString()); }
			catch (TargetInvocationException ex) { salida(ex.InnerException.GetType().Name + ": " + ex.InnerException.Message); }
		}
		if (!hecho) salida("no method " + metodo + " on " + objeto);
	}

	public void Gui(string texto) { GUI.Pulsar(texto); }

	/// <summary>A finger on the object's screen point, through the main camera.</summary>
	public void Touch(string objeto)
	{
		var g = Objeto(objeto);
		if (g == null) return;
		var cam = Camera.main;
		if (cam == null) { salida("no main camera"); return; }
		Vector3 s = cam.WorldToScreenPoint(g.transform.position);
		Input.Tocar(new UnityEngine.Touch { position = new Vector2(s.x, s.y), phase = TouchPhase.Began });
	}

	public void Swipe(float dx)
	{
		Input.Tocar(new UnityEngine.Touch { position = new Vector2(Screen.width / 2, 5), deltaPosition = new Vector2(dx, 0), phase = TouchPhase.Moved });
	}

	public void Key(string nombre) { Input.Tecla(nombre); }

	public void Drag(string objeto)
	{
		var g = Objeto(objeto);
		if (g != null) Input.Arrastrar(g);
	}

	public void Tilt(float x) { Input.acceleration = new Vector3(x, 0, 0); }

	public void Load(string escena)
	{
		if (!Engine.Escenas.Contains(escena)) { salida("unknown scene: " + escena); return; }
		if (!Libre(escena)) return;
		Application.LoadLevel(escena);
		Engine.CargarPendiente();
	}

	/// <summary>The screen as text: the active objects, the last OnGUI pass, then the scene.</summary>
	public string Show(string objeto = null)
	{
		var sb = new StringBuilder();
		if (objeto != null)
		{
			var g = Objeto(objeto);
			if (g == null) return "";
			Arbol(sb, g, 0, true);
			return sb.ToString().TrimEnd();
		}
		foreach (var g in Engine.Objetos.Where(o => o.transform.parent == null && o.activeSelf)) Arbol(sb, g, 0, false);
		foreach (var l in GUI.Llamadas) sb.AppendLine("GUI " + l);
		sb.Append("scene " + Application.loadedLevelName + ", timeScale " + F(Time.timeScale) + ", frame " + Time.frameCount);
		sb.Append(", fog " + (RenderSettings.fog ? RenderSettings.fogMode + " " + RenderSettings.fogColor : "off") + ", targetFrameRate " + Application.targetFrameRate);
		return sb.ToString();
	}

	static void Arbol(StringBuilder sb, GameObject g, int nivel, bool detalle)
	{
		sb.Append(new string(' ', nivel * 2)).Append(g.name).Append(' ').Append(g.transform.position);
		if (detalle) sb.Append(" rot ").Append(g.transform.eulerAngles);
		foreach (var c in Engine.Componentes(g))
		{
			string d = Describir(c, detalle);
			if (d != null) sb.Append(" | ").Append(d);
		}
		sb.AppendLine();
		foreach (Transform h in g.transform)
			if (h.gameObject.activeSelf) Arbol(sb, h.gameObject, nivel + 1, detalle);
	}

	static string Describir(Component c, bool detalle)
	{
		switch (c)
		{
			case Text t: return "Text \"" + t.text.Replace("\n", "\\n") + "\"" + (t.enabled ? "" : " off") + (detalle ? " color " + t.color + " size " + t.resizeTextMaxSize : "");
			case Image i: return "Image fill " + F(i.fillAmount) + (i.enabled ? " shown" : " hidden") + (i.sprite != null ? " " + i.sprite.name : "");
			case Button b: return "Button " + (b.interactable ? "interactable" : "not interactable");
			case Canvas cv: return cv.enabled ? "Canvas" : "Canvas off";
			case AudioSource a: return "Audio " + (a.isPlaying ? "playing" : "stopped") + (a.mute ? " muted" : "");
			case GUIText gt: return "GUIText \"" + gt.text + "\"";
			case Camera cam: return "Camera fov " + F(cam.fieldOfView) + (cam.enabled ? "" : " off");
			case Renderer r:
				string s = r.enabled ? "Renderer" : "Renderer off";
				if (detalle) foreach (var m in r.sharedMaterials) s += " " + Material(m);
				return s;
			case WheelCollider w when detalle: return "WheelCollider motorTorque " + F(w.motorTorque) + " steerAngle " + F(w.steerAngle);
			case Collider col: return col.enabled ? null : col.GetType().Name + " off";
			case Behaviour b: return b.enabled ? null : b.GetType().Name + " off";
			default: return null;
		}
	}

	static string Material(Material m)
	{
		if (m == null) return "[none]";
		var partes = m.colores.Select(p => p.Key + "=" + p.Value)
			.Concat(m.texturas.Select(p => p.Key + "=" + (p.Value == null ? "none" : p.Value.name)))
			.Concat(m.desplazamientos.Select(p => p.Key + " offset " + p.Value));
		return "[" + m.name + (partes.Any() ? ": " + string.Join(", ", partes) : "") + "]";
	}

	public string Prefs() { return string.Join(Environment.NewLine, PlayerPrefs.Lineas()); }
}
