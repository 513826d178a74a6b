// Stands in for NGUI's inventory example InvDatabase: the item templates, looked up by id.
using System.Collections.Generic;
using UnityEngine;

public class InvDatabase : MonoBehaviour
{
	static List<InvDatabase> mList = new List<InvDatabase>();

	static InvDatabase ()
	{
		Host.Resetting += () => mList.Clear();
	}

	public List<InvBaseItem> items = new List<InvBaseItem>();

	// The enabled databases, in the order they were enabled.
	public static InvDatabase[] list
	{
		get { return mList.ToArray(); }
	}

	void OnEnable ()
	{
		if (!mList.Contains(this)) mList.Add(this);
	}

	void OnDisable ()
	{
		mList.Remove(this);
	}

	// The first item with this id in the enabled databases, or null.
	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in mList)
		{
			if (db == null) continue;
			foreach (InvBaseItem bi in db.items)
				if (bi != null && bi.id == id) return bi;
		}
		return null;
	}
}
