/*
 * Runs one theory per job over the levels whose code differs for it, with level keys taken from
 * Nivel.Tabla. Each case loads a fresh Partida, presses touch buttons, and compares the scripts'
 * health fields with the static bars of barravidac or vidacontroles. It also reads the GUI groups
 * and labels the stub records, and the clones spawned or destroyed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of ../shared/levels.md, over every level whose code for it differs.</summary>
public class Trabajos
{
	/// <summary>
	/// One case per key of Nivel.Tabla.
	/// </summary>
	public static IEnumerable<object[]> Todos = Nivel.Tabla.Keys.Select(n => new object[] { n });

	/// <summary>
	/// For each button, the Animator bools of which one must be set after one pressed frame, and
	/// the bool field that must also be true (null checks none).
	/// </summary>
	static readonly Dictionary<string, (string[] poses, string bandera)> Botones = new Dictionary<string, (string[], string)>
	{
		["botoncubrir"] = (new[] { "patada", "ataque" }, "golpe"),
		["bpatadaabajo"] = (new[] { "patadaabajo", "patadaabajo2" }, "patadaabajo"),
		["botonpuño"] = (new[] { "puño", "puñoarriba" }, null),
		["botonataquee"] = (new[] { "especial" }, null),
		["botonbloquear"] = (new[] { "cubrir" }, "cubrio"),
		["botonpoder"] = (new[] { "kameja" }, "kameja1"),
		["botonsaltar"] = (new[] { "brinca" }, "salto"),
		["botonenergia"] = (new[] { "brinca" }, "salta"),
		["botoncaminar"] = (new[] { "camina" }, null),
		["botonatras"] = (new[] { "atras" }, null),
	};

	[Theory, MemberData(nameof(Todos))]
	public void Touch_buttons_drive_the_player(string level)
	{
		// The first Partida only lists the buttons; each button then gets a fresh level, so poses
		// from one press don't carry over.
		foreach (string boton in new Partida(level).nivel.botones.Keys)
		{
			Partida p = new Partida(level);
			p.Cuadro(boton);
			Assert.True(Botones[boton].poses.Any(b => Partida.Pose(p.jugador, b)), boton);
			if (Botones[boton].bandera != null)
				Assert.True((bool)Partida.Campo(p.jugador, Botones[boton].bandera), boton);
		}
	}

	public static IEnumerable<object[]> Peleadores = new[] { "Troll", "1", "2", "22", "23", "3", "31", "32", "33", "50", "51", "52", "6", "71", "72" }.Select(n => new object[] { n });

	[Theory, MemberData(nameof(Peleadores))]
	public void The_enemy_fights_back(string level)
	{
		Partida p = new Partida(level, 0.5f);
		int barra = p.BarraJugador;
		// Twenty presses at 0.1, 0.4 … 5.8 s, each held 0.25 s and then released for 0.05 s, so
		// every one is a new press.
		p.Hasta(6, Enumerable.Range(0, 20).Select(i => ("bpatadaabajo", 0.1f + 0.3f * i)).ToArray());
		Assert.True(barravidac.vida2 > 0);
		// vida2 of 40, for example, means enemy health of 216.
		Assert.Equal(256 - barravidac.vida2, p.Salud(p.enemigo));
		Assert.True(p.BarraJugador < barra);
		Assert.Equal(p.Salud(p.jugador), p.BarraJugador);

		p = new Partida(level);
		p.Hasta(10);
		Assert.Contains(p.aparecidos, a => a.g.name == ((GameObject)Partida.Campo(p.enemigo, "podert")).name + "(Clone)");
	}

	public static IEnumerable<object[]> ConCajas = Nivel.Tabla.Keys.Where(n => n != "Troll").Select(n => new object[] { n });

	[Theory, MemberData(nameof(ConCajas))]
	public void Projectile_hits_cost_health_and_move_the_bar_the_same(string level)
	{
		Partida p = new Partida(level);
		int barra = p.BarraJugador;
		p.Hasta(10, ("botonpoder", 0.5f));
		// A "-" in column 4 or 5 of the level's row skips the enemy or player check.
		if (Nivel.Tabla[level][4] != "-")
		{
			Assert.True(barravidac.vida2 >= 20);
			Assert.Equal(256 - barravidac.vida2, p.Salud(p.enemigo));
		}
		if (Nivel.Tabla[level][5] != "-")
		{
			Assert.True(p.BarraJugador < barra);
			Assert.Equal(p.Salud(p.jugador), p.BarraJugador);
		}
		Assert.Contains(p.aparecidos, a => a.g.name == "explotar(Clone)");
	}

	[Fact]
	public void Barriers_remove_the_projectiles_they_name()
	{
		Partida p = new Partida("Troll");
		p.Hasta(10, ("botonpoder", 0.5f));
		// The player's shot must go past x 9 and the enemy's past x -9 before removal.
		Assert.Contains(p.destruidos, d => d.g.name == "poderice2(Clone)" && d.g.transform.position.x > 9);
		Assert.Contains(p.destruidos, d => d.g.name == "podert(Clone)" && d.g.transform.position.x < -9);
	}

	[Theory, InlineData("3"), InlineData("Troll"), InlineData("8")]
	public void Bars_draw_health_damage_and_energy(string level)
	{
		// The enemies cut for level 8 and its kin shoot from afar, not within reach.
		Partida p = new Partida(level, level == "8" ? 8 : 0.5f);
		p.Hasta(3, ("botonpoder", 0.2f));
		if (level != "3")
		{
			Assert.True(p.Salud(p.jugador) < 1000);
			// Only one label may be drawn in the whole OnGUI pass.
			Assert.Equal(new[] { p.Salud(p.jugador).ToString() }, GUI.labels);
			return;
		}
		Assert.True(p.Salud(p.jugador) < 256 && p.Salud(p.enemigo) < 256);
		Assert.Equal(p.Salud(p.jugador), GUI.groups[1].width);
		// With Screen.width 1024 this is 1024 minus enemy health: health 200 gives x 824 and width
		// 500.
		Assert.Equal(Screen.width - 256 + 256 - p.Salud(p.enemigo), GUI.groups[3].x);
		Assert.Equal(556 - (256 - p.Salud(p.enemigo)), GUI.groups[3].width);
		Assert.Equal(206, GUI.groups[5].width);
	}

	public static IEnumerable<object[]> ConCargas = new[] { "1", "2", "22", "23", "3", "31", "32", "33", "50", "51", "52", "6", "71", "72", "70" }.Select(n => new object[] { n });

	[Theory, MemberData(nameof(ConCargas))]
	public void Shots_spend_charges_that_come_back_every_4_s_up_to_5(string level)
	{
		// At 3 apart the enemy neither shoots from afar nor comes to blows.
		Partida p = new Partida(level, 3);
		// Seven presses at 4.5, 5.5 … 10.5 s.
		var toques = Enumerable.Range(0, 7).Select(i => ("botonpoder", 4.5f + i)).ToArray();
		while (Time.time < 12.1f)
		{
			p.Hasta(Time.time + 0.02f, toques);
			int poderes = (int)Partida.Campo(p.jugador, "poderes");
			Assert.InRange(poderes, 0, 5);
			// Checked each frame: 5 charges show 256, none shows 6.
			Assert.Equal(6 + 50 * poderes, barravidac.vida3);
		}
		Assert.Equal(6, p.aparecidos.Count(a => a.g.name == "kamejaes(Clone)"));
		Assert.Equal(1, (int)Partida.Campo(p.jugador, "poderes"));
	}

	[Theory, MemberData(nameof(Todos))]
	public void A_knockout_shows_the_poses_and_loads_the_next_scene_5_s_later(string level)
	{
		bool troll = level == "Troll";
		Partida p = new Partida(level, troll ? 0.5f : 8);
		// Troll fights close with kicks, the others from 8 apart with shots, pressed every 0.5 s
		// up to 149.5 s.
		var toques = Enumerable.Range(0, 300).Select(i => (troll ? "bpatadaabajo" : "botonpoder", 0.5f * i)).ToArray();
		float ko = -1;
		// Stops when a script loads a scene, or at 150 s.
		while (Application.loadedLevel == -1 && Time.time < 150)
		{
			p.Hasta(Time.time + 0.02f, toques);
			if (ko < 0 && (p.Salud(p.jugador) <= 0 || p.Salud(p.enemigo) <= 0))
				ko = Time.time;
		}
		MonoBehaviour perdedor = p.Salud(p.jugador) <= 0 ? p.jugador : p.enemigo;
		MonoBehaviour ganador = perdedor == p.jugador ? p.enemigo : p.jugador;
		Assert.True(Partida.Pose(perdedor, "mareado"));
		Assert.True(Partida.Pose(ganador, "win"));
		Assert.InRange(Time.time - ko, 5, 5.1);
		string script = perdedor.GetType().Name;
		// The scene index expected after a knockout depends on the loser's script: controles gives
		// 8, enemy2 gives 7, enemy22 gives 9, any other gives 2.
		Assert.Equal(script == "controles" ? 8 : script == "enemy2" ? 7 : script == "enemy22" ? 9 : 2, Application.loadedLevel);
	}
}
