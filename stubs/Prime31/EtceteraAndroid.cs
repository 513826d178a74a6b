// Stands in for Prime31's EtceteraAndroid (Android UI plugin): web views and the rate prompt are recorded, never opened.
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class EtceteraAndroid
	{
		public static void showWebView(string url)
		{
			Prime31Device.WebViews.Add(url);
			Debug.Log("showWebView: " + url);
		}

		public static void resetAskForReview()
		{
			Prime31Device.ReviewResets++;
		}

		public static void askForReviewNow(string title, string message, bool isAmazonAppStore)
		{
			Prime31Device.ReviewPrompts.Add(new KeyValuePair<string, string>(title, message));
			Debug.Log("askForReviewNow: " + title + " / " + message);
		}
	}
}
