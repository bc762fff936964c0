/*
 * Plays a shared crash sound when this object's collider hits one of a fixed list of named vehicle
 * objects. The AudioSource is looked up once in Awake from a scene object named Snd_Crash.
 */
using System;
using UnityEngine;

[Serializable]
public class p_coll_escudo : MonoBehaviour
{
	private AudioSource s_crash;

	private GameObject snd;

	public virtual void Awake()
	{
		// GameObject.Find returns null if no active object has this name, so an active Snd_Crash
		// must be in the scene before Awake runs.
		snd = GameObject.Find("Snd_Crash");
		s_crash = snd.GetComponent<AudioSource>();
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// Matching is by exact object name, so instantiated copies, which Unity names with a
		// "(Clone)" suffix, do not trigger the sound.
		if (collision.gameObject.name == "minibus1" || collision.gameObject.name == "camion1" || collision.gameObject.name == "minibus2" || collision.gameObject.name == "camion2" || collision.gameObject.name == "minibus3" || collision.gameObject.name == "camion3" || collision.gameObject.name == "minibus4" || collision.gameObject.name == "camion4" || collision.gameObject.name == "familiar1" || collision.gameObject.name == "patrulla1" || collision.gameObject.name == "familiar2" || collision.gameObject.name == "patrulla2" || collision.gameObject.name == "familiar3" || collision.gameObject.name == "patrulla3" || collision.gameObject.name == "familiar4" || collision.gameObject.name == "patrulla4")
		{
			s_crash.Play();
		}
	}

	public virtual void Main()
	{
	}
}
