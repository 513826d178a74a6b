// Stands in for NGUI's inventory example InvGameItem: one item instance made from an InvBaseItem.
using System;

[Serializable]
public class InvGameItem
{
	// Twelve grades, from the worst to the rarest.
	public enum Quality
	{
		Broken,
		Cursed,
		Damaged,
		Worn,
		Sturdy,
		Polished,
		Improved,
		Crafted,
		Superior,
		Enchanted,
		Epic,
		Legendary,
	}

	public int id;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Sturdy;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem bi)
	{
		this.id = id;
		baseItem = bi;
	}
}
