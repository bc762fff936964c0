/*
 * Draws an immediate-mode HUD and pause menu, and counts a score. The static pausa flag chooses
 * which screen OnGUI draws. While it is false, res_1280x720 draws the in-game panel along with a
 * pause button that sets Time.timeScale to 0. While it is true, a full-screen menu with return and
 * restart buttons is drawn, together with the goal panel from logros. FixedUpdate refreshes the
 * screen size, icons and score that OnGUI reads, so all three freeze while timeScale is 0. Every
 * rectangle is a fraction of the screen size, so the layout scales with the window.
 */
using System;using Boo.Lang;using Boo.Lang.Runtime;using UnityEngine;[System.Serializable]
public class Gui_juego : MonoBehaviour {
	/// <summary>
	/// Shared by every instance and kept across scene loads, which is why Start has to reset it.
	/// </summary>
	[NonSerialized]
	public static bool pausa;
	public Texture fondo;
	public Texture fondo_p;
	public Texture fondo_l;
	public Texture fond_dec1;
	public Texture fond_dec2;
	public Texture fond_dec3;
	public Texture fond_dec4;
	public Texture icono_a;
	public Texture icono_b;
	private Texture icono1;
	private Texture icono2;
	private Texture icono3;
	/// <summary>
	/// Screen width and height in pixels, copied each physics step; every OnGUI rectangle is built
	/// from them.
	/// </summary>
	private float ancho;
	private float alto;
	private int explosion;
	/// <summary>
	/// Score: one point per physics step, shown zero-padded by ceros.
	/// </summary>
	private int puntos;
	/// <summary>
	/// Number of characters ceros pads the score to.
	/// </summary>
	private int largo = 8;
	public GUISkin skin_pausa;
	public GUISkin skin_m_pau;
	public GUISkin skin_tx_p;
	public GUISkin skin_tx_ps;
	public GUISkin skin_tx_g;
	public GUISkin skin_tx_lo;

	/// <summary>
	/// Both the static pausa and the global timeScale outlive a restart through LoadLevel, so
	/// without these two lines a restart pressed while paused would begin frozen.
	/// </summary>
	public virtual void Start(){
		pausa = false;
		Time.timeScale = 1;
	}

	public virtual void FixedUpdate(){
		ancho = Screen.width;
		alto = Screen.height;
		// With a fixed step of 0.02 s this adds 50 points per second of unpaused play.
		puntos++;
		// Goal rows one and two show icono_a and row three shows icono_b; logros reads these
		// copies.
		icono1 = icono_a;
		icono2 = icono_a;
		icono3 = icono_b;
	}

	public virtual void OnGUI(){
		// Worked layout at 1280x720: the three buttons sit at x 768 and y 432, 504 and 576, each
		// 426.7 by 72, so they stack with no gap.
		if(pausa){
			GUI.DrawTexture(new Rect(0, 0, ancho, alto), (Texture)fondo);
			GUI.DrawTexture(new Rect(ancho - ancho/4, 0, ancho/4, alto), (Texture)fond_dec3);
			GUI.DrawTexture(new Rect(0, alto/4, ancho, alto - alto/4), (Texture)fond_dec4);
			GUI.skin = skin_m_pau;
			// Each label is drawn first, and then a button with the same rectangle and text is
			// drawn on top of it.
			GUI.Label(new Rect(ancho-1.6f*(ancho/4), alto-1.6f*(alto/4), ancho/3, alto/10), "REGRESAR");
			if(GUI.Button(new Rect(ancho-1.6f*(ancho/4), alto-1.6f*(alto/4), ancho/3, alto/10), "REGRESAR")){
				// Restores normal time before clearing the flag, undoing what the pause button
				// did.
				Time.timeScale = 1;
				pausa = false;
			}
			GUI.Label(new Rect(ancho-1.6f*(ancho/4), alto-1.2f*(alto/4), ancho/3, alto/10), "REINICIAR");
			if(GUI.Button(new Rect(ancho-1.6f*(ancho/4), alto-1.2f*(alto/4), ancho/3, alto/10), "REINICIAR")){
				// Reloads the current scene; Start then resets pausa and timeScale.
				Application.LoadLevel(Application.loadedLevel);
			}
			GUI.Label(new Rect(ancho-1.6f*(ancho/4), alto-0.8f*(alto/4), ancho/3, alto/10), "SALIR");
			if(GUI.Button(new Rect(ancho-1.6f*(ancho/4), alto-0.8f*(alto/4), ancho/3, alto/10), "SALIR")){}
			logros();
		}else{
			// The panel is drawn first so that the pause button lands on top of it.
			res_1280x720();
			GUI.skin = skin_pausa;
			GUI.Label(new Rect(0, 0, ancho/8, alto/7), " II   ");
			if(GUI.Button(new Rect(0, 0, ancho/8, alto/7), " II   ")){
				// A timeScale of 0 halts physics steps, so puntos, ancho and alto keep their last
				// values until play resumes.
				Time.timeScale = 0;
				pausa = true;
			}
		}
	}

