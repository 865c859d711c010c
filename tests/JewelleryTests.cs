/*
 * Covers scene 8, where the couple picks jewellery and drops it into a hand bag. Where a given
 * bride matters, Game.bridal is set before Load and the bride is read from scene.bridals at index
 * bridal minus one. Taps with open_grid and close_grid open and close the grid for the group that
 * scene.drop_down picks. Touching handBag with a tagged object plays a jewel dropped in the bag,
 * which moves the scene on to the next group or, for the crown, to scene 10.
 */
using UnityEngine;
using Xunit;

/// <summary>Scene 8: the jewellery, and the bag that takes it.</summary>
public class JewelleryTests : GameTest
{
	[Fact]
	public void IntroWalksTheCoupleInAndWakesTheNecklaces()
	{
		// With bridal 3, the intro is expected to wake bridals[2].
		Game.bridal = 3;
		var scene = Load<scene8>("scene 8");
		scene.bridals[2].SetActive(false);
		for (var i = 1; i <= 5; i++)
			Get<Animator>("neckles" + i).enabled = false;
		Run(3.1f);
		Near(3.97f, Find("calout").transform.position.y);
		Assert.True(scene.bridals[2].activeSelf);
		// By 9.1 s the groom is at x 5.61, both walkers' animators have stopped and all five
		// necklace animators run.
		Run(6);
		Near(5.61f, Find("ownerBoy").transform.position.x);
		Assert.False(Get<Animator>("ownerBoy").enabled || scene.bridals[2].GetComponent<Animator>().enabled);
		for (var i = 1; i <= 5; i++)
			Assert.True(Get<Animator>("neckles" + i).enabled);
		Near(-14.7f, Find("hand1").transform.localEulerAngles.z);
	}

	[Theory]
	[InlineData(1, "neckles", 5)]
	[InlineData(2, "earings", 6)]
	[InlineData(3, "set", 4)]
	public void GridOpensForItsGroupAndClosesAgain(int dropDown, string group, int count)
	{
		var scene = Load<scene8>("scene 8");
		// drop_down 1, 2 and 3 pick neckles (5 items), earings (6) and set (4). The grid is shrunk
		// to 0 and the indicator hidden, so the tap is seen to grow one and show the other.
		scene.drop_down = dropDown;
		var grid = Find("grid");
		grid.transform.localScale = Vector3.zero;
		scene.indicator.SetActive(false);
		// Opening turns off each item's animator and collider in the group and swaps grids[0] for
		// grids[1]. Closing scales the grid back to 0, hides it and restores the colliders.
		Tap(group + "2", "open_grid", 2);
		for (var i = 1; i <= count; i++)
			Assert.False(Get<Animator>(group + i).enabled || Get<BoxCollider>(group + i).enabled);
		Assert.False(scene.grids[0].activeSelf);
		Assert.True(scene.grids[1].activeSelf);
		Run(2.6f);
		Near(1f, grid.transform.localScale.x);
		Assert.True(scene.indicator.activeSelf);
		Near(-2.56f, Find("close").transform.position.y);
		Tap("close", "close_grid");
		Run(1.6f);
		Near(0f, grid.transform.localScale.x);
		Assert.False(grid.activeSelf);
		for (var i = 1; i <= count; i++)
			Assert.True(Get<BoxCollider>(group + i).enabled);
	}

	[Theory]
	[InlineData("things", 2, 7.48f, "earings", 6)]
	[InlineData("earings", 3, 17.02f, "set", 4)]
	public void JewelInTheBagWalksTheCoupleOnToTheNextGroup(string tag, int dropDown, float background, string next, int count)
	{
		Game.bridal = 2;
		var scene = Load<scene8>("scene 8");
		// By 8.2 s the intro walk has finished, so the touch is handled from the scene's resting
		// state.
		Run(8.2f);
		var jewel = Find("jewel");
		jewel.tag = tag;
		var grid = Find("grid");
		Get<Animator>("ownerBoy").enabled = false;
		for (var i = 1; i <= count; i++)
			Get<Animator>(next + i).enabled = Get<BoxCollider>(next + i).enabled = false;
		Touch("handBag", jewel);
		Assert.Equal(dropDown, scene.drop_down);
		Assert.False(jewel.GetComponent<SpriteRenderer>().enabled);
		Assert.False(grid.activeSelf);
		// A things jewel sets drop_down 2 and at once enables the earrings' colliders. An earings
		// jewel sets 3 and leaves the set's colliders off. Each then scrolls the background to its
		// own x and wakes the next group's animators.
		Assert.Equal(dropDown == 2, Get<BoxCollider>(next + "1").enabled);
		Assert.True(Get<Animator>("ownerBoy").enabled && scene.bridals[1].GetComponent<Animator>().enabled);
		Run(1);
		Near(-3.96f, Find("close").transform.position.y);
		Run(3.1f);
		Near(background, Find("background").transform.position.x);
		Assert.False(Get<Animator>("ownerBoy").enabled);
		for (var i = 1; i <= count; i++)
			Assert.True(Get<Animator>(next + i).enabled);
	}

	[Fact]
	public void CrownSendsTheCoupleOffToTheMakeover()
	{
		Game.bridal = 2;
		Load<scene8>("scene 8");
		Run(8.2f);
		// The groom is kept so his x can be read after the hand-over to scene 10.
		var groom = Keep(Find("ownerBoy"));
		var crown = Find("crown");
		crown.tag = "crown";
		Touch("handBag", crown);
		Assert.False(crown.GetComponent<SpriteRenderer>().enabled);
		Run(1.1f);
		Assert.True(Get<AudioSource>("walking").isPlaying);
		Run(4);
		Near(-5.07f, groom.transform.position.x);
		Leads(10);
	}
}
