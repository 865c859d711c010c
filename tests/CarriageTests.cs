/*
 * Drives scene 2, where the carriage is built, through the GameTest helpers: each test loads the
 * scene, taps objects by name with the message and item number their handlers receive, moves the
 * clock with Run, and checks positions, sprites and GameManager fields. Each test starts from a
 * fresh load, so later steps are reached by setting objects' state by hand rather than by
 * replaying earlier taps. The last test checks that the scene hands over to scene 3 through the
 * loading scene.
 */
using UnityEngine;
using Xunit;

/// <summary>Scene 2: building the carriage.</summary>
public class CarriageTests : GameTest
{
	[Fact]
	public void IntroLoopsTheCloudsAndDropsTheCarriageButton()
	{
		Load<scene2>("scene 2");
		// Load only places the scripts, and Run then samples the intro at set times: the title at
		// 3.1 s, the carriage button 4 s later, and the clouds after another 4 s.
		Run(3.1f);
		Near(3.97f, Find("1").transform.position.y);
		Run(4);
		Near(-2.43f, Find("bhagi_btn").transform.position.y);
		Run(4);
		// InRange is used rather than Near because the cloud's x depends on where in its loop the
		// clock stops; it only has to be back just left of 0.
		Assert.InRange(Find("cloud_1").transform.position.x, -0.1f, 0f);
	}

	[Fact]
	public void DesignAndColourDressTheCarriage()
	{
		var scene = Load<scene2>("scene 2");
		Tap("bhagi_btn", "bhagi_grid");
		Assert.False(scene.bhagi.activeSelf);
		Tap("design1", "bhagi_designs", 1);
		// Design 1 is expected to clear the tyre sprite, while design 3 gives tyre1 and tyre2 the
		// sprites tyres[4] and tyres[5] and moves tyre1 to a new local spot.
		Assert.Null(Get<SpriteRenderer>("tyre1").sprite);
		Tap("design3", "bhagi_designs", 3);
		Assert.Same(scene.tyres[4], Get<SpriteRenderer>("tyre1").sprite);
		Assert.Same(scene.tyres[5], Get<SpriteRenderer>("tyre2").sprite);
		Assert.Equal(new Vector3(1.7f, -1.12f, 0f), Find("tyre1").transform.localPosition);
		Run(2);
		Near(-0.01f, Find("bagi3_grid").transform.position.x);
		// Colour item number 2 gives bhagi3[1], so the number is one-based against the array.
		// Game.bhagi stays 3, the design tapped above.
		Tap("colour", "bhagi3_color", 2);
		Assert.Same(scene.bhagi3[1], Get<SpriteRenderer>("sample1_bhagi").sprite);
		Assert.Equal(3, Game.bhagi);
		Run(3);
		Assert.Same(scene.bhagi3[1], Game.carriage_sprites[0]);
		Near(-2.64f, scene.ok.transform.position.y);
		Tap("ok", "ok_btn");
		Run(2);
		Near(-9.85f, Find("bagi3_grid").transform.position.x);
		Near(-2.54f, Find("tyre_btn").transform.position.y);
		Assert.False(scene.ok.activeSelf);
		Run(1);
		// Only a non-zero angle is checked, so the test does not depend on how far the glow has
		// turned after one second.
		Assert.NotEqual(0f, Find("glow").transform.localEulerAngles.z);
	}

