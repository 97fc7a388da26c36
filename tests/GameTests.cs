using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the engine stand-in's state is static.
public class GameTests {

	/// <summary>
	/// First throws when no active component has the type, so a test fails at once if the level
	/// lacks it.
	/// </summary>
	static T Get<T> () { return Engine.ActiveComponents ().OfType<T> ().First (); }

	/// <summary>
	/// The load happens inside that Frame, which rebuilds every object while PlayerPrefs and
	/// AudioListener.volume carry over.
	/// </summary>
	static void Reload () { Application.LoadLevel (Application.loadedLevel); Engine.Frame (); }

	[Fact]
	public void SplashFadesAfterFiveSecondsThenLoadsMainMenu () {
		Levels.Start ("SplashScreen");
		var fading = Get<Fading> ();
		// At 0.02 s a frame, 4.9 s is about 245 frames. The next run is 0.2 + 1 / 0.8 = 1.45 s,
		// past the 1.25 s a full fade from 0 to 1 takes. After a further 1.7 s the level is still
		// 0, and 0.3 s later it is 1.
		Engine.Run (4.9f);
		Assert.Equal (0, fading.alpha);
		Engine.Run (0.2f + 1 / fading.fadeSpeed);
		Assert.Equal (1, fading.alpha);
		Engine.Run (1.7f);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Run (0.3f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MenuFadesAndLoadsLevelAndRestartReloadsIt () {
		Levels.Start ("MainMenu");
		var fading = Get<Fading> ();
		Get<MainMenu> ().LoadLevel ("Level1");
		// A direct Update moves alpha by 0.8 × 0.02 = 0.016, which is enough to show that the fade
		// has begun.
		fading.Update ();
		Assert.True (fading.alpha > 0);
		// At 1.25 + 1.9 = 3.15 s the menu is still up; 0.2 s later Level1, index 2, is loaded.
		Engine.Run (1 / fading.fadeSpeed + 1.9f);
		Assert.Equal (1, Application.loadedLevel);
		Engine.Run (0.2f);
		Assert.Equal (2, Application.loadedLevel);
		var level = Get<MainMenu> ();
		level.RestartLevel ();
		Engine.Frame ();
		Assert.Equal (2, Application.loadedLevel);
		Assert.NotSame (level, Get<MainMenu> ());
	}

	[Fact]
	public void StoreLinksOpenTheirOwnAddresses () {
		Levels.Start ("MainMenu");
		Get<MainMenu> ().MyAppsPlayStore ();
		Assert.StartsWith ("market://search?", Engine.openedURL);
		Get<MainMenu> ().FeedBackRateApp ();
		Assert.StartsWith ("market://details?", Engine.openedURL);
		Get<MainMenu> ().MyApp_2 ();
		Assert.StartsWith ("https://", Engine.openedURL);
	}

	[Fact]
	public void LevelSelectLoadingScreenHidesThePanelForGood () {
		Levels.Start ("MainMenu");
		var screen = Get<LoadingScreen> ();
		Assert.True (screen.levelsPanel.activeSelf);
		Assert.False (screen.loadingScreen.activeSelf);
		Engine.Frame ();
		Assert.True (screen.levelsPanel.activeSelf);
		screen.ShowLoadingScreen ();
		// The panel is turned back on by hand, so the next frame shows that the loading screen
		// hides it again and not just once.
		screen.levelsPanel.SetActive (true);
		Engine.Frame ();
		Assert.False (screen.levelsPanel.activeSelf);
		Assert.True (screen.loadingScreen.activeSelf);
	}

	[Fact]
	public void InLevelLoadingScreenHidesEveryOverlayForGood () {
		Levels.Start ("Level1");
		var screen = Get<LoadingScreenPlayGame> ();
		var overlays = new[] { screen.PauseScreen, screen.OptionsScreen, screen.FailedScreen, screen.WinScreen };
		Assert.All (overlays.Append (screen.loadingScreen), o => Assert.False (o.activeSelf));
		screen.ShowLoadingScreen ();
		Assert.True (screen.loadingScreen.activeSelf);
		foreach (var overlay in overlays) overlay.SetActive (true);
		Engine.Frame ();
		Assert.All (overlays, o => Assert.False (o.activeSelf));
	}

	[Fact]
	public void EscapeTogglesTheQuitScreenAndQuitGameQuits () {
		Levels.Start ("MainMenu");
		var quit = Get<QuitHomeScreen> ();
		Assert.False (quit.quitScreen.activeSelf);
		// A release counts only in the next Frame, which swaps in the released keys and starts a
		// new empty set, so each release toggles once.
		Engine.Release (KeyCode.Escape);
		Engine.Frame ();
		Assert.True (quit.quitScreen.activeSelf);
		Engine.Release (KeyCode.Escape);
		Engine.Frame ();
		Assert.False (quit.quitScreen.activeSelf);
		Engine.Release (KeyCode.Escape);
		Engine.Frame ();
		Assert.True (quit.quitScreen.activeSelf);
		quit.QuitGame ();
		Assert.True (Engine.quit);
	}

	[Fact]
	public void SoundStartsOnAndVolumeOffSticksAcrossLoads () {
		Levels.Start ("MainMenu");
		Assert.Equal (1, AudioListener.volume);
		Assert.NotNull (GameObject.Find ("VolumeOn"));
		Get<VolumeOnOff> ().VolumeOff ();
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (1, PlayerPrefs.GetInt ("Volume"));
		Assert.Null (GameObject.Find ("VolumeOn"));
		Assert.NotNull (GameObject.Find ("VolumeOff"));
		// After the reload, a stored 2 with volume put back to 1 gives volume 0, and the stored
		// value is rewritten as 1.
		AudioListener.volume = 1;
		PlayerPrefs.SetInt ("Volume", 2);
		Reload ();
		Assert.Equal (0, AudioListener.volume);
		Assert.NotNull (GameObject.Find ("VolumeOff"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Volume"));
	}

	[Fact]
	public void VibrationStartsOffAndAnyStoredNonzeroReadsOn () {
		Levels.Start ("MainMenu");
		// PlayerPrefs are empty after Start and read as 0, so vibration starts off; a stored 2
		// reads as on and is rewritten as 1.
		Assert.Equal (0, Get<VibrationOnOff> ().vibrationState);
		Get<VibrationOnOff> ().VibrationOn ();
		Assert.Equal (1, PlayerPrefs.GetInt ("DeviceVibration"));
		PlayerPrefs.SetInt ("DeviceVibration", 2);
		Reload ();
		Assert.Equal (1, Get<VibrationOnOff> ().vibrationState);
		Assert.Equal (1, PlayerPrefs.GetInt ("DeviceVibration"));
	}

	[Fact]
	public void BannerIsRequestedInMenuShownInLevelThenHiddenAndDestroyed () {
		Levels.Start ("MainMenu");
		Assert.False (Get<GoogleMobileAdsDemoScript> ().bannerView.shown);
		// A second Start builds Level1 with a new manager, whose banner is shown.
		Levels.Start ("Level1");
		var banner = Get<GoogleMobileAdsDemoScript> ().bannerView;
		Assert.True (banner.shown);
		Get<adMobHideBanner> ().AdmobHideBanner ();
		Assert.False (banner.shown);
		Assert.True (banner.destroyed);
	}

	[Fact]
	public void BackButtonHidesBannerAndLoadsMainMenuNextFrame () {
		Levels.Start ("Level1");
		var banner = Get<GoogleMobileAdsDemoScript> ().bannerView;
		Engine.Release (KeyCode.Escape);
		Engine.Frame ();
		Assert.False (banner.shown);
		// The back button hides the banner in the same frame, but the load waits for the next
		// Frame, since LoadLevel only records the request.
		Assert.Equal (2, Application.loadedLevel);
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void TrailerIsParkedOnlyAtRestWithFiveSensorsInTheSpot () {
		Levels.Start ("Level1");
		var game = Get<game> ();
		var trailer = GameObject.FindGameObjectWithTag ("trailer");
		var sensor = GameObject.FindGameObjectWithTag ("sensor");
		Assert.True (game.trailerParked);
		// The trailer and all five sensors start inside the spot, so it reads as parked; a speed
		// of 0.14 reads as not parked and 0.13 as parked.
		trailer.rigidbody.velocity = new Vector3 (0.14f, 0, 0);
		Engine.Frame ();
		Assert.False (game.trailerParked);
		trailer.rigidbody.velocity = new Vector3 (0.13f, 0, 0);
		Engine.Frame ();
		Assert.True (game.trailerParked);
		// x = 9 is past the spot's half-width of 1.5.
		sensor.transform.position = new Vector3 (9, 0, 0);
		Engine.Frame ();
		Assert.False (game.trailerParked);
		game.trailerParked = true;
		// With the trailer inactive, the frame leaves trailerParked as the test set it.
		trailer.SetActive (false);
		Engine.Frame ();
		Assert.True (game.trailerParked);
	}
}
