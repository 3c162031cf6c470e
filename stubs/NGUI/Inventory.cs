// Replaces NGUI's inventory example (not NGUI's code): items, databases, equipment, storage and
// item slots, written from the example scripts in src/ that use them.
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body, Head }

	public int id16;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
	public GameObject attachment;
}

public class InvGameItem
{
	public enum Quality { Broken, Poor, Worn, Plain, Sturdy, Fine, Good, Great, Superior, Rare, Epic, Legendary }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Sturdy;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem bi)
	{
		this.id = id;
		baseItem = bi;
	}

	public string name => quality + " " + baseItem.name + " (level " + itemLevel + ")";
}

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>The databases of the loaded scene.</summary>
	public static InvDatabase[] list => FindObjectsOfType<InvDatabase>();

	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase db in list)
			foreach (InvBaseItem item in db.items)
				if (item.id16 == id) return item;
		return null;
	}
}

/// <summary>
/// What a character wears, one item a slot, and only an item of that slot's kind; the item's prefab
/// sits on the slot's attachment point.
/// </summary>
public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Equip(InvGameItem item) => Replace(item.baseItem.slot, item);

	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem prev = GetItem(slot);
		items[slot] = item;
		foreach (InvAttachmentPoint point in GetComponentsInChildren<InvAttachmentPoint>())
			if (point.slot == slot) point.Attach(item != null ? item.baseItem.attachment : null);
		return prev;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot) => items.TryGetValue(slot, out InvGameItem item) ? item : null;
}

public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 8;
	readonly Dictionary<int, InvGameItem> items = new Dictionary<int, InvGameItem>();

	public InvGameItem GetItem(int slot) => items.TryGetValue(slot, out InvGameItem item) ? item : null;

	public InvGameItem Replace(int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= maxItemCount) return item;
		InvGameItem prev = GetItem(slot);
		items[slot] = item;
		return prev;
	}
}

/// <summary>
/// Shows the observed item's name on its label; a click puts the held item into the slot and picks
/// up what was there (one held item for all slots).
/// </summary>
public abstract class UIItemSlot : MonoBehaviour
{
	public UILabel label;
	public static InvGameItem heldItem;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace(InvGameItem item);

	void OnClick() => heldItem = Replace(heldItem);

	void Update()
	{
		InvGameItem item = observedItem;
		label.text = item != null ? item.name : "";
	}
}
