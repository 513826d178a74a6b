// Replaces TriggerEventPRO's EventTrigger: an area event (e.g. a shockwave) that grows from range to endRange
// over duration seconds, hits each active Targetable inside it once with eventInfoList, then destroys itself.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class EventTrigger : MonoBehaviour
	{
		// Radii of the area on each axis (an axis at 0 is not tested).
		public Vector3 range = Vector3.one;
		public Vector3 endRange = Vector3.one;
		public float duration = 0f;
		public EventInfoList eventInfoList = new EventInfoList();

		Vector3 startRange;
		float elapsed;
		List<Targetable> hit = new List<Targetable>();

		void Awake()
		{
			startRange = range;
		}

		void OnEnable()
		{
			range = startRange;
			elapsed = 0f;
			hit.Clear();
		}

		void Update()
		{
			elapsed += Time.deltaTime;
			float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
			range = Vector3.Lerp(startRange, endRange, t);

			foreach (Object o in Object.FindObjectsOfType(typeof(Targetable)))
			{
				Targetable tbl = (Targetable)o;
				if (!tbl.enabled || hit.Contains(tbl) || !InRange(tbl.transform.position)) continue;
				hit.Add(tbl);
				tbl.OnHit(eventInfoList, new Target(tbl));
			}

			if (t >= 1f) Destroy(gameObject);
		}

		bool InRange(Vector3 pos)
		{
			Vector3 o = pos - transform.position;
			float x = range.x > 0f ? o.x / range.x : 0f;
			float y = range.y > 0f ? o.y / range.y : 0f;
			float z = range.z > 0f ? o.z / range.z : 0f;
			return x * x + y * y + z * z <= 1f;
		}
	}
}
