using UnityEngine;

/// <summary>
/// Example script showing how to create a simple storage slot.
/// This script is meant to be attached to a widget, such as a 2D sprite.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	public int slot = 0;

	/// <summary>
	/// Without storage the slot shows as empty.
	/// </summary>
	protected override InvGameItem observedItem { get { return storage != null ? storage.GetItem(slot) : null; } }

	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without storage the item is handed back, so it stays with the caller.
		return storage != null ? storage.Replace(slot, item) : item;
	}
}
