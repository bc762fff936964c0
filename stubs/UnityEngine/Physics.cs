// Stand-in for Unity's physics, plainly: colliders are axis-aligned boxes; in each fixed step two
// enabled colliders on active objects, one of them with a Rigidbody, that begin to overlap send
// OnCollisionEnter (or OnTriggerEnter where one is a trigger) to both objects; colliders under one
// Rigidbody never meet each other. Rays hit the boxes.
// Rigidbody.velocity moves its object; WheelCollider holds what the scripts set and read. Part of
// the plain Unity engine stand-in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity physics with axis-aligned boxes, straight-line velocity and contact messages
	/// sent only on entering.
	/// </summary>
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Collider : Component
	{
		bool activado = true;
		public bool enabled { get { return activado; } set { activado = value; } }
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal void Caja(out Vector3 min, out Vector3 max)
		{
			// The box follows scale and position but not rotation, unlike Unity's BoxCollider,
			// which turns with its object.
			Vector3 c = transform.TransformPoint(center), e = size * 0.5f;
			for (var t = transform; t != null; t = t.parent) e = Vector3.Scale(e, t.localScale);
			e = new Vector3(Math.Abs(e.x), Math.Abs(e.y), Math.Abs(e.z));
			min = c - e; max = c + e;
		}

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Caja(out var min, out var max);
			float t0 = 0, t1 = maxDistance;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] a = { min.x, min.y, min.z }, b = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < a[i] || o[i] > b[i]) return false; continue; }
				float ta = (a[i] - o[i]) / d[i], tb = (b[i] - o[i]) / d[i];
				if (ta > tb) { float x = ta; ta = tb; tb = x; }
				t0 = Math.Max(t0, ta); t1 = Math.Min(t1, tb);
				if (t0 > t1) return false;
			}
			hitInfo.distance = t0; hitInfo.point = ray.origin + ray.direction * t0;
			return true;
		}

		internal bool Vivo { get { return enabled && !destruido && gameObject.activeInHierarchy; } }
		internal Rigidbody Cuerpo
		{
			get { for (var t = transform; t != null; t = t.parent) { var r = t.gameObject.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
	}

	public class BoxCollider : Collider { }

	/// <summary>A wheel casts its own ray; it takes no part in box contacts.</summary>
	public class WheelCollider : Collider
	{
		public float motorTorque, steerAngle, rpm, radius = 0.5f, suspensionDistance = 0.3f;
		/// <summary>
		/// Always reports no ground and an empty hit, while Unity's returns true when the wheel
		/// touches a collider.
		/// </summary>
		public bool GetGroundHit(out WheelHit hit) { hit = new WheelHit(); return false; }
	}

	public struct WheelHit
	{
		public Vector3 point;
		public float sidewaysSlip;
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Only velocity moves the body here; Unity's Rigidbody also falls under gravity by default
		/// and is pushed back by what it hits.
		/// </summary>
		public Vector3 velocity;
	}

	public static class Physics
	{
		static readonly HashSet<(Collider, Collider)> tocando = new HashSet<(Collider, Collider)>();

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool hay = false;
			var ray = new Ray(origin, direction);
			foreach (var c in Todos())
				if (!c.isTrigger && c.Raycast(ray, out var h, maxDistance) && (!hay || h.distance < hitInfo.distance)) { hitInfo = h; hay = true; }
			return hay;
		}

		static List<Collider> Todos()
		{
			return Engine.objetos.Where(g => !g.destruido && g.activeInHierarchy)
				.SelectMany(g => g.componentes.OfType<Collider>()).Where(c => c.Vivo && !(c is WheelCollider)).ToList();
		}

		internal static void Paso()
		{
			foreach (var g in Engine.objetos.ToArray())
				if (!g.destruido && g.activeInHierarchy && g.GetComponent<Rigidbody>() is Rigidbody r && r.velocity != Vector3.zero)
					g.transform.position += r.velocity * Time.deltaTime;
			var cs = Todos();
			var cajas = cs.Select(c => { c.Caja(out var a, out var b); return (a, b); }).ToArray();
			var ahora = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++)
				{
					var (a, b) = (cs[i], cs[j]);
					var (ca, cb) = (a.Cuerpo, b.Cuerpo);
					if (a.gameObject == b.gameObject || ca == cb) continue;
					var (ia, xa) = cajas[i]; var (ib, xb) = cajas[j];
					if (xa.x <= ib.x || xb.x <= ia.x || xa.y <= ib.y || xb.y <= ia.y || xa.z <= ib.z || xb.z <= ia.z) continue;
					ahora.Add((a, b));
					if (tocando.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
					{
						a.gameObject.SendMessage("OnTriggerEnter", b);
						b.gameObject.SendMessage("OnTriggerEnter", a);
					}
					else
					{
						a.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = b });
						b.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = a });
					}
				}
			tocando.Clear();
			tocando.UnionWith(ahora);
		}
	}
}
