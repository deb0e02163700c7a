// The engine's part of loading a level: the scene files are not part of the project, so each level
// is built here from its row in ../shared/levels.md.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Nivel
{
	// jugador, enemigo, objeto del enemigo, objeto del jugador, caja del enemigo, caja del jugador,
	// disparo del jugador, disparo del enemigo ("-": el nivel no lo tiene)
	public static readonly Dictionary<string, string[]> Tabla = new Dictionary<string, string[]>
	{
		["Troll"] = new[] { "controles", "enemy", "Troll", "warrior", "-", "-", "poderice2", "-" },
		["1"] = new[] { "controlador1", "enemy", "enemy", "warrior", "-", "ballac", "-", "poder-fuego" },
		["2"] = new[] { "controlador2", "enemy2", "enemy2", "warrior", "-", "ballac2", "-", "poder-fuego" },
		["22"] = new[] { "controlador22", "enemy22", "enemy2", "golem", "-", "ballac22", "-", "poder-fuego" },
		["23"] = new[] { "controlador23", "enemy23", "enemy", "warrior", "-", "ballac23", "-", "poder-fuego" },
		["3"] = new[] { "controlador3", "enemy3", "enemy3", "warrior", "balla3", "ballac3", "poderice2", "poderrobot" },
		["31"] = new[] { "controlador31", "enemy31", "enemy", "warrior", "balla31", "balla31c", "poderrobot", "poder-fuego" },
		["32"] = new[] { "controlador32", "enemy32", "enemy2", "warrior", "balla32", "balla32c", "poderrobot", "poder-fuego" },
		["33"] = new[] { "controlador33", "enemy33", "enemy3", "warrior", "balla33", "balla33c", "poderrobot", "poderrobot" },
		["50"] = new[] { "controlador50", "enemy50", "enemy4", "warrior", "balla50", "balla50c", "redplasma", "poderverde" },
		["51"] = new[] { "controlador51", "enemy51", "enemy4", "warrior", "balla51", "balla51c", "rayohielo", "poderverde" },
		["52"] = new[] { "controlador52", "enemy52", "enemy4", "warrior", "balla52", "balla52c", "rayoM", "poderverde" },
		["6"] = new[] { "controlador6", "enemy6", "enemy3", "warrior", "balla6", "ballac6", "poderice2", "poderrobot" },
		["71"] = new[] { "controlador71", "enemy71", "vampiro", "warrior", "balla71", "ballac71", "rayoM", "poderrobot" },
		["72"] = new[] { "controlador72", "enemy72", "golem", "warrior", "balla72", "balla72c", "flama", "poderice2" },
		["4"] = new[] { "controlador4", "enemy4", "enemy4", "warrior", "balla4", "balla4c", "poderg", "podert" },
		["5"] = new[] { "controlador5", "enemy5", "enemy5", "warrior", "balla5", "ballac5", "poderrobot", "podere1" },
		["7"] = new[] { "controlador7", "enemy7", "enemy7", "warrior", "balla7", "balla7c", "poderrobot", "poderrobot" },
		["70"] = new[] { "controlador70", "enemy70", "enemy70", "warrior", "balla70", "balla70c", "plasmarojo", "poder-ice" },
		["8"] = new[] { "controlador8", "enemy8", "enemy8", "warrior", "balla8", "ballac8", "poderfuego3s", "poder-ice" },
		["9"] = new[] { "controlador9", "enemy9", "enemy9", "warrior", "balla9", "balla9c", "poderr", "podere2" },
	};

	public GameObject jugador, enemigo;
	public readonly Dictionary<string, GameObject> botones = new Dictionary<string, GameObject>();
	string[] fila;
	static Dictionary<FieldInfo, object> iniciales;

	/// <summary>
	/// Starts the game afresh and builds the level: the player at x = -4, the enemy gap units to its
	/// right, hitboxes, barriers at both edges, the bars and a camera.
	/// </summary>
	public static Nivel Cargar(string nivel, float gap = 8, int seed = 1)
	{
		Nivel n = new Nivel { fila = Tabla[nivel] };
		Engine.Reset();
		UnityEngine.Random.InitState(seed);
		// A fresh game: the scripts' statics go back to the values they had when the game started.
		iniciales = iniciales ?? typeof(barravidac).Assembly.GetTypes()
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		foreach (KeyValuePair<FieldInfo, object> inicial in iniciales)
			inicial.Key.SetValue(null, inicial.Value);
		new GameObject("Main Camera").AddComponent<Camera>();
		n.jugador = n.Objeto(n.fila[3], -4, n.fila[0]);
		n.jugador.AddComponent<Animator>();
		n.enemigo = n.Objeto(n.fila[2], -4 + gap, n.fila[1]);
		n.enemigo.AddComponent<Animator>();
		foreach (string caja in new[] { n.fila[4], n.fila[5] }.Where(c => c != "-"))
			n.Caja(n.Objeto(caja, 0, caja), 1, 4).offset = new Vector2(0, 1);
		foreach (float x in new[] { -10f, 10f })
			n.Caja(n.Objeto("barrera", x, "barreras", "choquepoder", "choquepodert"), 1, 10);
		n.Objeto("barras", 0, new[] { "controles", "controlador4", "controlador5", "controlador7", "controlador8", "controlador9" }.Contains(n.fila[0]) ? new[] { "barravidac", "vidacontroles" } : new[] { "barravidac" });
		return n;
	}

	/// <summary>Holds a finger on that button of the player script for the next frame.</summary>
	public void Tocar(string boton)
	{
		Engine.Touch(new Vector2(botones[boton].transform.position.x, botones[boton].transform.position.y));
	}

	GameObject Objeto(string nombre, float x, params string[] scripts)
	{
		GameObject g = new GameObject(nombre);
		g.transform.position = new Vector3(x, -0.79f, 0);
		foreach (string s in scripts)
		{
			Component c = g.AddComponent(typeof(barravidac).Assembly.GetType(s));
			foreach (FieldInfo f in c.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
				f.SetValue(c, Llenar(f.Name, c.GetType().Name));
		}
		return g;
	}

	/// <summary>Buttons are live colliders in a row below the fighters; every other field is a prefab.</summary>
	GameObject Llenar(string campo, string script)
	{
		if (campo.StartsWith("boton") || campo == "bpatadaabajo")
		{
			GameObject b = new GameObject(campo);
			b.transform.position = new Vector3(-9 + 2 * botones.Count, -8, 0);
			Caja(b, 1, 1);
			botones[campo] = b;
			return b;
		}
		string disparo = campo == "poderk" ? fila[6] : campo == "podert" ? fila[7] : null;
		GameObject p = Engine.Prefab(disparo == null || disparo == "-" ? campo : disparo);
		if (disparo != null)
		{
			p.AddComponent<Rigidbody2D>();
			Caja(p, 0.5f, 0.5f);
		}
		return p;
	}

	BoxCollider2D Caja(GameObject g, float ancho, float alto)
	{
		BoxCollider2D c = g.AddComponent<BoxCollider2D>();
		c.size = new Vector2(ancho, alto);
		return c;
	}
}
