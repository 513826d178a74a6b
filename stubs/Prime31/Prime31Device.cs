// Stands in for the Google Play services, AdMob and Android UI behind the Prime31 plugins (host side, no game script calls it).
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	// Not signed in, no interstitial ready, unless a test sets the flags below. Everything is reset on Host.Resetting.
	public static class Prime31Device
	{
		// Test controls.
		public static bool SignInSucceeds;			// authenticate answers authenticationSucceededEvent and signs in
		public static bool SignedIn;				// what PlayGameServices.isSignedIn answers
		public static string PlayerName = "Player";	// parameter of authenticationSucceededEvent
		public static bool InterstitialReady;		// AdMobAndroid.isInterstitialReady; displayInterstitial uses it up

		// Records.
		public static int AuthenticateCalls;
		public static List<KeyValuePair<string, long>> Scores = new List<KeyValuePair<string, long>>();	// leaderboard id, score (signed in only)
		public static List<string> Achievements = new List<string>();	// unlocked ids (signed in only)
		public static List<string> Shown = new List<string>();	// "leaderboards", "achievements" (signed in only)
		public static int InterstitialsShown;
		public static int BannersDestroyed;
		public static List<string> WebViews = new List<string>();	// URLs passed to showWebView, never opened
		public static List<KeyValuePair<string, string>> ReviewPrompts = new List<KeyValuePair<string, string>>();	// title, message
		public static int ReviewResets;

		static Prime31Device()
		{
			Host.Resetting += Reset;
		}

		static void Reset()
		{
			SignInSucceeds = false;
			SignedIn = false;
			PlayerName = "Player";
			InterstitialReady = false;
			AuthenticateCalls = 0;
			Scores.Clear();
			Achievements.Clear();
			Shown.Clear();
			InterstitialsShown = 0;
			BannersDestroyed = 0;
			WebViews.Clear();
			ReviewPrompts.Clear();
			ReviewResets = 0;
		}
	}
}