	/// <summary>
	/// Draws three goal rows, each made of a background strip, an icon and a text; it is called
	/// only from the paused branch of OnGUI.
	/// </summary>
	public virtual void logros(){
		string meta = "Pasar por de la barrera (patrullas),  (5) veces (una sesion sin recibir daños)";
		string meta2 = "Pasar por de la barrera (patrullas), (10) veces (una sesion sin recibir daños)";
		string meta3 = "Pasar por de la barrera (patrullas), (15) veces (una sesion sin recibir daños)";
		Texture i1 = icono1;
		Texture i2 = icono2;
		Texture i3 = icono3;
		// Rows start at alto/30 and step by alto/5 plus alto/30. At 720 pixels high they sit at y
		// 24, 192 and 360, each 144 tall with a 24-pixel gap.
		GUI.DrawTexture(new Rect(0, alto/30, ancho-ancho/3.3f, alto/5), (Texture)fondo_l);
		GUI.DrawTexture(new Rect(0, 2*alto/30+alto/5, ancho-ancho/3.3f, alto/5), (Texture)fondo_l);
		GUI.DrawTexture(new Rect(0, 3*alto/30+2*alto/5, ancho-ancho/3.3f, alto/5), (Texture)fondo_l);
		GUI.DrawTexture(new Rect(ancho/25, alto/30, ancho/12, alto/5), (Texture)i1, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(ancho/25, 2*(alto/30)+alto/5, ancho/12, alto/5), (Texture)i2, ScaleMode.ScaleToFit);
		GUI.DrawTexture(new Rect(ancho/25, 3*(alto/30)+2*alto/5, ancho/12, alto/5), (Texture)i3, ScaleMode.ScaleToFit);
		GUI.skin = skin_tx_lo;
		// The text column starts at ancho/8, just right of the icon, which ends at ancho/25 +
		// ancho/12.
		GUI.Label(new Rect(ancho/8, alto/30, ancho-ancho/2.2f, alto/5), meta);
		GUI.Label(new Rect(ancho/8, 2*alto/30+alto/5, ancho-ancho/2.2f, alto/5), meta2);
		GUI.Label(new Rect(ancho/8, 3*alto/30+2*alto/5, ancho-ancho/2.2f, alto/5), meta3);
	}

