/*
 * Drives the two popcorn-machine scenes through the host and checks what each shows, plays and
 * loads as taps and frame counts go by. A frame lasts 1/60 s, so a frame count stands for time:
 * 130 frames is about 2.2 s. A tween that ends without a loop destroys its own iTween component,
 * so a component still on an object means its tween is running.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CookingTests
{
	static bool Shown(string name) => Launch.Object(name).activeSelf;
	/// <summary>
	/// GameObject.Find skips inactive objects, so the object must be shown, or the lookup is null
	/// and GetComponent throws.
	/// </summary>
	static bool Tweening(string name) => GameObject.Find(name).GetComponent<iTween>() != null;

	[Theory]
	[InlineData("Cookingprocedure1", 7, 3)]
	[InlineData("Cookingscene1", 9, 4)]
	public void OpeningHidesTheFinishAndAsksAnAd(string scene, int sceneNo, int ad)
	{
		Launch.Run(scene);
		Assert.Equal(sceneNo, GameManager.Instance.i_SceneNo);
		Assert.False(Shown("GreatJob") || Shown("Forward"));
		// ConsoliAds keeps its asked indexes in a static list that only grows in the shown code,
		// so this single-entry match needs the list empty when the test starts.
		Assert.Equal(new[] { ad }, ConsoliAds.Instance.asked);
		if (scene == "Cookingprocedure1")
			Assert.False(Shown("Fires"));
	}

	[Theory]
	[InlineData("Cookingprocedure1", "on", "Fire")]
	[InlineData("Cookingscene1", "btnstart", "Popcorsound")]
	public void TheMachineDoesNothingBeforeThePour(string scene, string press, string sound)
	{
		// No CornMove tap comes first, so 400 frames (about 6.7 s) pass after the press before
		// anything is checked.
		Launch.Run(scene, press, "400");
		Assert.False(Launch.Object(sound).GetComponent<AudioSource>().isPlaying);
		Assert.Null(GameObject.Find("Fall1"));
	}

	[Fact]
	public void FireMachinePourDropsFifteenKernelsAndReadiesTheMachine()
	{
		Launch.Run("Cookingprocedure1", "CornMove");
		Assert.True(Launch.Playing("ClickSound"));
		Assert.False(Shown("IndicationHand"));
		// 130 frames after the pour tap, then 560 more: 690 frames in all, or 11.5 s.
		Program.Run("130");
		Assert.Equal("1", Launch.Sprite("Popcornwrapper"));
		Assert.True(Launch.Playing("Corn"));
		Program.Run("560");
		Assert.All(Enumerable.Range(1, 15), n => Assert.Equal("corn_single", Launch.Sprite("Fall" + n)));
		Assert.Null(GameObject.Find("Fall16"));
		Assert.False(Launch.Playing("Corn"));
		// This is an exact float match, so any change to the frame length or to the wrapper's
		// tween moves it.
		Assert.Equal(10.827686f, GameObject.Find("Popcornwrapper").transform.position.x);
		Assert.True(Tweening("On"));
	}

	[Fact]
	public void FirePopsEachKernelThenEndsWithTheFinish()
	{
		// The 700 frames cover the 690 that the pour needs in the test above, before the On tap.
		Launch.Run("Cookingprocedure1", "CornMove", "700", "on");
		Assert.True(Launch.Playing("Fire") && Launch.Playing("PopcornSound") && Launch.Playing("Smoke"));
		Assert.True(GameObject.Find("Fires").GetComponent<tk2dSpriteAnimator>().Playing);
		Assert.False(Tweening("On"));
		Assert.Null(GameObject.Find("On").GetComponent<tk2dButton>());
		Program.Run("190");
		Assert.Equal("corn_single", Launch.Sprite("Fall1"));
		// The kernel turns from corn_single to popcorn between the 190th and the 200th frame after
		// the tap.
		Program.Run("10");
		Assert.Equal("popcorn", Launch.Sprite("Fall1"));
		Program.Run("500");
		Assert.All(Enumerable.Range(1, 15), n => Assert.Equal(1, GameObject.Find("Fall" + n).GetComponent<Rigidbody2D>().gravityScale));
		Assert.True(Shown("GreatJob") && Shown("Forward"));
		Assert.True(Launch.Playing("Nuggets") && Launch.Playing("CompleteSound"));
		Assert.False(Launch.Playing("Fire") || Launch.Playing("PopcornSound"));
		Assert.False(GameObject.Find("Fires").GetComponent<tk2dSpriteAnimator>().Playing);
	}

	[Fact]
	public void ShakerPourFillsTheBoxThenReadiesTheStart()
	{
		Launch.Run("Cookingscene1", "CornMove");
		Assert.True(Launch.Playing("ClickSound"));
		Assert.False(Shown("IndicationHand"));
		Program.Run("130");
		Assert.Equal(("top1", "1"), (Launch.Sprite("Box1cover"), Launch.Sprite("Popcornwrapper")));
		Assert.True(Launch.Playing("Corn"));
		Program.Run("260");
		Assert.Equal("top2", Launch.Sprite("Box1cover"));
		Assert.False(Launch.Playing("Corn"));
		Assert.Equal(10.827686f, GameObject.Find("Popcornwrapper").transform.position.x);
		Assert.True(Tweening("On"));
	}

	[Fact]
	public void ShakerStartShakesThenPoursTwentyFivePopcornsAndEndsWithTheFinish()
	{
		Launch.Run("Cookingscene1", "CornMove", "400", "btnstart");
		Assert.True(Launch.Playing("Popcorsound"));
		Assert.True(Tweening("BoxCorn"));
		Assert.False(Tweening("On"));
		Program.Run("320");
		Assert.True(Tweening("BoxCorn"));
		// At 330 frames the shake has ended, so its iTween component has removed itself.
		Program.Run("10");
		Assert.False(Tweening("BoxCorn") || Launch.Playing("Popcorsound"));
		Assert.Equal("top1", Launch.Sprite("Box1cover"));
		Program.Run("800");
		Assert.All(Enumerable.Range(1, 25), n => Assert.Equal("popcorn", Launch.Sprite("Fall" + n)));
		Assert.Null(GameObject.Find("Fall26"));
		Assert.True(Shown("GreatJob") && Shown("Forward"));
	}

	[Theory]
	[InlineData("Cookingprocedure1", "nextscne", 11)]
	[InlineData("Cookingprocedure1", "back", 10)]
	[InlineData("Cookingprocedure1", "escape", 10)]
	[InlineData("Cookingscene1", "nextscne", 11)]
	[InlineData("Cookingscene1", "back", 10)]
	[InlineData("Cookingscene1", "escape", 10)]
	public void NextAndBackLoadTheirLevels(string scene, string press, int level)
	{
		Launch.Run(scene, press);
		Assert.Equal(level, Application.loadedLevel);
	}
}
