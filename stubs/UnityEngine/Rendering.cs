// Stand-in for Unity's rendering, audio and immediate-mode GUI, kept as data: nothing is drawn or
// heard. Renderers, materials, textures, cameras, audio sources and fog hold what the scripts set;
// GUI records each call of an OnGUI pass and answers the button the host pressed. Part of the
// plain Unity engine stand-in.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public enum TextureFormat { RGB24 = 3 }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { name = "Texture2D " + width + "x" + height; }
		/// <summary>Reads the screen, which here is blank; outside the drawing frame (an end-of-frame
		/// coroutine) Unity reads nothing and logs its error.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			if (!Engine.dibujando) Debug.Log("ReadPixels was called to read pixels from system frame buffer, while not inside drawing frame.");
		}
		public void Apply() { }
	}

	public class Sprite : Object { }

	/// <summary>Colours, textures, offsets and floats by property name.</summary>
	public class Material : Object
	{
		public readonly Dictionary<string, Color> colores = new Dictionary<string, Color>();
		public readonly Dictionary<string, Texture> texturas = new Dictionary<string, Texture>();
		public readonly Dictionary<string, Vector2> desplazamientos = new Dictionary<string, Vector2>();
		public readonly Dictionary<string, float> valores = new Dictionary<string, float>();

		public Material(string name) { this.name = name; }
		public Material(Material source)
		{
			name = source.name;
			foreach (var p in source.colores) colores[p.Key] = p.Value;
			foreach (var p in source.texturas) texturas[p.Key] = p.Value;
			foreach (var p in source.desplazamientos) desplazamientos[p.Key] = p.Value;
			foreach (var p in source.valores) valores[p.Key] = p.Value;
		}

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public void SetColor(string n, Color c) { colores[n] = c; }
		public Color GetColor(string n) { return colores.TryGetValue(n, out var c) ? c : new Color(0, 0, 0, 0); }
		public void SetTexture(string n, Texture t) { texturas[n] = t; }
		public Texture GetTexture(string n) { return texturas.TryGetValue(n, out var t) ? t : null; }
		public void SetTextureOffset(string n, Vector2 o) { desplazamientos[n] = o; }
		public Vector2 GetTextureOffset(string n) { return desplazamientos.TryGetValue(n, out var o) ? o : Vector2.zero; }
		public void SetFloat(string n, float v) { valores[n] = v; }

		/// <summary>Blends colours and floats from start to end.</summary>
		public void Lerp(Material start, Material end, float t)
		{
			foreach (var p in start.colores) if (end.colores.ContainsKey(p.Key)) colores[p.Key] = Color.Lerp(p.Value, end.colores[p.Key], t);
			foreach (var p in start.valores) if (end.valores.ContainsKey(p.Key)) valores[p.Key] = Mathf.Lerp(p.Value, end.valores[p.Key], t);
		}
	}

	/// <summary>material / materials give this renderer's own copies (made on first use after the
	/// materials are set), as in Unity; sharedMaterials are the assets themselves.</summary>
	public class Renderer : Component
	{
		bool activado = true;
		public bool enabled { get { return activado; } set { activado = value; } }
		public Material[] sharedMaterials = new Material[0];
		bool propios;

		public Material[] materials
		{
			get
			{
				if (!propios)
				{
					propios = true;
					for (int i = 0; i < sharedMaterials.Length; i++) sharedMaterials[i] = new Material(sharedMaterials[i]) { name = sharedMaterials[i].name + " (Instance)" };
				}
				return sharedMaterials;
			}
		}
		public Material material
		{
			get { return materials.Length > 0 ? materials[0] : null; }
			set { sharedMaterials = new[] { value }; propios = false; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (var g in Engine.objetos)
					if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		float Tan { get { return (float)System.Math.Tan(fieldOfView * System.Math.PI / 360.0); } }
		float Aspecto { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			float nx = p.x / Screen.width * 2 - 1, ny = p.y / Screen.height * 2 - 1;
			return new Ray(transform.position, transform.rotation * new Vector3(nx * Tan * Aspecto, ny * Tan, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			if (l.z <= 0) return new Vector3(-1, -1, l.z);
			return new Vector3((l.x / l.z / (Tan * Aspecto) + 1) / 2 * Screen.width, (l.y / l.z / Tan + 1) / 2 * Screen.height, l.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public enum FogMode { Linear = 1, ExponentialSquared = 3 }

	public static class RenderSettings
	{
		public static bool fog;
		public static FogMode fogMode;
		public static Color fogColor;
		public static float fogDensity;

		/// <summary>Each scene loads with Unity's defaults: a scene that sets no fog has none.</summary>
		internal static void Reiniciar() { fog = false; fogMode = FogMode.ExponentialSquared; fogColor = Color.gray; fogDensity = 0.01f; }
	}

	public enum ScaleMode { StretchToFill, ScaleToFit }
	public enum TextAnchor { LowerCenter }

	public class GUISkin : Object { }

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	/// <summary>Immediate-mode GUI: each call of the last OnGUI pass is recorded as a line; Button
	/// returns true for the caption the host pressed for this pass.</summary>
	public static class GUI
	{
		static readonly List<string> llamadas = new List<string>();
		static List<string> ultimas = new List<string>();
		static string pulsado, pulsadoAhora;
		public static GUISkin skin;

		public static IList<string> Llamadas { get { return ultimas; } }
		public static void Pulsar(string caption) { pulsado = caption; }

		internal static void Inicio() { llamadas.Clear(); pulsadoAhora = pulsado; pulsado = null; }
		internal static void Fin() { ultimas = new List<string>(llamadas); }
		internal static void Limpiar() { llamadas.Clear(); ultimas.Clear(); pulsado = pulsadoAhora = null; skin = null; }

		public static bool Button(Rect position, string text)
		{
			llamadas.Add("Button " + position + " \"" + text + "\"");
			if (pulsadoAhora != text) return false;
			pulsadoAhora = null;
			return true;
		}
		public static void Label(Rect position, string text) { llamadas.Add("Label " + position + " \"" + text + "\""); }
		public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			llamadas.Add("DrawTexture " + position + " " + (image == null ? "none" : image.name));
		}
	}
}