	/// <summary>
	/// Draws the in-game panel: a background, two decorations, a right-hand column of three stats
	/// and a left-hand column of score lines.
	/// </summary>
	public virtual void res_1280x720(){
		GUI.DrawTexture(new Rect(0,0, ancho, alto), (Texture)fondo_p);
		GUI.DrawTexture(new Rect(0,0, ancho/4.2f, alto/4.6f), (Texture)fond_dec1);
		GUI.DrawTexture(new Rect(ancho-ancho/8, 0, ancho/8, alto/2.4f), (Texture)fond_dec2);
		GUI.skin = skin_tx_g;
		// Right column: values at ancho - ancho/15 and captions at ancho - ancho/12, in rows at
		// alto/30 plus 0, 1.2 and 2.4 times alto/20 (24, 67.2 and 110.4 at 720 high).
		GUI.Label(new Rect(ancho-ancho/15, alto/30+0*(alto/20), ancho/20, alto/18), "33");
		GUI.skin = skin_tx_ps;
		// Each caption is drawn twice in the same rectangle, first with skin_tx_ps and then with
		// skin_tx_p, so the second drawing lies on top.
		GUI.Label(new Rect(ancho-ancho/12, alto/30+0*(alto/20), ancho/20, alto/18), "VIDAS");
		GUI.skin = skin_tx_p;
		GUI.Label(new Rect(ancho-ancho/12, alto/30+0*(alto/20), ancho/20, alto/18), "VIDAS");
		GUI.skin = skin_tx_g;
		GUI.Label(new Rect(ancho-ancho/15, alto/30+1.2f*(alto/20), ancho/20, alto/18), explosion.ToString());
		GUI.skin = skin_tx_ps;
		GUI.Label(new Rect(ancho-ancho/12, alto/30+1.2f*(alto/20), ancho/20, alto/18), "PODER");
		GUI.skin = skin_tx_p;
		GUI.Label(new Rect(ancho-ancho/12, alto/30+1.2f*(alto/20), ancho/20, alto/18), "PODER");
		GUI.skin = skin_tx_g;
		GUI.Label(new Rect(ancho-ancho/15, alto/30+2.4f*(alto/20), ancho/20, alto/18), "33");
		GUI.skin = skin_tx_ps;
		GUI.Label(new Rect(ancho-ancho/12, alto/30+2.4f*(alto/20), ancho/18, alto/18), "ESCUDO");
		GUI.skin = skin_tx_p;
		GUI.Label(new Rect(ancho-ancho/12, alto/30+2.4f*(alto/20), ancho/18, alto/18), "ESCUDO");
		GUI.skin = skin_tx_g;
		// The score row goes through ceros so the number always shows at least eight characters.
		GUI.Label(new Rect(ancho/12, alto/30+0*(alto/20), ancho/8, alto/10), ceros());
		GUI.skin = skin_tx_ps;
		GUI.Label(new Rect(ancho/16, alto/30+0*(alto/20), ancho/8, alto/10), "PUNTOS");
		GUI.skin = skin_tx_p;
		GUI.Label(new Rect(ancho/16, alto/30+0*(alto/20), ancho/8, alto/10), "PUNTOS");
		GUI.skin = skin_tx_g;
		GUI.Label(new Rect(ancho/12, alto/30+1.2f*(alto/20), ancho/8, alto/10), "00000000");
		GUI.skin = skin_tx_ps;
		GUI.Label(new Rect(ancho/16, alto/30+1.2f*(alto/20), ancho/8, alto/10), "PUNTOS EXTRA");
		GUI.skin = skin_tx_p;
		GUI.Label(new Rect(ancho/16, alto/30+1.2f*(alto/20), ancho/8, alto/10), "PUNTOS EXTRA");
		GUI.skin = skin_tx_g;
		GUI.Label(new Rect(ancho/12, alto/30+2.4f*(alto/20), ancho/8, alto/10), "00000000");
		GUI.skin = skin_tx_ps;
		GUI.Label(new Rect(ancho/16, alto/30+2.4f*(alto/20), ancho/8, alto/10), "DINERO");
		GUI.skin = skin_tx_p;
		GUI.Label(new Rect(ancho/16, alto/30+2.4f*(alto/20), ancho/8, alto/10), "DINERO");
	}

	/// <summary>
	/// Pads puntos with leading zeros to largo characters. For example, 123 has 3 digits, so the
	/// loop adds 8 - 3 = 5 zeros, giving 00000123. A score with largo or more digits gets no zeros
	/// and is shown in full.
	/// </summary>
	public virtual string ceros(){
		int i = default(int);
		string txt = null;
		i=0;
		for(; i < largo-puntos.ToString().Length; i++){
			txt = RuntimeServices.op_Addition(txt, "0");
		}
		txt = RuntimeServices.op_Addition(txt, puntos.ToString());
		return txt;
	}
}
