/*
 * Moves this object sideways from touch drags and the left and right arrow keys, then clamps its
 * world x between min and max every frame. variacion is added to both the touch scale and the key
 * step, so one value tunes both inputs.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class swipe : MonoBehaviour
{
	private float velocidad = 0.1f;

	private float key_vel = 0.5f;

	private float mover;

	public int ancho;

	public int alto;

	public float max = -6f;

	public float min = -19f;

	public float variacion;

	public virtual void Start()
	{
		alto = Screen.height;
		ancho = Screen.width;
		// max and min stay the inspector's world x limits; the screen size is kept apart.
	}

	public virtual void Update()
	{
		mover = 0f;
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
		{
			Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
			// Touch motion scales with finger travel: a 20-pixel drag moves 20 × (0.1 + variacion)
			// units.
			base.transform.Translate(deltaPosition.x * (velocidad + variacion), 0f, 0f);
		}
		if (Input.GetKey("left"))
		{
			// Keys move a fixed step per frame, so key speed depends on frame rate.
			mover -= key_vel + variacion;
			base.transform.Translate(mover, 0f, 0f);
		}
		if (Input.GetKey("right"))
		{
			// mover accumulates, so holding both keys moves left. With variacion 0, the left
			// branch moves -0.5 and this branch brings mover back to 0, adding no movement.
			mover += key_vel + variacion;
			base.transform.Translate(mover, 0f, 0f);
		}
		// The clamp runs after all input and both bounds are inclusive, so with the defaults x
		// stays between -19 and -6.
		if (!(base.transform.position.x < max))
		{
			base.transform.position = new Vector3(max, base.transform.position.y, base.transform.position.z);
		}
		if (!(base.transform.position.x > min))
		{
			base.transform.position = new Vector3(min, base.transform.position.y, base.transform.position.z);
		}
	}

	public virtual void Main()
	{
	}
}
