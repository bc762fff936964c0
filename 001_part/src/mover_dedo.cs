/*
 * Holds an inspector-tunable vel value; its FixedUpdate and Main bodies are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class mover_dedo : MonoBehaviour
{
	public float vel = 0.05f;

	public virtual void FixedUpdate()
	{
	}

	public virtual void Main()
	{
	}
}
