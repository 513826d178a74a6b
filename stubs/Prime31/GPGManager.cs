// Stands in for Prime31's GPGManager: the Play Game Services events the game subscribes to.
using System;
using UnityEngine;

namespace Prime31
{
	public class GPGManager
	{
		public static event Action<string> authenticationSucceededEvent;
		public static event Action<string> authenticationFailedEvent;

		static GPGManager()
		{
			Host.Resetting += ClearEvents;
		}

		internal static void OnAuthenticationSucceeded(string param)
		{
			if (authenticationSucceededEvent != null)
				authenticationSucceededEvent(param);
		}

		internal static void OnAuthenticationFailed(string error)
		{
			if (authenticationFailedEvent != null)
				authenticationFailedEvent(error);
		}

		// Between tests: handlers of dropped objects must not stay subscribed.
		static void ClearEvents()
		{
			authenticationSucceededEvent = null;
			authenticationFailedEvent = null;
		}
	}
}
