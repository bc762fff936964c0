// Stand-in for UnityEngine.Social backed by the Google Play Games sign-in service, which can't be
// had here: the local user signs in at once, and scores and achievement progress are printed as
// they are reported.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		class Usuario : SocialPlatforms.ILocalUser
		{
			public void Authenticate(Action<bool> callback) { callback(true); }
		}

		static readonly Usuario usuario = new Usuario();

		public static SocialPlatforms.ILocalUser localUser { get { return usuario; } }

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Engine.Imprimir("Leaderboard " + board + ": " + score);
			callback(true);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Engine.Imprimir("Achievement " + achievementID + ": " + progress + "%");
			callback(true);
		}
	}
}
