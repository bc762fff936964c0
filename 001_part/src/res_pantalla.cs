/*
 * Writes the current screen width and height into this object's GUIText every frame, for example
 * "resolucion : 1920x1080".
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class res_pantalla : MonoBehaviour
{
	private int ancho;

	private int alto;

	public virtual void Update()
	{
		// Reading Screen every frame keeps the text current after a resize or orientation change.
		ancho = Screen.width;
		alto = Screen.height;
		GUIText gUIText = (GUIText)GetComponent(typeof(GUIText));
		gUIText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("resolucion : ", ancho.ToString()), "x"), alto.ToString());
	}

	public virtual void Main()
	{
	}
}
