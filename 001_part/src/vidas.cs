/*
 * Declares a component whose FixedUpdate and Main bodies are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class vidas : MonoBehaviour
{
	public virtual void FixedUpdate()
	{
	}

	public virtual void Main()
	{
	}
}
