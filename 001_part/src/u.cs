/*
 * Blends this object's material back and forth between material1 and material2, taking duration
 * seconds each way. Start also sets Time.timeScale to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class u : MonoBehaviour
{
	public Material material1;

	public Material material2;

	public float duration = 2f;

	public Renderer rend;

	public virtual void Start()
	{
		rend = GetComponent<Renderer>();
		rend.material = material1;
		Time.timeScale = 1f;
	}

	public virtual void Update()
	{
		// PingPong bounces time between 0 and duration. With duration 2, t is 0.5 at 1 s, 1 at 2 s
		// and 0.5 again at 3 s.
		float t = Mathf.PingPong(Time.time, duration) / duration;
		rend.material.Lerp(material1, material2, t);
	}

	public virtual void Main()
	{
	}
}
