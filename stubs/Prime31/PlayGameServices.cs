// Stands in for Prime31's PlayGameServices (Google Play Game Services plugin): sign-in, leaderboards, achievements.
using UnityEngine;

namespace Prime31
{
	public static class PlayGameServices
	{
		public static bool isSignedIn()
		{
			return Prime31Device.SignedIn;
		}

		// The answer comes on the next frame through GPGManager's events.
		public static void authenticate()
		{
			Prime31Device.AuthenticateCalls++;
			// No sign-in screen appears; the outcome comes from Prime31Device.SignInSucceeds when
			// the posted action runs.
			Host.Post(() =>
			{
				if (Prime31Device.SignInSucceeds)
				{
					Prime31Device.SignedIn = true;
					GPGManager.OnAuthenticationSucceeded(Prime31Device.PlayerName);
				}
				else
					GPGManager.OnAuthenticationFailed("sign-in failed");
			});
		}

		public static void submitScore(string leaderboardId, long score)
		{
			if (Prime31Device.SignedIn)
				Prime31Device.Scores.Add(new System.Collections.Generic.KeyValuePair<string, long>(leaderboardId, score));
		}

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			if (Prime31Device.SignedIn)
				Prime31Device.Achievements.Add(achievementId);
		}

		public static void showLeaderboards()
		{
			if (Prime31Device.SignedIn)
				Prime31Device.Shown.Add("leaderboards");
		}

		public static void showAchievements()
		{
			if (Prime31Device.SignedIn)
				Prime31Device.Shown.Add("achievements");
		}
	}
}
