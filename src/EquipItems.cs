using UnityEngine;

/// <summary>
/// Example script showing how to set up 3 items that when clicked will be equipped onto the player.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	/// <summary>
	/// Example item IDs. Depending on how you put your items into the database these may differ.
	/// Items are often stored in form of a ScriptableObject, and are identified by a GUID as their key.
	/// </summary>

	public int[] itemIDs;

	/// <summary>
	/// Create 3 items and equip them onto the player.
	/// </summary>

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			// An InvEquipment is added when missing so the items always have somewhere to go.
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			// Random.Range with ints excludes the upper bound, so qualities run from 0 to 11.
			const int maximumRarity = 12; // 6 if only normal items, 9 maximum without the most rare items

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int itemID = itemIDs[i];

				InvBaseItem baseItem = InvDatabase.FindByID(itemID);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(itemID, baseItem);
					item.quality = (InvGameItem.Quality)Random.Range(0, maximumRarity);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + itemID);
			}
		}

		// Disable this script as it's no longer needed
		Destroy(this);
	}
}
