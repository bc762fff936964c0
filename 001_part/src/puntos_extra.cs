/*
 * Adds 10 to a static extra total on every collision of this object. The total is shared by all
 * instances, and any instance's Awake resets it to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class puntos_extra : MonoBehaviour
{
	[NonSerialized]
	public static int extra;

	public virtual void Awake()
	{
		extra = 0;
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		extra += 10;
	}

	public virtual void Main()
	{
	}
}
