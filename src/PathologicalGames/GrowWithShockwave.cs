/*
 * Each frame, scales the object to 2.1 times the trigger's current range, flattened to a fifth
 * vertically. Its tint alpha fades from 0.7 to 0 as range.x nears endRange.x.
 */
using UnityEngine;

namespace PathologicalGames
{
	[RequireComponent(typeof(EventTrigger))]
	public class GrowWithShockwave : MonoBehaviour 
	{
		public EventTrigger eventTrigger;
		
		// Update is called once per frame
		void Update () 
		{	
			Vector3 scale = eventTrigger.range * 2.1f;
			scale.y = scale.y * 0.2f;
			transform.localScale = scale;
			
			Color c = GetComponent<Renderer>().material.GetColor("_TintColor");
			c.a = Mathf.Lerp(0.7f, 0, (eventTrigger.range.x / eventTrigger.endRange.x));
			GetComponent<Renderer>().material.SetColor("_TintColor", c);
		}
	}
}
