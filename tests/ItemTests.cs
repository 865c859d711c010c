/*
 * Tests the Drag behaviour and the rewarded-video lock on items built with Add rather than taken
 * from a loaded scene. The drag tests press, move and release the pointer through Engine and check
 * sorting order, position and side effects while an item is held. The lock tests build a locked
 * item with LockedItem and set the advertisement's ready flag and result beforehand. They then
 * follow a tap through to the saved PlayerPrefs value, the item's button and whether the lock
 * component remains.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Dragging items, and items locked behind a rewarded video.</summary>
public class ItemTests : GameTest
{
	[Fact]
	public void DraggedJewelFollowsThePointerAndSpringsBack()
	{
		var ring = Add<Drag>("ring").gameObject;
		ring.tag = "jel_tag";
		ring.transform.position = new Vector3(1f, 1f, 0f);
		var indicator = Get<SpriteRenderer>("indicator");
		indicator.enabled = false;
		// The pointer moves 64 pixels on each axis, from screen (480, 320) to (544, 384). The ring
		// moves one world unit on each, from (1, 1) to (2, 2), so it follows the pointer's
		// movement.
		Engine.MovePointer(480f, 320f);
		Engine.Press(ring);
		// While the ring is held it draws at order 101 and the indicator shows. On release it
		// springs back to (1, 1) at order 60 and the indicator hides.
		Assert.Equal(101, ring.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.True(indicator.enabled);
		Engine.MovePointer(544f, 384f);
		Near(2f, ring.transform.position.x);
		Near(2f, ring.transform.position.y);
		Engine.Release();
		Assert.Equal(new Vector3(1f, 1f, 0f), ring.transform.position);
		Assert.Equal(60, ring.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.False(indicator.enabled);
	}

	[Fact]
	public void PacketOpensAndToolsShrinkTheirHitBoxWhileHeld()
	{
		var packet = Add<Drag>("close_packet").gameObject;
		Get<SpriteRenderer>("open_packet").enabled = false;
		// Pressing the closed packet hides it, shows the open packet and plays the seed particles,
		// and release undoes all three.
		Engine.Press(packet);
		Assert.False(packet.GetComponent<SpriteRenderer>().enabled);
		Assert.True(Get<SpriteRenderer>("open_packet").enabled);
		Assert.True(Get<ParticleSystem>("seed_particles").isPlaying);
		Engine.Release();
		Assert.True(packet.GetComponent<SpriteRenderer>().enabled);
		Assert.False(Get<SpriteRenderer>("open_packet").enabled);
		Assert.False(Get<ParticleSystem>("seed_particles").isPlaying);

		var box = Add<Drag>("spanch").GetComponent<BoxCollider>();
		// Holding the sponge narrows its box from 1.235994 to 0.5955317 and lifts its centre, and
		// release restores both.
		Engine.Press(box.gameObject);
		Near(0.5955317f, box.size.x);
		Near(0.1434749f, box.center.y);
		Engine.Release();
		Near(1.235994f, box.size.x);
		Near(0f, box.center.y);
	}

	/// <summary>
	/// The button is disabled and the video icon is given a sprite before the lock is added. The
	/// one Step lets the component's start-up run, so callers see the state it sets there.
	/// </summary>
	static ElneRex_Rewaded_vieo_tk2d_finalFont LockedItem(Sprite videoSprite)
	{
		Get<tk2dButton>("item").enabled = false;
		Get<SpriteRenderer>("videoIcon").sprite = videoSprite;
		var locked = Add<ElneRex_Rewaded_vieo_tk2d_finalFont>("item");
		Engine.Step();
		return locked;
	}

	[Fact]
	public void WithNoAdTheItemShowsTheLockAndATapReplaysThePopUp()
	{
		// The advertisement is not set ready in this test. The lock sprite replaces the video
		// sprite, the item is at half alpha, and a tap replays the RewadedTxt pop-up instead of
		// showing an ad.
		var locked = LockedItem(new Sprite());
		Assert.Same(locked.lockIcon, locked.videoIcon.GetComponent<SpriteRenderer>().sprite);
		Near(0.5f, Get<SpriteRenderer>("item").color.a);
		var popUp = locked.RewardedPopUp.GetComponentInChildren<Animator>();
		popUp.enabled = false;
		Tap("item");
		Assert.True(popUp.enabled);
		Assert.Equal("RewadedTxt", popUp.state);
		Assert.DoesNotContain("ad rewardedVideo", Engine.Shown);
	}

	[Fact]
	public void FinishedVideoUnlocksTheItemForGood()
	{
		// Finished unlocks the item. The tap shows the video, saves 1 under the key "item" and
		// enables the button, and the next Step removes both the icon and the lock.
		Advertisement.ready = true;
		Advertisement.result = ShowResult.Finished;
		var video = new Sprite();
		var locked = LockedItem(video);
		var icon = locked.videoIcon;
		Assert.Same(video, icon.GetComponent<SpriteRenderer>().sprite);
		Near(1f, Get<SpriteRenderer>("item").color.a);
		Tap("item");
		Shown("ad rewardedVideo");
		Assert.Equal(1, PlayerPrefs.GetInt("item"));
		Assert.True(Get<tk2dButton>("item").enabled);
		Engine.Step();
		// Assert.False on a destroyed UnityEngine.Object passes through Unity's overloaded bool
		// conversion.
		Assert.False(icon);
		Assert.Null(Find("item").GetComponent<ElneRex_Rewaded_vieo_tk2d_finalFont>());

		// After a new load with no ad ready, a fresh lock on the same item reads the saved value
		// and leaves the item unlocked, with no exception shown.
		Advertisement.ready = false;
		Engine.Load("MainMenue");
		LockedItem(video);
		Assert.True(Get<tk2dButton>("item").enabled);
		Assert.Null(Find("item").GetComponent<ElneRex_Rewaded_vieo_tk2d_finalFont>());
		Assert.DoesNotContain(Engine.Shown, line => line.StartsWith("exception"));
	}

	[Theory]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void SkippedOrFailedVideoLeavesTheItemLocked(ShowResult result)
	{
		// Skipped and Failed both leave the value at 0, the button disabled and the lock in place.
		Advertisement.ready = true;
		Advertisement.result = result;
		LockedItem(new Sprite());
		Tap("item");
		Engine.Step();
		Assert.Equal(0, PlayerPrefs.GetInt("item"));
		Assert.False(Get<tk2dButton>("item").enabled);
		Assert.NotNull(Find("item").GetComponent<ElneRex_Rewaded_vieo_tk2d_finalFont>());
	}
}
