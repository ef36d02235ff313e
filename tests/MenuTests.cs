/*
 * Xunit tests drive the game with command strings through Launch.Run and Program.Run, then check
 * scene objects, PlayerPrefs keys, the ad and store request logs and the loaded level. Launch.Run
 * starts a fresh launch by resetting the static GameManager, the prefs and the logs. A later
 * Program.Run in the same test continues that launch, so flags and unlocks carry over between
 * steps. Tests that set Screen or Input directly skip the reset and rely on the assembly-wide ban
 * on parallel runs.
 */
using System;
using Soomla;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class CharacterSelectionTests
{
	/// <summary>
	/// Read on each access, so it returns the instance made by the latest launch, not one cached
	/// before Launch.Run cleared the static field.
	/// </summary>
	static GameManager game => GameManager.Instance;

	[Fact]
	public void OpeningShowsTheVideoOfferPlaysTheMusicAndAsksAnAd()
	{
		Launch.Run("CharacterSelection");
		Assert.True(GameObject.Find("VideoDialog").activeSelf);
		Assert.False(Launch.Object("buttons").activeSelf);
		Assert.Equal(2, game.i_SceneNo);
		Assert.True(Launch.Playing("InGameMusic"));
		// Opening asks ad placement 1 exactly once.
		Assert.Equal(new[] { 1 }, ConsoliAds.Instance.asked);
	}

	[Fact]
	public void BackpressEndsTheMusicAndLoadsTheMenu()
	{
		Launch.Run("CharacterSelection", "backpress");
		Assert.Null(Launch.Object("InGameMusic"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SmallIsSelectedEvenWhenTheBasketsAreLocked()
	{
		// LockInApps locks every extra, including "baskets", yet small is still selected and level
		// 5 loads.
		Launch.Run("LockInApps", "CharacterSelection", "smallpressed");
		Assert.Equal((true, false, false), (game.smallpressed, game.mediumpressed, game.largepressed));
		Assert.Equal("smile2", Launch.Sprite("face"));
		Assert.Equal(5, Application.loadedLevel);
	}

	[Theory]
	[InlineData("mediumpress")]
	[InlineData("largepress")]
	public void ALockedSizeAsksThePurchaseOfTheBasketsAndStays(string press)
	{
		Launch.Run("LockInApps", "CharacterSelection", press);
		// StoreInventory.paid stays false, so the purchase is only asked: "baskets" stays locked,
		// no level loads and no size flag is set.
		Assert.Equal(new[] { SoomlaTest.goods[3].ItemId }, StoreInventory.asked);
		Assert.True(PlayerPrefsX.GetBool("baskets"));
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal((false, false, false), (game.smallpressed, game.mediumpressed, game.largepressed));
	}

	[Theory]
	[InlineData("mediumpress", "face1")]
	[InlineData("largepress", "face2")]
	public void AnUnlockedSizeIsTheOnlyOneSelected(string press, string face)
	{
		Launch.Run("CharacterSelection", press);
		// Exactly one flag follows the press; for example, "largepress" expects (false, false,
		// true).
		Assert.Equal((false, press == "mediumpress", press == "largepress"), (game.smallpressed, game.mediumpressed, game.largepressed));
		Assert.Equal("smile2", Launch.Sprite(face));
		Assert.Equal(5, Application.loadedLevel);
		// Without LockInApps nothing is locked, so no purchase is asked.
		Assert.Empty(StoreInventory.asked);
	}

	[Fact]
	public void TheCompletedVideoShowsTheButtonsAndEndsTheOpeningAd()
	{
		Launch.Run("CharacterSelection", "OnVideoAdCompleted");
		Assert.True(AppConstants.isAdFree);
		Assert.False(Launch.Object("VideoDialog").activeSelf);
		Assert.True(GameObject.Find("buttons").activeSelf);
		// A second opening in the same launch asks no further ad and keeps the offer hidden,
		// because isAdFree is already set.
		Program.Run("CharacterSelection");
		Assert.Equal(new[] { 1 }, ConsoliAds.Instance.asked);
		Assert.False(Launch.Object("VideoDialog").activeSelf);
		Assert.True(GameObject.Find("buttons").activeSelf);
	}
}

public class LockInAppsTests
{
	[Fact]
	public void TheFirstLaunchLocksTheExtrasAndALaterOneLeavesAnUnlock()
	{
		Launch.Run("LockInApps");
		// A first launch sets all seven keys.
		string[] keys = { "EYE_1_LOCKED", "RIBBON_1_LOCKED", "addons", "backgrounds", "baskets", "drinks", "flavor" };
		Assert.All(keys, key => Assert.True(PlayerPrefsX.GetBool(key)));
		Utils.unlockBasket();
		// A second LockInApps in the same launch leaves "baskets" cleared, so the locking does not
		// run again.
		Program.Run("LockInApps");
		Assert.False(PlayerPrefsX.GetBool("baskets"));
	}
}

public class RatingTests
{
	static float DialogX => GameObject.Find("RatingDialog").transform.position.x;

	[Fact]
	public void SendEmailOpensTheMailWithSpacesAsPercent20AndSlidesTheDialogAway()
	{
		Launch.Run("_Rating", "SendEmail", "40");
		string url = Application.openedURL;
		// Spaces become %20 rather than +, and the bar becomes %7C; the body is empty.
		Assert.StartsWith("mailto:feedback@studio.example?subject=Feeback%20%7C%20", url);
		Assert.EndsWith("&body=", url);
		Assert.DoesNotContain("+", url);
		Assert.DoesNotContain(" ", url);
		// After the slide the dialog rests at x = -6.
		Assert.Equal(-6, DialogX);
	}

	[Fact]
	public void RateUsSavesTheDateOpensTheStoreAndSlidesTheDialogAway()
	{
		Launch.Run("_Rating", "rateUs", "40");
		// The stored RatingDate must parse with DateTime.Parse and lie within a minute of now.
		Assert.True((DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("RatingDate"))).TotalMinutes < 1);
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);
		Assert.Equal(-6, DialogX);
	}

	[Fact]
	public void DestroyDialogRemembersLaterAndRemovesTheDialog()
	{
		Launch.Run("_Rating", "destroyDialog");
		Assert.True(GameManager.Instance.onceLaterPressed);
		Assert.Null(Launch.Object("RatingDialog"));
	}
}

public class UtilsTests
{
	[Fact]
	public void TheLayoutMapsOntoTheScreen()
	{
		// 240 maps to 540 and 400 to 960, which fits a 480 by 800 layout scaled to a 1080 by 1920
		// screen.
		Screen.width = 1080;
		Screen.height = 1920;
		Assert.Equal(540, Utils.getX(240));
		Assert.Equal(960, Utils.getY(400));
		Assert.Equal(540, Utils.percX(240));
		Assert.Equal(960, Utils.percY(400));
	}

	[Fact]
	public void SetSpriteColorTakesANumberInRangeAndLeavesTheColourOtherwise()
	{
		tk2dSprite sprite = new GameObject("sprite").AddComponent<tk2dSprite>();
		Color red = new Color(189 / 255f, 0, 6 / 255f);
		Utils.setSpriteColor(sprite, 3);
		Assert.Equal(red, sprite.color);
		// Index 3 gives the red above; 15 is outside the accepted range, so the red stays.
		Utils.setSpriteColor(sprite, 15);
		Assert.Equal(red, sprite.color);
	}

	[Fact]
	public void UnlockAllClearsTheFiveExtrasWithNoAd()
	{
		Launch.Run("LockInApps");
		Utils.unlockAll();
		Assert.All(new[] { "addons", "backgrounds", "baskets", "drinks", "flavor" }, key => Assert.False(PlayerPrefsX.GetBool(key)));
		// Only the five extras are cleared; EYE_1_LOCKED stays locked.
		Assert.True(PlayerPrefsX.GetBool("EYE_1_LOCKED"));
		Assert.Empty(ConsoliAds.Instance.asked);
	}

	[Fact]
	public void OneUnlockClearsItsOwnKeyAndAsksAd9()
	{
		Launch.Run("LockInApps");
		Utils.unlockDrinks();
		Assert.False(PlayerPrefsX.GetBool("drinks"));
		Assert.True(PlayerPrefsX.GetBool("flavor"));
		// A single unlock asks ad 9, while unlockAll asks none.
		Assert.Equal(new[] { 9 }, ConsoliAds.Instance.asked);
	}

	[Fact]
	public void TheBackKeyIsPressedOnlyWhileEscapeIsDown()
	{
		Input.Press(KeyCode.Escape);
		Assert.True(new Utils().isBackKeyPressed());
		// KeyCode.None releases Escape.
		Input.Press(KeyCode.None);
		Assert.False(new Utils().isBackKeyPressed());
	}
}

public class GameManagerTests
{
	[Fact]
	public void LoadADObjKeepsTheBridgeClassAndWhatItsMembersHandBack()
	{
		GameManager game = GameManager.Instance;
		game.loadADObj();
		// The bridge type's name ends in ".AdsClass"; the other two objects carry its name plus
		// the member they came from.
		Assert.EndsWith(".AdsClass", game.adTest.name);
		Assert.Equal(game.adTest.name + ".instance", game._adTestObj.name);
		Assert.Equal(game.adTest.name + "._instance", game.obj.name);
	}
}
