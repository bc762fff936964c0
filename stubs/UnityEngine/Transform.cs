// Stand-in for Unity's Transform: the parent and children of an object, and its local and world
// position, rotation and scale. Part of the plain Unity engine stand-in.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Stores local values and a parent link; world position and rotation are computed by walking
	/// up the parents.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> hijos = new List<Transform>();
		Transform padre;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return padre; }
			set { SetParent(value, true); }
		}

		/// <summary>
		/// Unity's SetParent with worldPositionStays also keeps world scale; this stub keeps only
		/// position and rotation.
		/// </summary>
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position; Quaternion rot = rotation;
			if (padre != null) padre.hijos.Remove(this);
			padre = p;
			if (p != null) p.hijos.Add(this);
			if (worldPositionStays) { position = pos; rotation = rot; }
		}

		public Transform root { get { return padre == null ? this : padre.root; } }
		public IEnumerator GetEnumerator() { return hijos.ToArray().GetEnumerator(); }

		public Vector3 position
		{
			get { return padre == null ? localPosition : padre.TransformPoint(localPosition); }
			set { localPosition = padre == null ? value : padre.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return padre == null ? localRotation : padre.rotation * localRotation; }
			set { localRotation = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
			return padre == null ? local : padre.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 enPadre = padre == null ? p : padre.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(localRotation) * (enPadre - localPosition);
			return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
		}
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 euler) { localRotation = localRotation * Quaternion.Euler(euler); }

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.sqrMagnitude > 0) rotation = Quaternion.LookRotation(d);
		}

		/// <summary>
		/// Matches only a direct child's exact name; Unity's Find also follows slash-separated
		/// paths.
		/// </summary>
		public Transform Find(string n)
		{
			foreach (var h in hijos) if (h.gameObject.name == n) return h;
			return null;
		}
	}
}
