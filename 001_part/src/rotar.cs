/*
 * Each physics step, rotates this object by a little over one degree around every axis whose flag
 * is set.
 */
using System;
using UnityEngine;

[Serializable]
public class rotar : MonoBehaviour
{
	private float g;

	public bool xr;

	public bool yr;

	public bool zr;

	public virtual void FixedUpdate()
	{
		// The step is deltaTime plus 1, about 1.02 degrees at a 0.02 s step. Speed therefore
		// follows the physics rate rather than elapsed time.
		g = Time.deltaTime + 1f;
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
