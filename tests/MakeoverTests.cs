/*
 * Covers the scene 9 makeover (makeupScene), the older makeup panels and facePowder sponges, the
 * Mask_Script lip mask, and the scene 12 ending. Each scene 9 step is opened by btnobj with the
 * step number or by its palette buttons, after which a tool is touched onto tagged face parts. The
 * tests check that both sides fade in, that the tool is then parked with its Drag removed, and
 * that the next step button slides to y 292. UI items are read in local coordinates through LocalX
 * and LocalY.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scenes 9 to 11 (the makeover), the older panels, and the ending.</summary>
public class MakeoverTests : GameTest
{
	static float LocalX(string name) => Find(name).transform.localPosition.x;

	static float LocalY(string name) => Find(name).transform.localPosition.y;

	/// <summary>Both sides show the sprite; each is tagged, made clear and touched by the tool.</summary>
	static GameObject[] TouchBothSides(string tool, string tag, Sprite sprite, params string[] names)
	{
		var sides = names.Select(Find).ToArray();
		foreach (var side in sides)
		{
			Assert.Same(sprite, side.GetComponent<SpriteRenderer>().sprite);
			side.tag = tag;
			side.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			Touch(tool, side);
		}
		return sides;
	}

	[Fact]
	public void IntroBringsTheFirstStepButton()
	{
		Load<makeupScene>("scene 9");
		Run(3.1f);
		Near(3.97f, Find("callout").transform.position.y);
		// The GameTest constructor clears makeupScene.instance, so a non-null value here was set
		// by this scene.
		Assert.NotNull(makeupScene.instance);
		Run(1);
		Near(292f, LocalY("mbtn1"));
	}

	[Fact]
	public void StepButtonLeavesAndOpensItsPanel()
	{
		Load<makeupScene>("scene 9");
		// mbtn2 starts at 292 and the root at scale 2. The tap is seen to drop the button to 0,
		// slide powderObject2 to -389 and zoom the root back to 1.
		Find("mbtn2").transform.localPosition = new Vector3(0f, 292f, 0f);
		Find("GameObject").transform.localScale = new Vector3(2f, 2f, 1f);
		Tap("mbtn2", "btnobj", 2);
		Assert.False(Get<Button>("mbtn2").enabled);
		Assert.True(Get<ParticleSystem>("hitpart").isPlaying);
		Run(1);
		Near(0f, LocalY("mbtn2"));
		Near(-389f, LocalX("powderObject2"));
		Near(1f, Find("GameObject").transform.localScale.x);
	}

	[Fact]
	public void LipstickStepLocksTheLipstickAndZoomsOnTheLips()
	{
		Load<makeupScene>("scene 9");
		// The lipstick's Drag is checked after Step because Destroy is carried out at the end of
		// the frame. The lipstick is parked with its collider off, and the root zooms to 1.702245.
		Tap("mbtn3", "btnobj", 3);
		Engine.Step();
		Assert.Null(Find("lipstick").GetComponent<Drag>());
		Assert.False(Get<BoxCollider>("lipstick").enabled);
		Assert.Equal(new Vector3(-0.68f, -1.68f, 0f), Find("lipstick").transform.position);
		Run(1);
		Near(82f, LocalX("powderObject3"));
		Near(1.702245f, Find("GameObject").transform.localScale.x);
	}

	[Fact]
	public void PowderGoesOnBothCheeksThenTheSpongeIsParked()
	{
		var scene = Load<makeupScene>("scene 9");
		Run(4);
		var sponge = Find("spanch");
		// The hand hint and sponge collider start off so choosing a powder is seen to turn both
		// on.
		Get<SpriteRenderer>("hand1").enabled = sponge.GetComponent<BoxCollider>().enabled = false;
		Tap("palette1", "powderfun", 1);
		// Palette 1 with powsprite 2 gives face[2], and palette 2 with powsprite 3 expects
		// face2[3]. The palette picks the array and the item number indexes it directly.
		Tap("powder", "powsprite", 2);
		Assert.Same(scene.face[2], Get<SpriteRenderer>("leftface").sprite);
		Assert.True(Get<SpriteRenderer>("hand1").enabled && sponge.GetComponent<BoxCollider>().enabled);
		Tap("palette2", "powderfun", 2);
		Tap("powder", "powsprite", 3);
		var cheeks = TouchBothSides("spanch", "face", scene.face2[3], "leftface", "rightface");
		Assert.False(Get<SpriteRenderer>("hand1").enabled);
		// After 12.6 s both cheeks have reached full alpha, and the sponge is parked at (2.84,
		// -0.64) without Drag or collider. A second later mbtn2 is back at 292.
		Run(12.6f);
		Assert.All(cheeks, cheek => Assert.True(cheek.GetComponent<SpriteRenderer>().color.a >= 1f));
		Assert.Null(sponge.GetComponent<Drag>());
		Assert.False(sponge.GetComponent<BoxCollider>().enabled);
		Assert.Equal(new Vector3(2.84f, -0.64f, 0f), sponge.transform.position);
		Run(1);
		Near(292f, LocalY("mbtn2"));
	}

	[Fact]
	public void LipstickColourResetsTheLipAndTheFirstTouchBringsTheNextStep()
	{
		var scene = Load<makeupScene>("scene 9");
		// The lip pieces are looked up after one Step, since the scene's start-up code runs on the
		// next frame.
		Engine.Step();
		var pieces = GameObject.FindGameObjectsWithTag("lip");
		// Piece 0 is set as if already coloured, with its mask on and collider off, so choosing a
		// colour is seen to reset it.
		pieces[0].GetComponent<SpriteMask>().enabled = true;
		pieces[0].GetComponent<BoxCollider>().enabled = false;
		scene.lipsticShading[3].SetActive(false);
		scene.lipsticSimple[4].SetActive(false);
		Get<SpriteRenderer>("hand2").enabled = false;
		// lipfun 2 selects shading, and lipsprite 3 then uses lips2[3] and lipstick_color2[3].
		// lipfun 1 selects simple, and lipsprite 4 uses lips[4]. Each choice shows only that entry
		// and hides the other set's entry.
		Tap("shading", "lipfun", 2);
		Tap("colour", "lipsprite", 3);
		Assert.False(pieces[0].GetComponent<SpriteMask>().enabled);
		Assert.True(pieces[0].GetComponent<BoxCollider>().enabled);
		Assert.True(scene.lipsticShading[3].activeSelf);
		Assert.False(scene.lipsticShading[1].activeSelf);
		Assert.Same(scene.lips2[3], Get<SpriteRenderer>("lipstick").sprite);
		Assert.Same(scene.lipstick_color2[3], makeupScene.lipo);
		Tap("simple", "lipfun", 1);
		Tap("colour", "lipsprite", 4);
		Assert.True(scene.lipsticSimple[4].activeSelf);
		Assert.False(scene.lipsticSimple[3].activeSelf);
		Assert.False(scene.lipsticShading[3].activeSelf);
		Assert.Same(scene.lips[4], Get<SpriteRenderer>("lipstick").sprite);
		Assert.True(Get<SpriteRenderer>("hand2").enabled);

		var sparkle = Get<AudioSource>("sparcles-2 (1)");
		// Only the first lip touch plays the sparkle: after it is stopped, a second touch leaves
		// it silent. Six seconds later mbtn3 is at 342, the hand is hidden and the lipstick has no
		// iTween left.
		Touch("lipstick", pieces[0]);
		Assert.True(sparkle.isPlaying);
		sparkle.Stop();
		Touch("lipstick", pieces[1]);
		Assert.False(sparkle.isPlaying);
		Run(6);
		Near(342f, LocalY("mbtn3"));
		Assert.False(Get<SpriteRenderer>("hand2").enabled);
		Assert.Empty(Find("lipstick").GetComponents<iTween>());
	}

	[Fact]
	public void LipMaskFillsItsRectangleAndColoursWhereTheToolTouches()
	{
		// The start point (0, 0.1) and end point (0.1, 0) bound the rectangle that the mask fills
		// with 16 pieces. Each piece is a child of the character and starts unmasked.
		var mask = Add<Mask_Script>("tool");
		mask.Tag_String = "lip";
		mask.start_point.transform.position = new Vector3(0f, 0.1f, 0f);
		mask.end_point.transform.position = new Vector3(0.1f, 0f, 0f);
		Engine.Step();
		var pieces = GameObject.FindGameObjectsWithTag("lip");
		Assert.Equal(16, pieces.Length);
		Assert.All(pieces, piece => Assert.Same(mask.character.transform, piece.transform.parent));
		Assert.All(pieces, piece => Assert.False(piece.GetComponent<SpriteMask>().enabled));
		// A touched lip piece turns its collider off and its mask on, and an object without the
		// lip tag keeps its collider.
		Touch("tool", pieces[5]);
		Assert.False(pieces[5].GetComponent<BoxCollider>().enabled);
		Assert.True(pieces[5].GetComponent<SpriteMask>().enabled);
		var other = Find("other");
		Touch("tool", other);
		Assert.True(other.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void BlushGoesOnBothSidesThenTheNextStepComes()
	{
		var scene = Load<makeupScene>("scene 9");
		Run(4);
		// blushfun 2 gives the tool blush[2], and both sides must then show eyeblush1[2].
		Tap("blush", "blushfun", 2);
		Assert.Same(scene.blush[2], Get<SpriteRenderer>("eyelush").sprite);
		var sides = TouchBothSides("eyelush", "eyelush", scene.eyeblush1[2], "leftblush", "rightblush");
		Run(9.3f);
		Assert.All(sides, side => Assert.True(side.GetComponent<SpriteRenderer>().color.a >= 1f));
		Assert.Null(Find("eyelush").GetComponent<Drag>());
		Assert.Equal(new Vector3(-2.008f, -1.93f, 0f), Find("eyelush").transform.position);
		Near(292f, LocalY("mbtn4"));
	}

	[Fact]
	public void TattooIsChosenThenNextLeadsToTheEnding()
	{
		var scene = Load<makeupScene>("scene 9");
		// tatoobtn 3 slides tatoo3 in to 77 and tatoo1 out to 1447. tatospr 5 then uses tato3[5],
		// so the panel number picks the array.
		Tap("tattoos3", "tatoobtn", 3);
		Run(1);
		Near(77f, LocalX("tatoo3"));
		Near(1447f, LocalX("tatoo1"));
		Tap("tattoo5", "tatospr", 5);
		Assert.Same(scene.tato3[5], Get<SpriteRenderer>("tattoo").sprite);
		Run(1);
		Near(1447f, LocalX("tatoo3"));
		Near(196f, LocalX("nxtbtn"));
		// A tenth of a second after the next button, the game is in scene 12 by way of
		// LoadingScene.
		Tap("nxtbtn", "nxtbtn");
		Run(0.1f);
		Leads(12);
	}

	[Fact]
	public void OlderPanelsSlideAndSetTheSamples()
	{
		// The panels run in order: face powder, grid 2, brushes, simple face 2, shade 3, ok, then
		// eye lashes, with each slide checked after one second.
		var panels = Add<makeup>("GameObject");
		Tap("face_power", "face_power");
		Assert.False(Get<tk2dButton>("face_power").enabled || Get<SpriteRenderer>("face_power_glow").enabled);
		Run(1);
		Near(-3.39f, LocalX("facePowderGrid"));
		Near(8.9f, LocalX("face_power"));
		Tap("grid", "change_Facegrid", 2);
		Run(1);
		Near(3.29f, LocalX("faceStuffShader"));
		Near(7.09f, LocalX("faceStuffSimple"));
		Tap("brushes", "eyebrushes", 1);
		Run(1);
		Near(3.29f, LocalX("faceStuffSimple"));
		Near(7.09f, LocalX("faceStuffShader"));
		Tap("face", "changeSimpleFace", 2);
		Run(1);
		Near(-0.81f, LocalX("spunch"));
		// Item numbers are one-based: changeSimpleFace 2 gives simpleface[1] and changeShadeStuff
		// 3 gives shadeface[2].
		Assert.Same(panels.simpleface[1], Get<SpriteRenderer>("sample_face").sprite);
		Assert.False(Get<SpriteRenderer>("sample_face").enabled);
		Tap("shade", "changeShadeStuff", 3);
		Run(1);
		Assert.Same(panels.shadeface[2], Get<SpriteRenderer>("shade_sample").sprite);
		Tap("ok", "ok_btn");
		Run(1);
		Near(1.15f, LocalY("eye_lashes"));
		Tap("eye_lashes", "eye_lashes");
		Assert.False(Get<tk2dButton>("eye_lashes").enabled);
		Key();
		Assert.Equal("scene 1", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SpongeOnItsSampleAnimatesItUntilItLeaves()
	{
		// Only the sponge named spunch starts the sample's animator on enter and stops it on exit,
		// and the other sponge's touches change nothing.
		var sponge = Add<facePowder>("spunch").gameObject;
		var otherSponge = Add<facePowder>("spunch1").gameObject;
		var sample = Find("sample_face");
		var animator = sample.GetComponent<Animator>();
		sample.GetComponent<SpriteRenderer>().enabled = animator.enabled = false;
		Engine.Touch(otherSponge, sample, true);
		Assert.False(animator.enabled);
		Engine.Touch(sponge, sample, true);
		Assert.True(sample.GetComponent<SpriteRenderer>().enabled && animator.enabled);
		Engine.Touch(otherSponge, sample, false);
		Assert.True(animator.enabled);
		Engine.Touch(sponge, sample, false);
		Assert.False(animator.enabled);
	}

	[Fact]
	public void EndingGrowsTheFlagBeforeTheDoorClosesThenTheBrideParades()
	{
		// With bridal 2 the bride is bridals[1]. The flag grows while the door is open and hides
		// once the door is back at 0 with order 5, and then the bride parades to x 13.2.
		Game.bridal = 2;
		var bride = Load<lastScene>("scene 12").bridals[1];
		var flag = Find("china");
		flag.transform.localScale = Vector3.zero;
		bride.SetActive(false);
		Run(2.1f);
		Near(87f, Find("door").transform.localEulerAngles.y);
		Run(3);
		Near(0.2233441f, flag.transform.localScale.x);
		Assert.True(flag.GetComponent<SpriteRenderer>().enabled);
		Run(2);
		Assert.False(flag.GetComponent<SpriteRenderer>().enabled);
		Assert.Equal(5, Get<SpriteRenderer>("door").sortingOrder);
		Near(0f, Find("door").transform.localEulerAngles.y);
		Assert.True(bride.activeSelf);
		Run(5);
		Near(13.2f, bride.transform.position.x);
		Near(-2.58f, Find("home").transform.position.y);
		Tap("home_btn", "home_btn");
		Run(0.1f);
		Leads(1);
	}
}
