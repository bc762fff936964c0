using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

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

	public static GameObject O(string nombre) { return GameObject.Find(nombre); }
	public static T C<T>(string nombre) where T : class { return O(nombre).GetComponent<T>(); }
	public bool Dijo(string texto) { return Salida.Any(l => l.Contains(texto)); }
}
