/*
 * Follows the object named target2 each physics step. The camera yaw and height ease toward the
 * target's, the camera is placed distance units behind the target along that yaw and shifted in z
 * by ejex, and it is then turned to look at the target. aleja_camara and acerca_camara widen or
 * narrow the field of view by vel_aceramiento per call, held near 65 to 72 degrees.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class r : MonoBehaviour
{
	private GameObject target;

	public float distance = 6f;

	public float height = 2f;

	public float heightDamping = 2f;

	public float rotationDamping = 3f;

	public int vision;

	public int ejex;

	private float vista_campo;

	public float vel_aceramiento = 0.8f;

	public virtual void Start()
	{
		ejex = 0;
		vision = 0;
		vista_campo = 60f;
		// target2 must exist when Start runs, because FixedUpdate dereferences it every step.
		target = GameObject.Find("target2");
	}

	public virtual void FixedUpdate()
	{
		float num = target.transform.eulerAngles.y;
		float num2 = target.transform.position.y + height;
		float y = base.transform.eulerAngles.y;
		float y2 = base.transform.position.y;
		// The Lerp factor is damping times step time. With rotationDamping 3 and a 0.02 s step,
		// each step closes 6% of the remaining angle. LerpAngle takes the shorter way around 360.
		y = Mathf.LerpAngle(y, num, rotationDamping * Time.deltaTime);
		y2 = Mathf.Lerp(y2, num2, heightDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler(0f, y, 0f);
		// Position is rebuilt from the target every step, so only yaw and height are smoothed.
		base.transform.position = target.transform.position;
		base.transform.position -= quaternion * Vector3.forward * distance;
		Vector3 position = base.transform.position;
		Vector3 vector = default(Vector3);
		float z;
		// ejex is subtracted from z after the behind-offset is applied. Start sets it to 0.
		float z2 = (z = position.z - (float)ejex);
		Vector3 position2;
		Vector3 vector2 = (position2 = (vector = base.transform.position));
		float z3;
		vector2.z = (z3 = z2);
		Vector3 position3;
		base.transform.position = (position3 = vector2);
		// The height comes from the smoothed y2, which overwrites the y produced by the offset
		// above.
		z = y2;
		vector = base.transform.position;
		float y3;
		vector.y = (y3 = z);
		Vector3 position4;
		base.transform.position = (position4 = vector);
		base.transform.LookAt(target.transform);
	}

	public virtual void aleja_camara()
	{
		// The field of view can pass 72 by one step before it is clamped. From 71.5, one call
		// gives 72.3 and the next sets 72.
		if (!(vista_campo < 72f))
		{
			vista_campo = 72f;
		}
		else
		{
			vista_campo += vel_aceramiento;
		}
		Camera camera = (Camera)GetComponent(typeof(Camera));
		camera.fieldOfView = vista_campo;
	}

	public virtual void acerca_camara()
	{
		// The same pattern applies downward: from 65.5, one call gives 64.7 and the next sets 65.
		if (vista_campo > 65f)
		{
			vista_campo -= vel_aceramiento;
		}
		else
		{
			vista_campo = 65f;
		}
		Camera camera = (Camera)GetComponent(typeof(Camera));
		camera.fieldOfView = vista_campo;
	}

	public virtual void Main()
	{
	}
}
