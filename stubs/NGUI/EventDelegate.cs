// Stands in for NGUI's EventDelegate: a script and the name of its method to call.
using UnityEngine;

public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	public void Execute()
	{
		if (target != null) target.GetType().GetMethod(methodName).Invoke(target, null);
	}
}
