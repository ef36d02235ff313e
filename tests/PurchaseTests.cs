/*
 * Tests that a paid purchase reaches the unlocks: with StoreInventory.paid set, buying clears the
 * matching PlayerPrefs key.
 */
using Soomla;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class PurchaseTests
{
	[Fact]
	public void APaidBasketsPurchaseUnlocksTheSizes()
	{
		Launch.Run("LockInApps", "CharacterSelection");
		StoreInventory.paid = true;
		Program.Run("mediumpress");
		Assert.False(PlayerPrefsX.GetBool("baskets"));
		// The list holds ad 1 from opening and ad 9 from the unlock; this press only buys, and the
		// next one selects and loads level 5.
		Assert.Equal(new[] { 1, 9 }, ConsoliAds.Instance.asked);
		Assert.Equal(0, Application.loadedLevel);
		Program.Run("mediumpress");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void EachItemOfTheStoreReachesItsOwnUnlock()
	{
		string[] extras = { "addons", "backgrounds", "baskets", "drinks", "flavor" };
		foreach (VirtualGood good in SoomlaTest.goods)
		{
			// A fresh launch per good keeps earlier unlocks from leaking; "all" clears all five
			// keys.
			Launch.Run("LockInApps");
			StoreInventory.paid = true;
			StoreInventory.BuyItem(good.ItemId);
			Assert.All(extras, key => Assert.Equal(good.ItemId == "all" || good.ItemId == key, !PlayerPrefsX.GetBool(key)));
		}
	}
}
