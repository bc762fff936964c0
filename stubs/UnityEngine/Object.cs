// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour). Unity is a host program that is not rebuilt here: this plain
// stand-in keeps the objects, their components and their active state so the scripts run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps Unity's object model as plain data: the equality operators treat a destroyed object as
	/// null, and calls on objects and components go through Engine for messages, activation and
	/// cloning.
	/// </summary>
	public class Object
	{
		string nombre;
		/// <summary>A component's name is its object's name.</summary>
		public virtual string name { get { return nombre; } set { nombre = value; } }
		internal bool destruido;

		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destruido;
			bool bn = ReferenceEquals(b, null) || b.destruido;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destruido; }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && destruido; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (!ReferenceEquals(obj, null)) Engine.Destruir(obj, t); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.conservar = true;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Engine.Clonar(original, position, rotation);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool activo = true;
		internal bool conservar;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			componentes.Add(transform);
			Engine.Registrar(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activo; } }
		public bool activeInHierarchy
		{
			get { return activo && !destruido && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activo == value) return;
			var antes = Engine.Activos(this);
			activo = value;
			Engine.CambioActivo(antes);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			var c = (Component)Activator.CreateInstance(t, true);
			c.gameObject = this;
			componentes.Add(c);
			Engine.Agregado(c);
			return c;
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }
		public Component GetComponent(Type t)
		{
			foreach (var c in componentes) if (t.IsInstanceOfType(c) && !c.destruido) return c;
			return null;
		}
		public T[] GetComponentsInChildren<T>() where T : class
		{
			var lista = new List<T>();
			Recorrer(this, g => { if (g.activeInHierarchy) foreach (var c in g.componentes) if (c is T x && !c.destruido) lista.Add(x); });
			return lista.ToArray();
		}
		internal static void Recorrer(GameObject g, Action<GameObject> f)
		{
			f(g);
			foreach (var h in g.transform.hijos.ToArray()) Recorrer(h.gameObject, f);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		/// <summary>
		/// A message that no script here answers is passed over silently, whereas Unity's
		/// SendMessage by default logs an error that it has no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var c in componentes.ToArray())
				if (c is MonoBehaviour m && !c.destruido) Engine.Llamar(m, methodName, value);
		}

		/// <summary>Finds an active object by name, as Unity's GameObject.Find does.</summary>
		public static GameObject Find(string name)
		{
			// Names are compared whole, so a path with a slash finds nothing here, whereas Unity's
			// Find walks such a path through the hierarchy.
			foreach (var g in Engine.objetos) if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
		public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		bool activado = true;
		public bool enabled
		{
			get { return activado; }
			set
			{
				if (activado == value) return;
				activado = value;
				if (this is MonoBehaviour m && m.despierto && gameObject.activeInHierarchy)
					Engine.Llamar(m, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class Coroutine
	{
		internal IEnumerator rutina;
		internal MonoBehaviour duenio;
		internal object espera;
		internal bool terminada;
		internal int cuadro;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool despierto, iniciado;
		internal readonly List<Coroutine> corrutinas = new List<Coroutine>();

		public MonoBehaviour() { }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { rutina = routine, duenio = this };
			corrutinas.Add(c);
			Engine.Avanzar(c);
			return c;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class YieldInstruction { }
	public class WaitForEndOfFrame : YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float segundos;
		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type t) { } }
}
