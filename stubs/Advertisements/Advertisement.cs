// Stands in for Unity Ads' Advertisement: no ad is ready unless a test sets AdsDevice.AdReady.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported
		{
			get { return true; }
		}

		public static bool isInitialized
		{
			get { return AdsDevice.GameId != null; }
		}

		public static void Initialize(string appId, bool testMode = false)
		{
			AdsDevice.GameId = appId;
		}

		public static bool IsReady(string zoneId = null)
		{
			return AdsDevice.AdReady;
		}

		// The result reaches the callback on the next frame: Failed when no ad is ready.
		public static void Show(string zoneId = null, ShowOptions options = null)
		{
			bool ready = IsReady(zoneId);
			if (ready)
				AdsDevice.Shown.Add(zoneId);
			ShowResult result = ready ? AdsDevice.Result : ShowResult.Failed;
			Host.Post(() =>
			{
				if (options != null && options.resultCallback != null)
					options.resultCallback(result);
			});
		}
	}
}
