using UnityEngine;

/// <summary>
/// An equipment slot that is kept in sync with the inventory.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// Inventory linked by this slot.
	/// </summary>

	public InvEquipment equipment;

	/// <summary>
	/// Slot that will receive the item from the inventory.
	/// </summary>

	public InvBaseItem.Slot slot;

	/// <summary>
	/// Item that's currently being observed by the slot.
	/// </summary>

	protected override InvGameItem observedItem
	{
		get
		{
			// An unlinked slot shows as empty.
			if (equipment != null) return equipment.GetItem(slot);
			return null;
		}
	}

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no equipment linked, the item is handed back unchanged, so the swap does nothing.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
