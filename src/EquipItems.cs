/*
 * Equips a fixed list of items on this object once, when it starts. Each ID in itemIDs is looked
 * up in InvDatabase and given a random quality and a random level within the item's own range,
 * then equipped on an InvEquipment component, which is added if the object has none.
 */
using UnityEngine;

/// <summary>
/// Simple example of how it's possible to equip new items on the Inventory Equipment component.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();

			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			// Random.Range with int arguments excludes the upper bound, so quality values run from
			// 0 to 11.
			int maxQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int itemID = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(itemID);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(itemID, baseItem);
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + itemID);
			}
		}
		// Only this component is removed, not the object or its equipment, so the equipping runs
		// once; this also happens when itemIDs is empty.
		Destroy(this);
	}
}
