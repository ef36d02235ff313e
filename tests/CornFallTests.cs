/*
 * Plays the three-bowl scene and checks the turn order, the finish and the level each exit loads.
 * The bowl taps are lowercase method names, and reflection matches them with their case.
 */
using UnityEngine;
using Xunit;

public class CornFallTests
{
	static GameManager game => GameManager.Instance;

	[Fact]
	public void TheThreeBowlsPourInTurnAndTheSceneEnds()
	{
		Launch.Run("CornFall");
		Assert.False(Launch.Object("GreatJob").activeSelf || Launch.Object("Forward").activeSelf);
		// The host parents kernel n to bowl n/13+1, so kernels 0 to 12 (thirteen in all) sit under
		// bowl 1, while kernel 13 gives 13/13+1 = 2.
		Assert.Equal(GameObject.Find("CornFallBowl1").transform.childCount, game.CornFirst.Count);
		Assert.Equal(new[] { 3 }, ConsoliAds.Instance.asked);
		Program.Run("cornmove", "70");
		Assert.Equal((true, true), (game.readytopress, GameObject.Find("IndicationHand").activeSelf));
		Assert.Equal(0.3f, GameObject.Find("Corn1").GetComponent<tk2dSprite>().color.a);
		Assert.False(Launch.Object("GreatJob").activeSelf);
		Program.Run("cornmove1", "70", "cornmove2", "70");
		Assert.True(game.corn2start && game.corn3start);
		Assert.Equal(-0.09541038f, GameObject.Find("CornFallBowl3").transform.position.x);
		Assert.True(GameObject.Find("GreatJob").activeSelf && GameObject.Find("Forward").activeSelf);
	}

	[Fact]
	public void ABowlTappedOutOfTurnDoesNothing()
	{
		Launch.Run("CornFall", "cornmove1", "cornmove2", "70", "cornmove", "70", "cornmove2", "70");
		Assert.False(game.corn2start || game.corn3start);
		// Made objects start at the zero position, so an x of 0 means bowl 3 never moved.
		Assert.Equal(0, GameObject.Find("CornFallBowl3").transform.position.x);
		Assert.NotNull(GameObject.Find("Corn2").GetComponent<tk2dButton>());
		Assert.NotNull(GameObject.Find("Corn3").GetComponent<tk2dButton>());
	}

	[Theory]
	[InlineData("nextscne", 10)]
	[InlineData("back", 2)]
	[InlineData("backward", 2)]
	[InlineData("escape", 2)]
	public void NextAndBackLoadTheirLevels(string press, int level)
	{
		Launch.Run("CornFall", press);
		Assert.Equal(level, Application.loadedLevel);
	}
}
