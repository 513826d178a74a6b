// Stands in for NGUI's inventory example InvEquipment: the items a character wears, one per slot.
using System;
using UnityEngine;

public class InvEquipment : MonoBehaviour
{
	InvGameItem[] mItems = new InvGameItem[Enum.GetValues(typeof(InvBaseItem.Slot)).Length];

	// Puts the item into its own slot; returns what was there before (or the item itself if it
	// cannot be worn).
	public InvGameItem Equip (InvGameItem item)
	{
		if (item == null || item.baseItem == null) return item;
		return Replace(item.baseItem.slot, item);
	}

	// Puts the item (or nothing) into the slot and returns what the slot held. An item that does
	// not belong in the slot is handed back untouched.
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		if (slot == InvBaseItem.Slot.None) return item;
		if (item != null && (item.baseItem == null || item.baseItem.slot != slot)) return item;
		int i = (int)slot;
		InvGameItem prev = mItems[i];
		mItems[i] = item;
		return prev;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot)
	{
		if (slot == InvBaseItem.Slot.None) return null;
		return mItems[(int)slot];
	}
}
