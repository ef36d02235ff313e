// Soomla store stand-in (a billing service, not rebuilt): a purchase asked is kept and answered
// unpaid, so nothing is bought.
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

		public static void BuyItem(string itemId)
		{
			asked.Add(itemId);
			Debug.Log("purchase of " + itemId + " asked: unpaid");
		}
	}
}
