// Stand-in for UnityEngine.Social backed by the Google Play Games sign-in service, which can't be
// had here: the local user signs in at once, and scores and achievement progress are kept in
// memory, printed as they are reported.
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		class Usuario : SocialPlatforms.ILocalUser
		{
			public bool authenticated { get; private set; }
			public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
		}

		static readonly Usuario usuario = new Usuario();
		public static readonly Dictionary<string, long> puntuaciones = new Dictionary<string, long>();
		public static readonly Dictionary<string, double> progresos = new Dictionary<string, double>();

		public static SocialPlatforms.ILocalUser localUser { get { return usuario; } }

		/// <summary>Keeps the best score posted to a board.</summary>
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!puntuaciones.TryGetValue(board, out var s) || score > s) puntuaciones[board] = score;
			Engine.Imprimir("Leaderboard " + board + ": " + score);
			callback(true);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			progresos[achievementID] = progress;
			Engine.Imprimir("Achievement " + achievementID + ": " + progress + "%");
			callback(true);
		}
	}
}
