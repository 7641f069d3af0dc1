// Stand-in for the Soomla store (in-app billing): no purchase is ever charged. BuyItem answers
// unpaid ("[store] ID: not paid") and raises no purchase event; only a test's own call may set
// Paid, and then BuyItem raises the purchase event for that good.
using System;
using UnityEngine;

namespace Soomla.Store
{
	public class VirtualGood
	{
		public VirtualGood(string itemId) { ItemId = itemId; }

		public string ItemId { get; }
	}

	public static class StoreEvents
	{
		/// <summary>Raised with the item id of a completed purchase.</summary>
		public static event Action<string> OnItemPurchased;

		internal static void Purchased(string itemId) { OnItemPurchased?.Invoke(itemId); }
	}

	public static class StoreInventory
	{
		/// <summary>False at every launch; only a test sets it.</summary>
		public static bool Paid { get; set; }

		public static void BuyItem(string itemId)
		{
			Host.Out.WriteLine($"[store] {itemId}: {(Paid ? "paid" : "not paid")}");
			if (Paid) StoreEvents.Purchased(itemId);
		}
	}
}
