/*
 * Pulses this object's material colour from black toward blue, red or the inspector's anaranjado
 * colour. A phase value ramps by 0.09 each physics step and restarts after passing 1.
 */
using System;
using UnityEngine;

[Serializable]
public class parapadeo_luz : MonoBehaviour
{
	public bool azul;

	public bool rojo;

	public bool amar;

	private Color lerpedColor = Color.black;

	private float parpadeo;

	public Color anaranjado;

	public virtual void Start()
	{
		parpadeo = 0f;
	}

	public virtual void FixedUpdate()
	{
		// The phase runs 0.09, 0.18 and so on. At step 12 it is 1.08, Lerp clamps it to full
		// colour for that frame, and the check below resets it to 0.
		parpadeo += 0.09f;
		if (azul)
		{
			lerpedColor = Color.Lerp(Color.black, Color.blue, parpadeo);
		}
		if (rojo)
		{
			lerpedColor = Color.Lerp(Color.black, Color.red, parpadeo);
		}
		// Later checks overwrite earlier ones, so amar beats rojo and rojo beats azul. With no
		// flag set, the colour stays black.
		if (amar)
		{
			lerpedColor = Color.Lerp(Color.black, anaranjado, parpadeo);
		}
		Renderer renderer = (Renderer)GetComponent(typeof(Renderer));
		renderer.material.color = lerpedColor;
		if (!(parpadeo < 1f))
		{
			parpadeo = 0f;
		}
	}

	public virtual void Main()
	{
	}
}
