using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Example script showing how to pick up and equip random items.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// Items are drawn only from the first database.
		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		const int maximumRarity = 12; // 6 if only normal items, 9 maximum without the most rare items

		// The integer overload excludes items.Count, so the index is always valid.
		int id = Random.Range(0, items.Count);
		InvBaseItem bi = items[id];
		InvGameItem item = new InvGameItem(id, bi);
		item.quality = (InvGameItem.Quality)Random.Range(0, maximumRarity);
		item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
		equipment.Equip(item);
	}
}
