using System;
using Soomla.Store;

namespace Soomla
{
	/// <summary>
	/// The game's store list: one item for each purchase that Utils' IAP region unlocks, in its
	/// order, so goods[3] is the baskets.
	/// </summary>
	public class SoomlaTest
	{
		public static readonly VirtualGood[] goods =
		{
			new VirtualGood("all"),
			new VirtualGood("addons"),
			new VirtualGood("backgrounds"),
			new VirtualGood("baskets"),
			new VirtualGood("drinks"),
			new VirtualGood("flavor"),
		};

		static readonly Action[] unlocks =
		{
			Utils.unlockAll, Utils.unlockAddons, Utils.unlockBackgrounds, Utils.unlockBasket, Utils.unlockDrinks, Utils.unlockFlavors,
		};

		/// <summary>
		/// Joined before any purchase is asked, since asking reads goods: an item that the store
		/// reports bought runs its unlock.
		/// </summary>
		static SoomlaTest()
		{
			StoreInventory.OnItemPurchased += itemId => unlocks[Array.FindIndex(goods, good => good.ItemId == itemId)]();
		}
	}
}
