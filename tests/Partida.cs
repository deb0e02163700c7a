using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, as in the engine: one level at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A level built by the example's scene, with the frames the tests run on it.</summary>
public class Partida
{
	public readonly Nivel nivel;
	public readonly MonoBehaviour jugador, enemigo;
	public readonly List<(float t, GameObject g)> aparecidos = new List<(float, GameObject)>();
	public readonly List<(float t, GameObject g)> destruidos = new List<(float, GameObject)>();

	public Partida(string level, float gap = 8, int seed = 5)
	{
		nivel = Nivel.Cargar(level, gap, seed);
		jugador = nivel.jugador.GetComponent<MonoBehaviour>();
		enemigo = nivel.enemigo.GetComponent<MonoBehaviour>();
		Engine.Spawned += g => aparecidos.Add((Time.time, g));
		Engine.Destroyed += g => destruidos.Add((Time.time, g));
	}

	/// <summary>One frame with a finger on that button, or none; false once a script has loaded a scene.</summary>
	public bool Cuadro(string boton = null)
	{
		if (boton != null)
			nivel.Tocar(boton);
		else
			Engine.Touch(null);
		Engine.Frame();
		return Application.loadedLevel == -1;
	}

	/// <summary>Runs to that second, each button held for 0.25 s from its second on, as the example does.</summary>
	public void Hasta(float segundos, params (string boton, float desde)[] toques)
	{
		while (Time.time < segundos - 0.001f)
		{
			float t = Time.time;
			if (!Cuadro(toques.FirstOrDefault(x => t >= x.desde - 0.001f && t < x.desde + 0.249f).boton))
				return;
		}
	}

	public static object Campo(MonoBehaviour script, string nombre)
	{
		FieldInfo f = script.GetType().GetField(nombre, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
		return f.GetValue(f.IsStatic ? null : script);
	}

	public static bool Pose(MonoBehaviour script, string nombre) { return script.GetComponent<Animator>().GetBool(nombre); }

	public int Salud(MonoBehaviour script) { return (int)Campo(script, "vida"); }

	/// <summary>What the player's own bar shows: vidacontroles for controles and the scripts cut from it.</summary>
	public int BarraJugador { get { return jugador.GetType().GetField("poderes") == null ? vidacontroles.cadena : barravidac.vida; } }
}
