/*
 * Shows a counter that rises by one every physics step, as a zero-padded string in this object's
 * GUIText.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class puntos : MonoBehaviour
{
	private int bd;

	private int largo = 10;

	public virtual void FixedUpdate()
	{
		bd++;
		GUIText gUIText = (GUIText)GetComponent(typeof(GUIText));
		gUIText.text = ceros();
	}

	public virtual string ceros()
	{
		int num = 0;
		string text = null;
		num = 0;
		// The loop pads with largo minus the digit count in zeros. For example, bd 123 gets seven
		// zeros. Once bd has ten digits, no padding is added.
		for (; num < largo - bd.ToString().Length; num++)
		{
			text = RuntimeServices.op_Addition(text, "0");
		}
		text = RuntimeServices.op_Addition(text, bd.ToString());
		return text;
	}

	public virtual void Main()
	{
	}
}
