/*
 * Shows the static speed value of car_contrll in this object's GUIText each physics step, using
 * default float formatting.
 */
using System;
using UnityEngine;

[Serializable]
public class speed : MonoBehaviour
{
	private float be;

	public virtual void FixedUpdate()
	{
		be = car_contrll.speed;
		GUIText gUIText = (GUIText)GetComponent(typeof(GUIText));
		gUIText.text = be.ToString();
	}

	public virtual void Main()
	{
	}
}
