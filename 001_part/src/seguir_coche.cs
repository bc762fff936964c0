/*
 * Keeps this object at a fixed z offset dif from the object named target2 each physics step. With
 * s_coche set it also copies the target's x; otherwise x is pinned to pos_ini. y is never changed.
 */
using System;
using UnityEngine;

[Serializable]
public class seguir_coche : MonoBehaviour
{
	private GameObject target_s;

	public float pos_ini;

	public float dif;

	public bool s_coche;

	public virtual void Awake()
	{
		// target2 must exist at Awake, because both branches dereference it every step.
		target_s = GameObject.Find("target2");
	}

	public virtual void FixedUpdate()
	{
		if (s_coche)
		{
			// With the target at (3, 0, 50) and dif -10, the object moves to x 3 and z 40, keeping
			// its own y.
			float x = target_s.transform.position.x;
			Vector3 position = base.transform.position;
			float x3;
			float x4 = (x3 = x);
			Vector3 position2;
			Vector3 vector = (position2 = position);
			float x5;
			vector.x = (x5 = x4);
			Vector3 position3;
			base.transform.position = (position3 = vector);
			float z = target_s.transform.position.z + dif;
			Vector3 position4 = base.transform.position;
			float z3;
			float z4 = (z3 = z);
			Vector3 position5;
			Vector3 vector2 = (position5 = position4);
			float z5;
			vector2.z = (z5 = z4);
			Vector3 position6;
			base.transform.position = (position6 = vector2);
			// The return skips the fixed-x branch below.
			return;
		}
		// pos_ini is taken as is from the inspector; nothing here records a starting position.
		float x6 = pos_ini;
		Vector3 position7 = base.transform.position;
		float x7;
		float x8 = (x7 = x6);
		Vector3 position8;
		Vector3 vector3 = (position8 = position7);
		float x9;
		vector3.x = (x9 = x8);
		Vector3 position9;
		base.transform.position = (position9 = vector3);
		float z6 = target_s.transform.position.z + dif;
		Vector3 position10 = base.transform.position;
		float z7;
		float z8 = (z7 = z6);
		Vector3 position11;
		Vector3 vector4 = (position11 = position10);
		float z9;
		vector4.z = (z9 = z8);
		Vector3 position12;
		base.transform.position = (position12 = vector4);
	}

	public virtual void Main()
	{
	}
}
