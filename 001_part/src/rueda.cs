/*
 * Each physics step, spins this object by about 20 degrees around every axis whose flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class rueda : MonoBehaviour
{
	private float g;

	public bool xr;

	public bool yr;

	public bool zr;

	public virtual void FixedUpdate()
	{
		// The step is about 20.02 degrees, roughly 1000 degrees per second at the default 50
		// physics steps per second.
		g = Time.deltaTime + 20f;
		if (xr)
		{
			base.transform.Rotate(g, 0f, 0f);
		}
		if (yr)
		{
			base.transform.Rotate(0f, g, 0f);
		}
		if (zr)
		{
			base.transform.Rotate(0f, 0f, g);
		}
	}

	public virtual void Main()
	{
	}
}
