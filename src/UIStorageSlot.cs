using UnityEngine;

/// <summary>
/// A storage slot that is kept in sync with the inventory.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	/// <summary>
	/// Inventory linked by this slot.
	/// </summary>

	public UIItemStorage storage;

	/// <summary>
	/// Slot that will receive the item from the inventory.
	/// </summary>

	public int slot;

	/// <summary>
	/// Item that's currently being observed by the slot.
	/// </summary>

	protected override InvGameItem observedItem
	{
		get
		{
			// Empty when no storage is linked.
			return (storage != null) ? storage.GetItem(slot) : null;
		}
	}

	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without storage the same item is returned, leaving the drag unchanged.
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
