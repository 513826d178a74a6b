// Stands in for the Unity Ads service behind Advertisement (host side, no game script calls it).
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	// Reset on Host.Resetting.
	public static class AdsDevice
	{
		// Test controls.
		public static bool AdReady;						// an ad is ready to show
		public static ShowResult Result = ShowResult.Finished;	// how a shown ad ends

		// Records.
		public static string GameId;					// set by Advertisement.Initialize
		public static List<string> Shown = new List<string>();	// zone ids of ads shown

		static AdsDevice()
		{
			Host.Resetting += Reset;
		}

		static void Reset()
		{
			AdReady = false;
			Result = ShowResult.Finished;
			GameId = null;
			Shown.Clear();
		}
	}
}
