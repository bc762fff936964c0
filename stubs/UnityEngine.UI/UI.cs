// Stand-in for Unity's uGUI (UnityEngine.UI): canvases, texts, images and buttons kept as data.
// Nothing is drawn; the host prints what they hold. Part of the plain Unity engine stand-in.
namespace UnityEngine
{
	public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string texto = "";
		/// <summary>Null is kept as empty, as in uGUI.</summary>
		public string text { get { return texto; } set { texto = value ?? ""; } }
		public Color color = Color.white;
		public int resizeTextMaxSize = 40;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	/// <summary>A button's click is what the host's "click" command does; the button holds whether
	/// it takes clicks and its image.</summary>
	public class Button : Behaviour
	{
		public bool interactable = true;
		public Image image { get { return GetComponent<Image>(); } }
	}
}
