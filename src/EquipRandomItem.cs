/*
 * Equips one random item from the first item database on each click, with random quality and
 * level, on the linked equipment; nothing happens without equipment or when that list is empty.
 */
using UnityEngine;

/// <summary>
/// Randomly equips an item with different quality and level.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// Only the first database in InvDatabase.list is drawn from.
		var items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		int maxQuality = 12;

		// The value used as the item ID is the item's position in that list, from 0 to Count - 1.
		int itemID = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[itemID];
		InvGameItem item = new InvGameItem(itemID, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
