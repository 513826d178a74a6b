// Replaces TriggerEventPRO's Targetable and Target: something event triggers can hit, with its hit delegates.
using UnityEngine;

namespace PathologicalGames
{
	public struct Target
	{
		public Transform transform;
		public Targetable targetable;

		public Target(Targetable targetable)
		{
			this.targetable = targetable;
			this.transform = targetable.transform;
		}
	}

	public class Targetable : MonoBehaviour
	{
		public delegate void OnHitDelegate(EventInfoList eventInfoList, Target target);

		OnHitDelegate onHit;

		public void AddOnHitDelegate(OnHitDelegate del) { onHit += del; }

		// Called by an EventTrigger that hits this target.
		internal void OnHit(EventInfoList eventInfoList, Target target)
		{
			if (onHit != null) onHit(eventInfoList, target);
		}
	}
}
