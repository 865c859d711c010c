/*
 * Covers the main menu scene and small menu-side parts: the intro slide, play, the store links,
 * the back-key exit pop-up, background music that outlives a load, the turning flare and the
 * loading scene. Opened links are read from Engine.Shown, and quitting is read from
 * Engine.QuitRequested.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void IntroSlidesInTheMenuThenStartsTheWalkers()
	{
		Load<MainMenu>("MainMenue");
		// The button animators start off so that the intro is seen to turn them on after the
		// slide.
		foreach (var button in new[] { "more_game", "play_btn", "rateUs_btn" })
			Get<Animator>(button).enabled = false;
		Engine.Step();
		Run(3);
		Near(3.83f, Find("title").transform.position.y);
		Near(-2.52f, Find("rateUs_btn").transform.position.y);
		Near(-2.52f, Find("more_game").transform.position.y);
		Near(-2.51f, Find("play_btn").transform.position.x);
		Assert.True(Get<Animator>("more_game").enabled && Get<Animator>("play_btn").enabled && Get<Animator>("rateUs_btn").enabled);
		// The first walker is at 4.85 at 7 s and at 9.7 at 11 s, while the second is still at 0. A
		// tenth of a second later both have wrapped: the first is between 0 and 1 and the second
		// just below 0.
		Run(4);
		Near(4.85f, Find("walking_bridal").transform.position.x);
		Run(4);
		Near(9.7f, Find("walking_bridal").transform.position.x);
		Near(0f, Find("walking_bridal2").transform.position.x);
		Run(0.1f);
		Assert.InRange(Find("walking_bridal").transform.position.x, 0f, 1f);
		Assert.InRange(Find("walking_bridal2").transform.position.x, -1f, -0.01f);
	}

	[Fact]
	public void PlayGoesToSceneOneThroughTheLoadingScene()
	{
		Load<MainMenu>("MainMenue");
		Tap("play_btn", "play_scene");
		Run(0.1f);
		Leads(1);
	}

	[Fact]
	public void MoreGamesAndRateUsOpenTheStorePages()
	{
		Load<MainMenu>("MainMenue");
		Tap("more_game", "more");
		Tap("rateUs_btn", "rate_us");
		Shown("url https://play.google.com/store/apps/developer?id=example-studio");
		Shown("url https://play.google.com/store/apps/details?id=com.example.bridal.princess.wedding");
	}

	[Fact]
	public void BackKeyShowsTheExitPopUpAndItsButtonsAnswer()
	{
		var popup = Load<ExitPopUp>("MainMenue");
		var red = new Color(1f, 0f, 0f, 1f);
		// A single red colour makes the background colour the pop-up picks known in advance.
		popup.arrayOfColors = new[] { red };
		popup.moreFunOfMainPage = null;
		Engine.Step();
		Assert.False(popup.ExitPopBg.activeSelf);
		Key();
		Assert.True(popup.ExitPopBg.activeSelf);
		Assert.Equal(red, popup.ExitPopBg.GetComponent<Image>().color);
		Assert.False(popup.playOfMainPage.activeSelf || popup.rateOfMainPage.activeSelf);
		// No hides the pop-up, resets it to white, shows play and rate again and plays the button
		// sound. Of the buttons tapped here, only Yes asks to quit.
		Tap("no", "NoButton");
		Assert.False(popup.ExitPopBg.activeSelf);
		Assert.Equal(Color.white, popup.ExitPopBg.GetComponent<Image>().color);
		Assert.True(popup.playOfMainPage.activeSelf && popup.rateOfMainPage.activeSelf);
		Assert.True(popup.buttonAudioSource.isPlaying);
		Tap("rate", "rateButton");
		Tap("fun", "moreFunButton");
		Shown("url RateUs_Android");
		Shown("url MoreFun_Android");
		Assert.False(Engine.QuitRequested);
		Tap("yes", "YesButton");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void BackgroundMusicOutlivesASceneLoad()
	{
		var music = Add<BgSoundScript>("music").gameObject;
		var plain = Find("plain");
		// The Step lets BgSoundScript's start-up run before the load. After the load the music
		// object remains and the plain object is destroyed.
		Engine.Step();
		Engine.Load("MainMenue");
		Assert.True(music);
		Assert.False(plain);
	}

	[Fact]
	public void FlareTurnsAboutThreeAxes()
	{
		var flare = Add<RotateFlareHolder>("flare");
		// After one second the flare has turned -30, -60 and -12 degrees about x, y and z.
		Run(1);
		var angles = flare.transform.localEulerAngles;
		Near(-30f, angles.x);
		Near(-60f, angles.y);
		Near(-12f, angles.z);
	}

	[Fact]
	public void LoadingSceneOpensTheNumberedScene()
	{
		// Once the loading scene has run one frame, SceneNumber 5 has taken the game to scene 5.
		LoadingScene.SceneNumber = 5;
		Engine.Load("LoadingScene");
		Engine.Step();
		Assert.Equal("scene 5", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}
}
