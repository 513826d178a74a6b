// Stands in for NGUI's UIButton: isEnabled turns the button's collider (what takes the clicks) on and off;
// a click runs the onClick delegates the scene wired.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick ()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}

	public bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider2D c2 = GetComponent<Collider2D>();
			if (c2 != null) return c2.enabled;
			Collider c = GetComponent<Collider>();
			if (c != null) return c.enabled;
			return true;
		}
		set
		{
			Collider2D c2 = GetComponent<Collider2D>();
			Collider c = GetComponent<Collider>();
			if (c2 != null) c2.enabled = value;
			if (c != null) c.enabled = value;
			if (c2 == null && c == null) enabled = value;
		}
	}
}
