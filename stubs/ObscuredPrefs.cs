// Stand-in for the Anti-Cheat Toolkit's ObscuredPrefs (CodeStage.AntiCheat.ObscuredTypes), which no
// registry here serves. Saved with the PlayerPrefs but in a key space of its own: nothing written
// through PlayerPrefs is read back here, nor the other way round.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public static class ObscuredPrefs
	{
		public static int GetInt(string key) { return PlayerPrefs.Entero(PlayerPrefs.ocultas, key); }
		public static void SetInt(string key, int value) { PlayerPrefs.Poner(PlayerPrefs.ocultas, key, value); }
		public static string GetString(string key) { return PlayerPrefs.Texto(PlayerPrefs.ocultas, key); }
		public static void SetString(string key, string value) { PlayerPrefs.Poner(PlayerPrefs.ocultas, key, value); }
	}
}
