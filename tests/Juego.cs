using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the host example, as a user types it.</summary>
public class Juego
{
	public readonly List<string> Salida = new List<string>();
	public readonly Anfitrion Host;
	public readonly string Prefs;

	public Juego(string escena = "intro", string prefs = null)
	{
		Prefs = prefs ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		Host = new Anfitrion(Prefs, Salida.Add);
		Host.Iniciar(escena);
	}

	public Juego Run(params string[] comandos)
	{
		foreach (var c in comandos) Host.Comando(c);
		return this;
	}

	/// <summary>From a fresh save: the intro, the family car, then the desert level, past its
	/// countdown unless told otherwise.</summary>
	public static Juego Carrera(bool cuentaAtras = true)
	{
		var j = new Juego().Run("frames 110", "load seleccion_coches", "click seleccion continuaSeleccionAuto AUTO_LADA", "load nivel_1_desierto");
		return cuentaAtras ? j.Run("frames 70") : j;
	}

	/// <summary>Stops the road generator and parks its blocks, so that a test places them itself.</summary>
	public static void SinGenerador()
	{
		C<gen_traffN>("generador").enabled = false;
		foreach (Transform b in O("generador").transform)
			if (b.name.StartsWith("bloc_")) b.position = new Vector3(0, 400, 0);
	}

	public static GameObject O(string nombre) { return GameObject.Find(nombre); }
	public static T C<T>(string nombre) where T : class { return O(nombre).GetComponent<T>(); }
	public bool Dijo(string texto) { return Salida.Any(l => l.Contains(texto)); }
}
