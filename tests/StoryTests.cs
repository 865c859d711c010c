/*
 * Covers scene 1's door choice, the cut-scenes from scene 3 to 7, and two checks run on every
 * scene: the back key and the banner position. Game.bridal, bhagi and horse are set before a load
 * where the scene uses them. Objects that are read after a hand-over or that a scene destroys are
 * kept with Keep, and each cut-scene ends with Leads checking that the next scene came through
 * LoadingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Scene 1's doors, the cut-scenes (scenes 3 to 7), and what every scene does.</summary>
public class StoryTests : GameTest
{
	[Fact]
	public void SceneOneIntroBouncesTheTitleThenWakesTheDoors()
	{
		Load<scene1>("scene 1");
		for (var i = 1; i <= 3; i++)
			Get<Animator>("door_layer" + i).enabled = false;
		// The sound plays by 4.1 s, the title is at 1.69 a second later and settles at 3.97 by 7.1
		// s, when all three door animators run again.
		Run(4.1f);
		Assert.True(Get<AudioSource>("sound").isPlaying);
		Run(1);
		Near(1.69f, Find("1").transform.position.y);
		Run(2);
		Near(3.97f, Find("1").transform.position.y);
		for (var i = 1; i <= 3; i++)
			Assert.True(Get<Animator>("door_layer" + i).enabled);
	}

	[Fact]
	public void ChosenDoorLetsItsBrideOutOnceAndLeadsToTheCarriage()
	{
		Load<scene1>("scene 1");
		Get<Animator>("Lighting").enabled = false;
		Find("bridal2").transform.localScale = Vector3.zero;
		// door1b is tapped first and door1 second, yet bridal stays 2 and door1 stays shut,
		// because the first door chosen wins and all three buttons are turned off.
		Tap("door1b", "door_2");
		Tap("door1", "door_1");
		Assert.Equal(2, Game.bridal);
		Assert.False(Get<Animator>("door_layer2").enabled);
		Assert.False(Get<tk2dButton>("door1").enabled || Get<tk2dButton>("door1b").enabled || Get<tk2dButton>("door1c").enabled);
		Run(3);
		Near(104.36f, Find("door1b").transform.localEulerAngles.y);
		Near(0f, Find("door1").transform.localEulerAngles.y);
		Run(3);
		// By 6 s the bride has come out of the door to y -2.33 at full scale, the door sorts at
		// 15, and the lighting and particles have started.
		Near(-2.33f, Find("bridal2").transform.position.y);
		Near(1f, Find("bridal2").transform.localScale.x);
		Assert.Equal(15, Get<SpriteRenderer>("door1b").sortingOrder);
		Assert.True(Get<Animator>("Lighting").enabled);
		Assert.True(Get<ParticleSystem>("part_thrd (1)").isPlaying);
		Run(3);
		Near(0f, Find("door1b").transform.localEulerAngles.y);
		Run(0.1f);
		Leads(2);
	}

	/// <summary>
	/// Back goes from scene 1 to the main menu and from each later scene to scene 1. Where a scene
	/// has a carriage or boat, it is kept, so only the scene's own Destroy can remove it, and it
	/// must be gone after the key.
	/// </summary>
	[Theory]
	[InlineData("scene 1", "MainMenue", null)]
	[InlineData("scene 2", "scene 1", "sample1_bhagi")]
	[InlineData("scene 3", "scene 1", "sample1_bhagi")]
	[InlineData("scene 4", "scene 1", "water_boat")]
	[InlineData("scene 5", "scene 1", "water_boat")]
	[InlineData("scene 6", "scene 1", null)]
	[InlineData("scene 7", "scene 1", null)]
	[InlineData("scene 8", "scene 1", null)]
	[InlineData("scene 9", "scene 1", null)]
	public void BackKeyLeavesTheScene(string scene, string target, string destroyed)
	{
		Engine.Load(scene);
		var carried = destroyed == null ? null : Keep(Find(destroyed));
		// One Step lets the scene start before Escape is pressed.
		Engine.Step();
		Key();
		Assert.Equal(target, SceneManager.GetActiveScene().name);
		if (carried != null)
			Assert.False(carried);
	}

	[Theory]
	[InlineData("MainMenue", "TOP_CENTER")]
	[InlineData("scene 1", "Center")]
	[InlineData("scene 2", "BOTTOM_RIGHT")]
	[InlineData("scene 3", "Top")]
	[InlineData("scene 4", "Top")]
	[InlineData("scene 5", "Top")]
	[InlineData("scene 6", "BannerBottom")]
	[InlineData("scene 7", "BannerBottom")]
	[InlineData("scene 8", "TopCenter")]
	[InlineData("scene 9", "BOTTOM_CENTER")]
	[InlineData("scene 12", "BOTTOM_CENTER")]
	public void EachSceneShowsItsBanner(string scene, string position)
	{
		// Each scene must show a banner at its own position once its first frame has run.
		Engine.Load(scene);
		Engine.Step();
		Shown("banner " + position);
	}

	[Fact]
	public void CarriageTakesTheSeatedBrideToTheBoat()
	{
		// With these choices, the bride checked is girls[5] and the horse animator is horse_2.
		Game.bhagi = 2;
		Game.bridal = 3;
		Game.horse = 2;
		var scene = Load<scene3>("scene 3");
		var carriage = Keep(Find("sample1_bhagi"));
		var boat = Keep(Find("boat"));
		var girl = scene.girls[5];
		girl.SetActive(false);
		Get<SpriteRenderer>("japanes").enabled = false;
		Near(-13.12f, carriage.transform.position.x);
		Run(3.1f);
		Assert.True(girl.activeSelf);
		// At 3.1 s the bride is a child of the carriage at local x 12.73, so with the carriage at
		// 6.18 she is at 6.18 + 12.73 in world x.
		Assert.Same(carriage.transform, girl.transform.parent);
		Assert.Equal(new Vector3(12.73f, 0.93f, 0f), girl.transform.localPosition);
		Run(11);
		Near(6.18f, carriage.transform.position.x);
		Near(6.18f + 12.73f, girl.transform.position.x);
		Near(8.11f, Find("tk2dCamera").transform.position.x);
		Assert.False(Get<Animator>("horse_2").enabled);
		Assert.False(girl.activeSelf);
		Run(5);
		Near(8.86f, Find("back-japan").transform.position.x);
		Near(1.18f, Find("back-japan").transform.position.y);
		Assert.True(Get<SpriteRenderer>("japanes").enabled);
		Run(4.1f);
		Near(0.52f, boat.transform.position.y);
		// By 23.2 s the boat has risen to 0.52 and the kept carriage has been destroyed by the
		// scene itself.
		Assert.False(carriage);
		Leads(4);
	}

	[Fact]
	public void BoatCrossesTheWaterWithTheBride()
	{
		Game.bridal = 2;
		var scene = Load<scene4>("scene 4");
		var boat = Keep(Find("water_boat"));
		scene.model[1].SetActive(false);
		Run(3.1f);
		// With bridal 2, model[1] is woken at 3.1 s along with the boat sound, and the boat has
		// reached 20.97 by 15.1 s.
		Assert.True(scene.model[1].activeSelf);
		Assert.True(Get<AudioSource>("boat_sound").isPlaying);
		Run(12);
		Near(20.97f, boat.transform.position.x);
		Run(2);
		Leads(5);
	}

	[Fact]
	public void BoatLandsAndTheBrideWalksOff()
	{
		Game.bridal = 3;
		var scene = Load<scene5>("scene 5");
		var boat = Keep(Find("water_boat"));
		var walker = Keep(Find("japan_model"));
		var seated = Find("japan");
		scene.models[2].SetActive(false);
		Run(3.1f);
		Near(-1.48f, boat.transform.position.y);
		Run(3);
		Near(7.96f, boat.transform.position.x);
		// Once the boat lands at x 7.96, the seated bride is hidden and models[2] is shown.
		Assert.False(seated.activeSelf);
		Assert.True(scene.models[2].activeSelf);
		Run(4.1f);
		Near(7.46f, walker.transform.position.x);
		// The kept boat is gone by the hand-over to scene 6, so the scene destroyed it.
		Assert.False(boat);
		Leads(6);
	}

	[Fact]
	public void BrideGoesThroughTheDoorWhichClosesBehindHer()
	{
		var bride = Load<scene6>("scene 6").bridals[0];
		var door = Keep(Find("door"));
		var approach = Keep(Find("indian"));
		bride.SetActive(false);
		Run(3.1f);
		Assert.True(bride.activeSelf);
		Run(5);
		Near(6.17f, bride.transform.position.x);
		// By 8.1 s the bride has reached 6.17 and been hidden. The approach then shrinks from 0.7
		// to 0.48, and the door swings to -83.33 and back to 0 at order 32.
		Assert.False(bride.activeSelf);
		Run(2);
		Near(0.7f, approach.transform.localScale.x);
		Run(2);
		Near(-83.33f, door.transform.localEulerAngles.y);
		Run(4.1f);
		Near(0.48f, approach.transform.localScale.x);
		Assert.Equal(32, door.GetComponent<SpriteRenderer>().sortingOrder);
		Near(0f, door.transform.localEulerAngles.y);
		Leads(7);
	}

	[Fact]
	public void BrideComesThroughBothDoorsAndCrosses()
	{
		Game.bridal = 2;
		// The bride is kept as well, so her final x can be read after the load of scene 8.
		var bride = Keep(Load<scene7>("scene 7").bridals[1]);
		var approach = Keep(Find("china"));
		approach.GetComponent<SpriteRenderer>().enabled = false;
		approach.transform.localScale = Vector3.zero;
		bride.SetActive(false);
		Run(3.1f);
		Assert.True(approach.GetComponent<SpriteRenderer>().enabled);
		Run(2);
		// Both doors open to the same -82.94 at 5.1 s. Three seconds later the approach image is
		// at full scale and hidden, and the bride is shown.
		Near(-82.94f, Find("doorRight").transform.localEulerAngles.y);
		Near(-82.94f, Find("doorLeft").transform.localEulerAngles.y);
		Run(3);
		Near(-2.2f, approach.transform.position.y);
		Near(1f, approach.transform.localScale.x);
		Assert.False(approach.GetComponent<SpriteRenderer>().enabled);
		Assert.True(bride.activeSelf);
		Run(5);
		Near(-6.97f, bride.transform.position.x);
		Leads(8);
	}
}
