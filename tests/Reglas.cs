/*
 * Checks the timing and interaction rules of the fighting scripts. Each test builds a fresh
 * Partida, drives it with held buttons through Cuadro or Hasta, and reads private fields by
 * reflection (Campo) and Animator bools (Pose), along with the spawn and destroy records Partida
 * collects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class Reglas
{
	/// <summary>
	/// Gives one touch every 0.25 s, e.g. 10 s gives 40 touches at 0, 0.25 … 9.75. Since Hasta
	/// holds each for 0.25 s, the button stays down without a gap.
	/// </summary>
	static (string, float)[] Sostener(string boton, float segundos)
	{
		return Enumerable.Range(0, (int)(segundos * 4)).Select(i => (boton, 0.25f * i)).ToArray();
	}

	[Theory, MemberData(nameof(Trabajos.ConCajas), MemberType = typeof(Trabajos))]
	public void A_block_only_removes_the_shot_and_a_jump_lets_it_pass(string level)
	{
		foreach (string boton in new[] { "botonbloquear", "botonsaltar", "botonenergia" })
		{
			Partida p = new Partida(level);
			// Levels without this button are skipped for it.
			if (!p.nivel.botones.ContainsKey(boton))
				continue;
			// The starting health is sampled after the first pressed frame.
			p.Cuadro(boton);
			int salud = p.Salud(p.jugador);
			// Instantiate names copies after the prefab plus "(Clone)", so this matches every shot
			// the enemy fires.
			string disparo = ((GameObject)Partida.Campo(p.enemigo, "podert")).name + "(Clone)";
			p.Hasta(10, Sostener(boton, 10));
			Assert.Equal(salud, p.Salud(p.jugador));
			Assert.Contains(p.aparecidos, a => a.g.name == disparo);
			// While blocking, each shot spawned before 9 s must be destroyed between x -9 and -2;
			// later shots may still be flying at 10 s. Jumping must let all shots pass beyond x
			// -9.
			if (boton == "botonbloquear")
				Assert.All(p.aparecidos.Where(a => a.g.name == disparo && a.t < 9), a => Assert.Contains(p.destruidos, d => d.g == a.g && d.g.transform.position.x > -9 && d.g.transform.position.x < -2));
			else
				Assert.DoesNotContain(p.destruidos, d => d.g.name == disparo && d.g.transform.position.x > -9);
		}
	}

	[Theory, MemberData(nameof(Trabajos.Peleadores), MemberType = typeof(Trabajos))]
	public void A_knockdown_that_comes_during_a_block_is_dropped_when_the_block_ends(string level)
	{
		Partida p = new Partida(level, 0.5f);
		// Blocks until the player is both down and covering; the 20 s check ends a level that
		// never gets there.
		while (!(bool)Partida.Campo(p.jugador, "caido") || !(bool)Partida.Campo(p.jugador, "cubrio"))
		{
			p.Cuadro("botonbloquear");
			Assert.True(Time.time < 20);
		}
		int salud = p.Salud(p.jugador);
		// Untouched frames run until the block ends, then the knockdown must be gone and one more
		// frame must not cost health.
		while ((bool)Partida.Campo(p.jugador, "cubrio"))
			p.Cuadro();
		Assert.False((bool)Partida.Campo(p.jugador, "caido"));
		p.Cuadro();
		Assert.Equal(salud, p.Salud(p.jugador));
	}

	[Fact]
	public void A_hitbox_takes_only_its_clone_name_and_shows_one_explosion_at_a_time()
	{
		// controlador50 fires from behind, through its own hitbox, which waits for poderverde.
		Partida p = new Partida("50", 3);
		p.Hasta(3, ("botonpoder", 0.5f));
		Assert.Equal(256, p.Salud(p.jugador));
		Assert.All(p.aparecidos.Where(a => a.g.name == "explotar(Clone)"), a => Assert.True(a.g.transform.position.x > -3));
		// Held across the one-second reset, controlador4's button fires twice: two hits, one explosion.
		p = new Partida("4");
		p.Hasta(2, ("botonpoder", 0.9f));
		// Level 4 runs at the default gap of 8; the button is held from 0.9 to 1.15 s.
		Assert.Equal(40, barravidac.vida2);
		Assert.Single(p.aparecidos, a => a.g.name == "explotar(Clone)" && a.g.transform.position.x > 0);
	}

	public static TheoryData<string> ConVentana = new TheoryData<string> { "1", "2", "22", "23", "3", "31", "32", "33", "50", "51", "52", "6", "71", "72", "70" };

	[Theory, MemberData(nameof(ConVentana))]
	public void Input_is_read_once_per_0_2_s_window(string level)
	{
		// A one-frame press on a later frame of the window is read; the next waits for a new window.
		Partida p = new Partida(level);
		// An empty frame first, so the block press lands on the second frame of the first window.
		p.Cuadro();
		p.Cuadro("botonbloquear");
		Assert.True((bool)Partida.Campo(p.jugador, "cubrio"));
		// The power button is held from 0.04 s; it must stay unread until the window after 0.2 s.
		while (Time.time < 0.17f)
			p.Cuadro("botonpoder");
		Assert.False((bool)Partida.Campo(p.jugador, "kameja1"));
		while (Time.time < 0.25f)
			p.Cuadro("botonpoder");
		Assert.True((bool)Partida.Campo(p.jugador, "kameja1"));
	}

	[Theory, MemberData(nameof(ConVentana))]
	public void The_special_lands_1_s_after_its_button_and_the_punch_0_5_s_after(string level)
	{
		if (level == "70")
			return;
		Partida p = new Partida(level);
		// -1 marks a moment not yet seen.
		float pose = -1, especial = -1, puño = -1, patada = -1;
		while (Time.time < 3.5f)
		{
			// Steps one 0.02 s frame at a time, so each first moment is caught within one frame.
			p.Hasta(Time.time + 0.02f, ("botonataquee", 0.5f), ("botonpuño", 2.2f));
			if (pose < 0 && Partida.Pose(p.jugador, "especial")) pose = Time.time;
			if (especial < 0 && (bool)Partida.Campo(p.jugador, "especial")) especial = Time.time;
			if (puño < 0 && Partida.Pose(p.jugador, "puño")) puño = Time.time;
			if (patada < 0 && (bool)Partida.Campo(p.jugador, "patadaabajo")) patada = Time.time;
		}
		// The bounds allow about two frames of lateness past 1 s and 0.5 s.
		Assert.InRange(especial - pose, 0.99f, 1.05f);
		Assert.InRange(patada - puño, 0.49f, 0.55f);
		// Held across a window, the special waits for its own hit before it starts again.
		Assert.Single(p.aparecidos, a => a.g.name == "especiales(Clone)");
	}

	[Theory, MemberData(nameof(Trabajos.Todos), MemberType = typeof(Trabajos))]
	public void The_enemy_blocks_or_jumps_when_the_player_shoots(string level)
	{
		Partida p = new Partida(level);
		float disparo = -1;
		bool cubrio = false;
		while (Time.time < 1.5f)
		{
			p.Hasta(Time.time + 0.02f, ("botonpoder", 0.5f));
			if (disparo < 0 && (bool)Partida.Campo(p.jugador, "kameja1")) disparo = Time.time;
			// Counts only a block within 0.3 s after the player's shot flag first shows.
			cubrio |= disparo > 0 && Time.time < disparo + 0.3f && (bool)Partida.Campo(p.enemigo, "cubrio");
		}
		Assert.True(cubrio);
		Assert.False((bool)Partida.Campo(p.jugador, "kameja"));
	}

	[Theory, InlineData("22"), InlineData("2"), InlineData("3"), InlineData("23"), InlineData("33")]
	public void The_sword_effect_shows_again_after_it_is_removed(string level)
	{
		Partida p = new Partida(level);
		// The sword button is pressed twice, and the effect must spawn again after the second
		// press at 1.5 s.
		p.Hasta(2, ("botoncubrir", 0.1f), ("botoncubrir", 1.5f));
		Assert.True(p.aparecidos.Count(a => a.g.name == "sespada(Clone)" && a.t > 1.5f) > 0);
	}

	[Theory, InlineData("31"), InlineData("6")]
	public void Start_resets_the_bars_that_the_last_fight_left(string level)
	{
		Partida p = new Partida(level);
		// Sets values that differ from the start ones, then the first Frame, which sends Start,
		// must restore them.
		barravidac.vida = 10;
		barravidac.vida2 = 200;
		barravidac.vida3 = 6;
		p.Cuadro();
		Assert.Equal((256, 0, 256), (barravidac.vida, barravidac.vida2, barravidac.vida3));
	}
}
