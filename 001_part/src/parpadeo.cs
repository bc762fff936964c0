/*
 * Handles the player's collisions with traffic. A hit with a listed vehicle name disables this
 * collider, starts a blink coroutine, decrements the lives count and writes it and other keys to
 * PlayerPrefs. The coroutine publishes its remaining count in am, and FixedUpdate turns the
 * collider back on once am reaches zero, which gives a short period without collisions. A minibus1
 * hit instead counts toward a money total.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class parpadeo : MonoBehaviour
{
	private int am;

	private int cnt_dinero;

	private int vidas;

	private int aux;

	public AudioSource s_crash;

	public bool multi_mesh;

	public virtual void Start()
	{
		am = 0;
		// Each Start resets the vidas key to the stored ppAutoSelVid value. GetInt returns 0 for a
		// missing key.
		PlayerPrefs.SetInt("vidas", PlayerPrefs.GetInt("ppAutoSelVid"));
		vidas = PlayerPrefs.GetInt("vidas");
		cnt_dinero = 0;
		// aux carries the persisted coche_din_gral total forward, so the increments below add to
		// it rather than restarting at zero.
		aux = PlayerPrefs.GetInt("coche_din_gral");
	}

	public virtual void FixedUpdate()
	{
		Collider collider = (Collider)GetComponent(typeof(Collider));
		// am is zero before any hit and again after the blink countdown ends, so this re-enables
		// the collider that OnCollisionEnter turned off.
		if (am == 0)
		{
			collider.enabled = true;
		}
	}

	/// <summary>
	/// Each iteration hides the renderers for 0.05 s and then shows them again, so parpadear(15)
	/// runs about 1.5 s.
	/// </summary>
	public virtual IEnumerator parpadear(int blinkTime)
	{
		GameObject cuerpo = null;
		GameObject llanta1 = null;
		GameObject llanta2 = null;
		GameObject llanta3 = null;
		GameObject llanta4 = null;
		while (blinkTime > 0)
		{
			blinkTime--;
			// With blinkTime 15, am goes 14, 13 and so on down to 0. It reaches 0 at the start of
			// the last iteration, so the collider comes back after about 1.4 s.
			am = blinkTime;
			if (multi_mesh)
			{
				// Parts are looked up by name on every iteration. They must exist and be active,
				// because GetComponent on a null result throws and ends the coroutine.
				cuerpo = GameObject.Find("cuerpo_co");
				llanta1 = GameObject.Find("llanta_d1");
				llanta2 = GameObject.Find("llanta_d2");
				llanta3 = GameObject.Find("llanta_3");
				llanta4 = GameObject.Find("llanta_4");
				yield return new WaitForSeconds(0.05f);
				Renderer ren = (Renderer)cuerpo.GetComponent(typeof(Renderer));
				Renderer ren2 = (Renderer)llanta1.GetComponent(typeof(Renderer));
				Renderer ren3 = (Renderer)llanta2.GetComponent(typeof(Renderer));
				Renderer ren4 = (Renderer)llanta3.GetComponent(typeof(Renderer));
				Renderer ren5 = (Renderer)llanta4.GetComponent(typeof(Renderer));
				ren.enabled = false;
				ren2.enabled = false;
				ren3.enabled = false;
				ren4.enabled = false;
				ren5.enabled = false;
				yield return new WaitForSeconds(0.05f);
				ren.enabled = true;
				ren2.enabled = true;
				ren3.enabled = true;
				ren4.enabled = true;
				ren5.enabled = true;
			}
			// Multi-mesh objects skip the single-body blink below, because they blink their own
			// parts above.
			if (multi_mesh)
			{
				continue;
			}
			cuerpo = GameObject.Find("cuerpo_co");
			yield return new WaitForSeconds(0.05f);
			Renderer pp = (Renderer)cuerpo.GetComponent(typeof(Renderer));
			pp.enabled = false;
			yield return new WaitForSeconds(0.05f);
			pp.enabled = true;
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// Only these exact names cost a life. The minibus1 name is handled by the separate branch
		// below.
		if (collision.gameObject.name == "minibus11" || collision.gameObject.name == "camion1" || collision.gameObject.name == "minibus2" || collision.gameObject.name == "camion2" || collision.gameObject.name == "minibus3" || collision.gameObject.name == "camion3" || collision.gameObject.name == "minibus4" || collision.gameObject.name == "camion4" || collision.gameObject.name == "familiar1" || collision.gameObject.name == "patrulla1" || collision.gameObject.name == "familiar2" || collision.gameObject.name == "patrulla2" || collision.gameObject.name == "familiar3" || collision.gameObject.name == "patrulla3" || collision.gameObject.name == "familiar4" || collision.gameObject.name == "patrulla4")
		{
			Collider collider = (Collider)GetComponent(typeof(Collider));
			collider.enabled = false;
			// StartCoroutine runs parpadear up to its first yield at once, so am is already 14
			// when this handler returns. FixedUpdate therefore cannot re-enable the collider in
			// between.
			StartCoroutine(parpadear(15));
			vidas--;
			s_crash.Play();
			// The decremented count is written straight away, so the vidas key tracks every hit.
			PlayerPrefs.SetInt("vidas", vidas);
			PlayerPrefs.SetInt("carril", 0);
			PlayerPrefs.SetInt("reset", 0);
		}
		// A minibus1 hit plays the sound and adds one to both dinero and coche_din_gral without
		// costing a life. For example, if coche_din_gral was 40, one hit stores dinero 1 and
		// coche_din_gral 41.
		if (collision.gameObject.name == "minibus1")
		{
			s_crash.Play();
			cnt_dinero++;
			PlayerPrefs.SetInt("dinero", cnt_dinero);
			aux++;
			PlayerPrefs.SetInt("coche_din_gral", aux);
		}
	}

	public virtual void Main()
	{
	}
}
