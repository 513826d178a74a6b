// Stands in for NGUI's EventDelegate: a method named on a target script, as a scene wires a button's onClick to it.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	[SerializeField] MonoBehaviour mTarget;
	[SerializeField] string mMethodName;

	public EventDelegate (MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
	}

	// Calls every delegate of the list whose target is still alive.
	public static void Execute (List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray())
			if (d.mTarget != null)
				d.mTarget.GetType().GetMethod(d.mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(d.mTarget, null);
	}
}
