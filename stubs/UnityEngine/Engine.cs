// Stand-in for the Unity engine: time, scene loading, random numbers and the frame loop that
// sends the MonoBehaviour messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get; internal set; }
	}

	public static class Application
	{
		/// <summary>The game's scene files are not part of the project: the index is only recorded.</summary>
		public static int loadedLevel { get; private set; } = -1;
		public static void LoadLevel(int index) { loadedLevel = index; }
		internal static void Reiniciar() { loadedLevel = -1; }
	}

	public static class Random
	{
		static System.Random generador = new System.Random(0);
		public static void InitState(int seed) { generador = new System.Random(seed); }
		public static float value { get { return (float)generador.NextDouble(); } }
	}

	/// <summary>
	/// The host's side of the engine: it runs frames at a fixed step, feeds the touch and tells
	/// which objects enter and leave the scene.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> escena = new List<GameObject>();
		static readonly List<GameObject> porDestruir = new List<GameObject>();
		static readonly HashSet<Component> iniciados = new HashSet<Component>();
		static readonly HashSet<(Collider2D, Collider2D)> tocando = new HashSet<(Collider2D, Collider2D)>();
		static bool tocado;
		static int cuadros;
		static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();

		public static event Action<GameObject> Spawned, Destroyed;

		/// <summary>Empties the scene and starts the clock, the input and the scene index anew.</summary>
		public static void Reset()
		{
			escena.Clear();
			porDestruir.Clear();
			iniciados.Clear();
			tocando.Clear();
			Spawned = Destroyed = null;
			Time.time = cuadros = 0;
			Touch(null);
			Application.Reiniciar();
		}

		/// <summary>An object kept out of the running scene, as a prefab is.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>Holds a finger on that screen point for the next frame, or lifts it (null).</summary>
		public static void Touch(Vector2? point)
		{
			Input.touches = point.HasValue ? new[] { new Touch { phase = tocado ? TouchPhase.Stationary : TouchPhase.Began } } : new Touch[0];
			Input.botonBajado = point.HasValue && !tocado;
			if (point.HasValue)
				Input.mousePosition = point.Value;
			tocado = point.HasValue;
		}

		internal static void Agregar(GameObject g) { escena.Add(g); }
		internal static void Aparecido(GameObject g) { Spawned?.Invoke(g); }

		internal static void Destruir(GameObject g)
		{
			if (escena.Contains(g) && !porDestruir.Contains(g))
				porDestruir.Add(g);
		}

		/// <summary>One frame: Start, physics and triggers, Update, OnGUI, then the destroyed objects leave.</summary>
		public static void Frame()
		{
			foreach (Component c in Componentes().Where(c => iniciados.Add(c)).ToList())
				Enviar(c, "Start");
			Fisica();
			foreach (Component c in Componentes().Where(iniciados.Contains))
				Enviar(c, "Update");
			GUI.Limpiar();
			foreach (Component c in Componentes().Where(iniciados.Contains))
				Enviar(c, "OnGUI");
			foreach (GameObject g in porDestruir)
			{
				escena.Remove(g);
				tocando.RemoveWhere(p => p.Item1.gameObject == g || p.Item2.gameObject == g);
				Destroyed?.Invoke(g);
			}
			porDestruir.Clear();
			Time.time = ++cuadros * Time.deltaTime;
		}

		static List<Component> Componentes()
		{
			return escena.SelectMany(g => g.componentes).Where(c => c is MonoBehaviour).ToList();
		}

		static void Fisica()
		{
			foreach (Rigidbody2D r in escena.Select(g => g.rigidbody2D).Where(r => r != null))
				r.transform.position = new Vector3(r.transform.position.x + r.velocity.x * Time.deltaTime, r.transform.position.y + r.velocity.y * Time.deltaTime, r.transform.position.z);
			List<BoxCollider2D> cajas = escena.SelectMany(g => g.componentes.OfType<BoxCollider2D>()).ToList();
			for (int i = 0; i < cajas.Count; i++)
				for (int j = i + 1; j < cajas.Count; j++)
				{
					BoxCollider2D a = cajas[i], b = cajas[j];
					if (a.gameObject == b.gameObject || (a.gameObject.rigidbody2D == null && b.gameObject.rigidbody2D == null))
						continue;
					if (!a.Toca(b))
						tocando.Remove((a, b));
					else if (tocando.Add((a, b)))
					{
						foreach (Component c in a.gameObject.componentes.OfType<MonoBehaviour>().ToList())
							Enviar(c, "OnTriggerEnter2D", b);
						foreach (Component c in b.gameObject.componentes.OfType<MonoBehaviour>().ToList())
							Enviar(c, "OnTriggerEnter2D", a);
					}
				}
		}

		/// <summary>Calls a message if the script has it; an exception is written to stderr and the frame goes on.</summary>
		static void Enviar(Component c, string mensaje, params object[] argumentos)
		{
			if (!metodos.TryGetValue((c.GetType(), mensaje), out MethodInfo m))
				metodos[(c.GetType(), mensaje)] = m = c.GetType().GetMethod(mensaje, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, argumentos.Length == 0 ? null : argumentos);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(c.GetType().Name + "." + mensaje + ": " + e.InnerException);
			}
		}
	}
}
