// Stand-in for the Unity engine: objects, components and the scene they live in.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Clones a GameObject and its components into the running scene as "name(Clone)".</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject fuente = (GameObject)(Object)original;
			GameObject copia = new GameObject(fuente.name + "(Clone)", false);
			foreach (Component c in fuente.componentes)
				if (!(c is Transform))
					copia.Agregar(c.Copiar());
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			Engine.Agregar(copia);
			Engine.Aparecido(copia);
			return (T)(Object)copia;
		}

		/// <summary>Removes a GameObject from the scene at the end of the frame; null is ignored.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject g)
				Engine.Destruir(g);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		public Transform transform { get; }

		/// <summary>A new object in the running scene.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool enEscena)
		{
			this.name = name;
			transform = Agregar(new Transform());
			if (enEscena)
				Engine.Agregar(this);
		}

		internal T Agregar<T>(T c) where T : Component
		{
			c.gameObject = this;
			componentes.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component, new() { return Agregar(new T()); }
		public Component AddComponent(System.Type componentType) { return Agregar((Component)System.Activator.CreateInstance(componentType)); }
		public T GetComponent<T>() { return componentes.OfType<T>().FirstOrDefault(); }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		/// <summary>The first live object of that name in the scene, or null.</summary>
		public static GameObject Find(string name) { return Engine.escena.FirstOrDefault(g => g.name == name); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		internal virtual Component Copiar() { return (Component)MemberwiseClone(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component { }

	public class Animator : Component
	{
		Dictionary<string, bool> valores = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { valores[name] = value; }
		public bool GetBool(string name) { return valores.TryGetValue(name, out bool v) && v; }
		internal override Component Copiar()
		{
			Animator a = (Animator)base.Copiar();
			a.valores = new Dictionary<string, bool>(valores);
			return a;
		}
	}
}
