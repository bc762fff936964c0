/*
 * Prints a direction label when any collider enters this trigger, depending on which inspector
 * flags are set; both labels can print.
 */
using System;
using UnityEngine;

[Serializable]
public class no_mix : MonoBehaviour
{
	public bool der;

	public bool izq;

	public bool arr;

	public bool aba;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (der)
		{
			print("derecha");
		}
		if (izq)
		{
			print("izquierda");
		}
	}

	public virtual void Main()
	{
	}
}
