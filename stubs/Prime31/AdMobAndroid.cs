// Stands in for Prime31's AdMobAndroid (AdMob plugin): banner and interstitial.
namespace Prime31
{
	public static class AdMobAndroid
	{
		public static bool isInterstitialReady()
		{
			return Prime31Device.InterstitialReady;
		}

		public static void destroyBanner()
		{
			Prime31Device.BannersDestroyed++;
		}

		// Shows the loaded interstitial, which is then used up.
		public static void displayInterstitial()
		{
			if (!Prime31Device.InterstitialReady)
				return;
			Prime31Device.InterstitialReady = false;
			Prime31Device.InterstitialsShown++;
		}
	}
}
