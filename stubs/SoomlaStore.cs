// Soomla store stand-in (a billing service, not rebuilt): a purchase asked is kept and answered
// unpaid, so nothing is bought.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	public class VirtualGood
	{
		public readonly string ItemId;
		public VirtualGood(string itemId) => ItemId = itemId;
	}

	public static class StoreInventory
	{
		public static readonly List<string> asked = new List<string>();
		// Only a test's own call sets this.
		internal static bool paid;

		// Raised when the store reports an item bought.
		public static event Action<string> OnItemPurchased;

		public static void BuyItem(string itemId)
		{
			asked.Add(itemId);
			Debug.Log("purchase of " + itemId + " asked: " + (paid ? "paid" : "unpaid"));
			if (paid)
				OnItemPurchased?.Invoke(itemId);
		}
	}
}