	[Fact]
	public void TyresSnapOntoTheCarriageAndBringTheHorseButton()
	{
		var scene = Load<scene2>("scene 2");
		var small = scene.tyresmall[0];
		var large = scene.tyrelarge[0];
		small.name = "tyre1small";
		large.name = "tyre1large";
		var tyreButton = Find("tyre_btn");
		// Both carriage tyres start hidden, and tyre1 is given tyres[0], so the snaps below are
		// seen to show them and the change_tyre tap can be matched to that sprite.
		Get<SpriteRenderer>("tyre1").enabled = Get<SpriteRenderer>("tyre2").enabled = false;
		Get<SpriteRenderer>("tyre1").sprite = scene.tyres[0];
		scene.indicator.SetActive(false);
		Tap("design1", "bhagi_designs", 1);
		// The tyre tap shows the indicator, adds Drag to the tyres and makes their colliders
		// triggers, then slides them in to x 3.41.
		Tap("tyre_btn", "tyre_fun");
		Assert.True(scene.indicator.activeSelf);
		Assert.NotNull(small.GetComponent("Drag"));
		Assert.True(small.GetComponent<BoxCollider>().isTrigger && large.GetComponent<BoxCollider>().isTrigger);
		Run(1);
		Near(3.41f, small.transform.position.x);
		Near(3.41f, large.transform.position.x);
		// Both tyres are moved to the origin and the button is tapped again. A second later the
		// small tyre is still at 0 and the large one is back at 3.41.
		small.transform.position = large.transform.position = Vector3.zero;
		Tap("tyre_btn", "tyre_fun");
		Run(1);
		Near(0f, small.transform.position.x);
		Near(3.41f, large.transform.position.x);

		// The Drag is looked for only after Step because Unity carries out Destroy at the end of
		// the frame. The snapped tyre sits at a fixed local spot, hides itself, shows tyre1 and
		// hides the indicator.
		Touch("collider_tyres", small);
		Engine.Step();
		Assert.Null(small.GetComponent("Drag"));
		Assert.Equal(new Vector3(-0.49f, -1.7f, 0f), small.transform.localPosition);
		Assert.False(small.GetComponent<SpriteRenderer>().enabled);
		Assert.True(Get<SpriteRenderer>("tyre1").enabled);
		Assert.False(scene.indicator.activeSelf);
		Touch("collider_tyres", large);
		Assert.False(tyreButton.activeSelf);
		Assert.True(Get<SpriteRenderer>("tyre2").enabled);
		Run(1);
		Near(-2.61f, Find("horse_btn").transform.position.y);

		// Item 1 disables the tyre_1 button and stores the sprite tyre1 was given above as
		// carriage_sprites[1].
		Tap("tyre_1", "change_tyre", 1);
		Assert.False(Get<tk2dButton>("tyre_1").enabled);
		Assert.Same(scene.tyres[0], Game.carriage_sprites[1]);
	}

	[Fact]
	public void ChosenHorsePullsTheCarriageAway()
	{
		var scene = Load<scene2>("scene 2");
		// The carriage is kept through loads so its sound and final x can be read as the scene
		// hands over.
		var carriage = Keep(Find("sample1_bhagi"));
		Tap("horse_btn", "horse_grid");
		Assert.False(scene.horse.activeSelf);
		Run(2);
		Near(-3.2f, Find("horse_grid").transform.position.x);
		// A known sprite is borrowed from tyres so the test can see which renderer is copied.
		// Horse 2 copies horse2 into carriage_sprites[3], and horse 1 copies leg4 into
		// carriage_sprites[7].
		Get<SpriteRenderer>("horse2").sprite = scene.tyres[8];
		Tap("horse2", "horse_change", 2);
		Assert.Equal(2, Game.horse);
		Assert.True(scene.horse2.activeSelf);
		Assert.False(scene.horse1.activeSelf || scene.horse3.activeSelf);
		Assert.Same(scene.tyres[8], Game.carriage_sprites[3]);
		Get<SpriteRenderer>("leg4").sprite = scene.tyres[9];
		Tap("horse1", "horse_change", 1);
		Assert.Equal(1, Game.horse);
		Assert.Same(scene.tyres[9], Game.carriage_sprites[7]);
		Assert.True(scene.horse1.activeSelf);
		Assert.False(scene.horse2.activeSelf);
		// The animator is turned off so the ok tap is seen to start horse_1 again by 1.1 s.
		Get<Animator>("horse_1").enabled = false;
		Tap("ok", "ok_btn");
		Run(1.1f);
		Assert.True(Get<Animator>("horse_1").enabled);
		Assert.True(carriage.GetComponent<AudioSource>().isPlaying);
		Run(8);
		Near(11.33f, carriage.transform.position.x);
		Near(-360f, Find("tyre1").transform.localEulerAngles.z);
		Run(2);
		Leads(3);
	}
}
