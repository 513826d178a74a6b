using UnityEngine;

/// <summary>
/// Example script showing how to create a simple equipment slot.
/// This script is meant to be attached to a widget, such as a 2D sprite.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// Without equipment the slot shows as empty.
	/// </summary>
	protected override InvGameItem observedItem { get {return equipment != null ? equipment.GetItem(slot) : null; } }

	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without equipment the item is handed back, so it stays with the caller.
		return equipment != null ? equipment.Replace(slot, item) : item;
	}
}
