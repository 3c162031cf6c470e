/*
 * Tests that load the inventory scene and drive it by taps. They check that EquipItems equips its
 * ids, that EquipRandomItem adds one item drawn from the database, and that equipment and storage
 * slots swap their item with UIItemSlot.heldItem. They also check that attachment points hold the
 * model of whatever is equipped. Each test starts from a freshly loaded scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests : GameTest
{
	static readonly InvBaseItem.Slot[] Slots = new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body, InvBaseItem.Slot.Head };
	static InvEquipment Equipment() => One<InvEquipment>();
	/// <summary>
	/// GetComponentsInChildren lists the point's own Transform first, and Skip(1) drops it. An
	/// empty point therefore gives an empty string, and one model gives its name, such as
	/// "SwordModel".
	/// </summary>
	static string Holds(string point) => string.Join(",", Find(point).GetComponentsInChildren<Transform>().Skip(1).Select(t => t.gameObject.name));

	[Fact]
	public void EquipItemsEquipsItsIdsAndWarnsForAnUnknownOne()
	{
		Do("scene inventory");
		Assert.Equal("Sword", Equipment().GetItem(InvBaseItem.Slot.Weapon).baseItem.name);
		Assert.Equal("Armor", Equipment().GetItem(InvBaseItem.Slot.Body).baseItem.name);
		Assert.Null(Equipment().GetItem(InvBaseItem.Slot.Head));
		Assert.Contains("Can't resolve the item ID of 9", output.ToString());
		// FindObjectsOfType sees only active objects, so no EquipItems may remain on one once the
		// scene has started.
		Assert.Empty(Object.FindObjectsOfType<EquipItems>());
	}

	[Fact]
	public void EquipRandomItemEquipsAnItemOfTheFirstDatabase()
	{
		Do("scene inventory");
		InvGameItem[] before = Slots.Select(Equipment().GetItem).ToArray();
		Do("tap randomItem");
		InvGameItem item = Slots.Select(Equipment().GetItem).Except(before).Single();
		Assert.Same(One<InvDatabase>().items[item.id], item.baseItem);
		// The quality enum, taken as an int, must lie between 0 and 11.
		Assert.InRange((int)item.quality, 0, 11);
		Assert.InRange(item.itemLevel, item.baseItem.minItemLevel, item.baseItem.maxItemLevel);
	}

	[Fact]
	public void EquipmentSlotShowsItsItemAndSwapsItWithTheHeldOne()
	{
		Do("scene inventory");
		InvGameItem sword = Equipment().GetItem(InvBaseItem.Slot.Weapon);
		Assert.Equal(sword.name, Label("weaponSlot"));
		Assert.Equal("SwordModel", Holds("weaponPoint"));
		Do("tap weaponSlot");
		Assert.Same(sword, UIItemSlot.heldItem);
		Assert.Equal("", Label("weaponSlot"));
		Assert.Equal("", Holds("weaponPoint"));
		Do("tap weaponSlot");
		Assert.Null(UIItemSlot.heldItem);
		Assert.Equal("SwordModel", Holds("weaponPoint"));
	}

	[Fact]
	public void StorageSlotKeepsTheHeldItem()
	{
		Do("scene inventory", "tap bodySlot", "tap storage1");
		InvGameItem armor = One<UIItemStorage>().GetItem(1);
		Assert.Equal("Armor", armor.baseItem.name);
		Assert.Equal(armor.name, Label("storage1"));
		Assert.Null(UIItemSlot.heldItem);
		Do("tap storage1");
		Assert.Same(armor, UIItemSlot.heldItem);
		Assert.Equal("", Label("storage1"));
	}

	[Fact]
	public void AttachmentPointHoldsTheEquippedItemsPrefab()
	{
		Do("scene inventory");
		Assert.Equal("ArmorModel", Holds("bodyPoint"));
		// The sword is picked up; the body slot hands it back and keeps the armor.
		Do("tap weaponSlot");
		Assert.Equal("", Holds("weaponPoint"));
		InvGameItem sword = UIItemSlot.heldItem;
		Do("tap bodySlot");
		Assert.Same(sword, UIItemSlot.heldItem);
		Assert.Equal("Armor", Equipment().GetItem(InvBaseItem.Slot.Body).baseItem.name);
		Assert.Equal("ArmorModel", Holds("bodyPoint"));
		Do("tap weaponSlot");
		Assert.Equal("SwordModel", Holds("weaponPoint"));
		Transform model = Find("weaponPoint").GetComponentsInChildren<Transform>()[1];
		// Vector3.ToString rounds to one decimal, so the model must match the point's world
		// position to that rounding.
		Assert.Equal(Find("weaponPoint").transform.position.ToString(), model.position.ToString());
	}
}
