// Stands in for the Android device and the game's Java activity behind AndroidJavaClass/AndroidJavaObject (host side, no game script calls it).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	// The activity answers as for an unpaid user with no ad to show, unless a test sets the flags below.
	// Everything is reset on Host.Resetting.
	public static class AndroidDevice
	{
		public const string UnityPlayerClass = "com.unity3d.player.UnityPlayer";
		public const string ActivityClass = "com.unity3d.player.UnityPlayerActivity";

		// Test controls.
		public static bool PaySucceeds;				// pay answers OnPaySuccess instead of OnPayFail
		public static bool AdSucceeds;				// ad loads answer OnShowAdSuccess instead of OnShowAdFail
		public static List<int> EarlierPayments = new List<int>();	// reported once by getSucPayIds, then cleared
		public static string CallbackObject = "Reklamy";	// GameObject that UnitySendMessage callbacks go to

		// Records.
		public static List<string> Calls = new List<string>();	// every activity call: "name arg1 arg2"
		public static List<string> Toasts = new List<string>();

		static AndroidDevice()
		{
			Host.Resetting += Reset;
		}

		static void Reset()
		{
			PaySucceeds = false;
			AdSucceeds = false;
			EarlierPayments.Clear();
			CallbackObject = "Reklamy";
			Calls.Clear();
			Toasts.Clear();
		}

		internal static object ActivityCall(string methodName, object[] args)
		{
			string[] parts = Array.ConvertAll(args ?? new object[0], a => Convert.ToString(a, CultureInfo.InvariantCulture));
			string arg = parts.Length > 0 ? parts[0] : "";
			Calls.Add(parts.Length > 0 ? methodName + " " + string.Join(" ", parts) : methodName);
			switch (methodName)
			{
				case "pay":
					UnitySendMessage(CallbackObject, PaySucceeds ? "OnPaySuccess" : "OnPayFail", arg);
					return null;
				case "loadBannerAd":
				case "loadInterstitialAd":
				case "loadRewardVideoAd":
				case "loadInterstitialAdByPosition":
				case "loadRewardVideoAdByPosition":
					UnitySendMessage(CallbackObject, AdSucceeds ? "OnShowAdSuccess" : "OnShowAdFail", arg);
					return null;
				case "getSucPayIds":
					string ids = string.Join(",", EarlierPayments);
					EarlierPayments.Clear();
					return ids;
				case "toast":
					Toasts.Add(arg);
					Debug.Log("toast: " + arg);
					return null;
				case "exitGame":
					Application.Quit();
					return null;
			}
			throw new Exception("java.lang.NoSuchMethodError: " + ActivityClass + "." + methodName);
		}

		// Test control: the activity reports an ad of that id watched to the end (OnShowAdSuccess).
		public static void AdWatched(int adId)
		{
			UnitySendMessage(CallbackObject, "OnShowAdSuccess", adId.ToString(CultureInfo.InvariantCulture));
		}

		// UnitySendMessage: delivered on the next frame to the active GameObject of that name.
		internal static void UnitySendMessage(string objectName, string methodName, string message)
		{
			Host.Post(() =>
			{
				GameObject go = GameObject.Find(objectName);
				if (go == null)
				{
					Debug.Log("SendMessage: object " + objectName + " not found!");
					return;
				}
				go.SendMessage(methodName, message);
			});
		}
	}
}
