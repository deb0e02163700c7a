// Starts one level as the engine would and runs its frames:
//   dotnet run --project example -- LEVEL [--gap D] [--seconds N] [--seed N] [BUTTON@SECONDS ...]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		// The invariant culture makes float.Parse read "2.5" in --gap, --seconds and
		// BUTTON@SECONDS the same way on any machine, and makes Time.time print with a dot.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length == 0 || !Nivel.Tabla.ContainsKey(args[0]))
		{
			Console.Error.WriteLine("usage: LEVEL [--gap D] [--seconds N] [--seed N] [BUTTON@SECONDS ...]; levels: " + string.Join(" ", Nivel.Tabla.Keys));
			// Exit code 2 signals bad arguments; the same code is used below for an unknown
			// button.
			return 2;
		}
		float gap = 8, segundos = 10;
		int seed = 1;
		List<(string boton, float desde)> toques = new List<(string, float)>();
		for (int i = 1; i < args.Length; i++)
		{
			if (args[i] == "--gap") gap = float.Parse(args[++i]);
			else if (args[i] == "--seconds") segundos = float.Parse(args[++i]);
			else if (args[i] == "--seed") seed = int.Parse(args[++i]);
			else toques.Add((args[i].Split('@')[0], float.Parse(args[i].Split('@')[1])));
		}
		Nivel nivel = Nivel.Cargar(args[0], gap, seed);
		// Button names can only be checked after Cargar, because botones is filled from the
		// GameObject fields of the level's player script.
		foreach (var toque in toques.Where(t => !nivel.botones.ContainsKey(t.boton)))
		{
			Console.Error.WriteLine("no button " + toque.boton + " in " + Nivel.Tabla[args[0]][0] + "; it has: " + string.Join(" ", nivel.botones.Keys));
			return 2;
		}
		Engine.Spawned += g => Console.WriteLine("t=" + Time.time.ToString("0.00") + " spawn " + g.name);
		Engine.Destroyed += g => Console.WriteLine("t=" + Time.time.ToString("0.00") + " destroy " + g.name);
		// The loop counts 50 frames per second of the run, so the default 10 seconds gives 500
		// frames.
		for (int cuadro = 1; cuadro <= segundos * 50; cuadro++)
		{
			float t = Time.time;
			// Each tap is held from 0.001 s before its time to just under 0.249 s after it, so
			// "@1" touches from t 0.999 to 1.249. If two windows overlap, the earlier entry in the
			// list wins.
			var activo = toques.FirstOrDefault(x => t >= x.desde - 0.001f && t < x.desde + 0.249f);
			if (activo.boton != null)
				nivel.Tocar(activo.boton);
			else
				Engine.Touch(null);
			Engine.Frame();
			// Any value other than -1 means a script called Application.LoadLevel, and the run
			// stops there.
			if (Application.loadedLevel != -1)
			{
				Console.WriteLine("t=" + t.ToString("0.00") + " LoadLevel " + Application.loadedLevel);
				return 0;
			}
			if (cuadro % 50 == 0)
				Console.WriteLine("t=" + cuadro / 50 + " vida=" + barravidac.vida + " vida2=" + barravidac.vida2 + " vida3=" + barravidac.vida3 + " cadena=" + vidacontroles.cadena);
		}
		return 0;
	}
}
