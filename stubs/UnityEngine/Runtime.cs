// Stand-in for Unity's player services: Time, Application, Screen, Debug, PlayerPrefs and Input.
// Part of the plain Unity engine stand-in; the host sets the input and the prefs file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float time;
		public static int frameCount;
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static void LoadLevel(string name) { Engine.PedirEscena(name ?? ""); }
		public static void LoadLevel(int index) { Engine.PedirEscena(Engine.Nombre(index) ?? index.ToString()); }
		public static string loadedLevelName { get { return Engine.escenaActual; } }
		public static int loadedLevel { get { return Engine.Indice(Engine.escenaActual); } }
		public static void OpenURL(string url) { Engine.Imprimir("OpenURL: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Imprimir(message == null ? "Null" : message.ToString()); }
	}

	/// <summary>Unity keeps PlayerPrefs on disk; here one text file whose path the host sets, a line
	/// per key: "plain" or "obscured" (the anti-cheat library's own key space), the key, "int" or
	/// "string", the value, tab-separated.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> normales = new Dictionary<string, object>();
		internal static readonly Dictionary<string, object> ocultas = new Dictionary<string, object>();
		static string ruta;
		static bool cambiado;

		public static string Ruta
		{
			get { return ruta; }
			set
			{
				ruta = value;
				normales.Clear(); ocultas.Clear();
				if (ruta == null || !File.Exists(ruta)) return;
				foreach (var linea in File.ReadAllLines(ruta))
				{
					var p = linea.Split('\t');
					if (p.Length < 4) continue;
					var d = p[0] == "obscured" ? ocultas : normales;
					string v = string.Join("\t", p.Skip(3)).Replace("\\n", "\n");
					d[p[1]] = p[2] == "int" ? (object)int.Parse(v) : v;
				}
			}
		}

		/// <summary>Writes the prefs file: at the end of each frame and when the game quits.</summary>
		public static void Save()
		{
			if (!cambiado || ruta == null) return;
			cambiado = false;
			File.WriteAllLines(ruta, Lineas());
		}

		public static IEnumerable<string> Lineas()
		{
			foreach (var (tipo, d) in new[] { ("plain", normales), ("obscured", ocultas) })
				foreach (var par in d.OrderBy(x => x.Key, StringComparer.Ordinal))
					yield return tipo + "\t" + par.Key + "\t" + (par.Value is int ? "int" : "string") + "\t" + par.Value.ToString().Replace("\n", "\\n");
		}

		internal static int Entero(Dictionary<string, object> d, string key) { return d.TryGetValue(key, out var v) && v is int i ? i : 0; }
		internal static string Texto(Dictionary<string, object> d, string key) { return d.TryGetValue(key, out var v) && v is string s ? s : ""; }
		internal static void Poner(Dictionary<string, object> d, string key, object v) { d[key] = v; cambiado = true; }

		public static int GetInt(string key) { return Entero(normales, key); }
		public static void SetInt(string key, int value) { Poner(normales, key, value); }
	}

	public enum TouchPhase { Began, Moved, Stationary }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>Input that the host sets for the next frames: touches (a finger that is put down
	/// has begun in its first frame and is stationary after it), held keys, the device's tilt, and
	/// the object the mouse holds (OnMouseDrag each frame, OnMouseUp on release).</summary>
	public static class Input
	{
		static readonly List<Touch> toques = new List<Touch>();
		static readonly HashSet<string> teclas = new HashSet<string>();
		static GameObject arrastrado;
		public static Vector3 acceleration;

		public static int touchCount { get { return toques.Count; } }
		public static Touch GetTouch(int i) { return toques[i]; }
		public static bool GetKey(string name) { return teclas.Contains(name); }
		public static float GetAxis(string axisName)
		{
			if (axisName == "Horizontal") return (teclas.Contains("right") ? 1 : 0) - (teclas.Contains("left") ? 1 : 0);
			if (axisName == "Vertical") return (teclas.Contains("up") ? 1 : 0) - (teclas.Contains("down") ? 1 : 0);
			return 0;
		}

		public static void Tocar(Touch t) { toques.Add(t); }
		public static void Tecla(string name) { teclas.Add(name); }
		public static void Arrastrar(GameObject g) { arrastrado = g; }

		/// <summary>Ends what the host held during the last frames.</summary>
		public static void Limpiar()
		{
			toques.Clear(); teclas.Clear();
			if (arrastrado != null && arrastrado.activeInHierarchy) arrastrado.SendMessage("OnMouseUp");
			arrastrado = null;
		}

		internal static void FinDeCuadro()
		{
			for (int i = 0; i < toques.Count; i++)
			{
				var t = toques[i];
				if (t.phase == TouchPhase.Began) { t.phase = TouchPhase.Stationary; toques[i] = t; }
			}
		}

		internal static void Arrastre() { if (arrastrado != null && arrastrado.activeInHierarchy) arrastrado.SendMessage("OnMouseDrag"); }
	}
}
