// Stands in for NGUI's inventory example UIItemStorage: a bag of numbered item places.
using System.Collections.Generic;
using UnityEngine;

public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 8;

	List<InvGameItem> mItems = new List<InvGameItem>();

	public InvGameItem GetItem (int slot)
	{
		return (slot >= 0 && slot < mItems.Count) ? mItems[slot] : null;
	}

	// Puts the item (or nothing) at the place and returns what was there. Outside the bag the
	// item is handed back.
	public InvGameItem Replace (int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= maxItemCount) return item;
		while (mItems.Count <= slot) mItems.Add(null);
		InvGameItem prev = mItems[slot];
		mItems[slot] = item;
		return prev;
	}
}
