// The start: plays the engine's part and no more, as the README says.
using System;
using System.Linq;
using UnityEngine;

public static class Levels {

	public static void Start (string level) {
		// Array order is build order, so SplashScreen is level 0, MainMenu 1 and Level1 2.
		// Application.loadedLevel indexes this array, and Print takes the level's name from it.
		// Engine.Start then loads the named level and runs its first frame.
		Engine.levels = new (string, Action)[] { ("SplashScreen", Splash), ("MainMenu", Menu), ("Level1", Level1) };
		Engine.Start (level);
	}

	/// <summary>
	/// Each level builds its own manager, because a level load clears all objects. Print finds it
	/// by the name "_GameManager".
	/// </summary>
	static GoogleMobileAdsDemoScript Manager () {
		var manager = new GameObject ("_GameManager");
		manager.AddComponent<Fading> ();
		return manager.AddComponent<GoogleMobileAdsDemoScript> ();
	}

	static void Splash () {
		Manager ().gameObject.AddComponent<SplashScreen> ();
	}

	static void Menu () {
		var ads = Manager ();
		var menu = new GameObject ("Menu");
		menu.AddComponent<MainMenu> ();
		menu.AddComponent<QuitHomeScreen> ().quitScreen = new GameObject ("QuitScreen");
		var loading = menu.AddComponent<LoadingScreen> ();
		loading.levelsPanel = new GameObject ("LevelsPanel");
		loading.loadingScreen = new GameObject ("LoadingScreen");
		// These are kept in no field; the tests reach them by name with GameObject.Find.
		new GameObject ("VolumeOn");
		new GameObject ("VolumeOff");
		menu.AddComponent<VolumeOnOff> ();
		menu.AddComponent<VibrationOnOff> ();
		menu.AddComponent<adMobRequestBanner> ().adMobScript = ads;
	}

	static void Level1 () {
		var ads = Manager ();
		var level = new GameObject ("Level");
		level.AddComponent<MainMenu> ();
		var screens = level.AddComponent<LoadingScreenPlayGame> ();
		screens.PauseScreen = new GameObject ("PauseScreen");
		screens.OptionsScreen = new GameObject ("OptionsScreen");
		screens.FailedScreen = new GameObject ("FailedScreen");
		screens.WinScreen = new GameObject ("WinScreen");
		screens.loadingScreen = new GameObject ("LoadingScreen");
		level.AddComponent<backButton> ();
		level.AddComponent<adMobShowBanner> ().adMobScript = ads;
		level.AddComponent<adMobHideBanner> ().adMobScript = ads;
		new GameObject ("Game", "game").AddComponent<game> ();
		var spot = new GameObject ("ParkingSpot");
		// The box is centred on the origin with size 3, 2, 8, so a point is inside when |x| ≤ 1.5,
		// |y| ≤ 1 and |z| ≤ 4.
		spot.collider.bounds = new Bounds (new Vector3 (), new Vector3 (3, 2, 8));
		spot.AddComponent<parkingspot> ();
		new GameObject ("Trailer", "trailer");
		for (int i = 0; i < 5; i++) {
			// The five sensors sit at z = -2, -1, 0, 1 and 2, all inside the spot.
			new GameObject ("Sensor", "sensor").transform.position = new Vector3 (0, 0, i - 2);
		}
	}
}

public static class Program {

	public static void Main () {
		Levels.Start ("SplashScreen");
		while (Application.loadedLevel == 0) Engine.Frame ();
		Print ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (line == "Escape") {
				Engine.Release (KeyCode.Escape);
			} else if (words.Length > 0) {
				// The first word names a public method, called on the first active component that
				// has it. The remaining words go in as string arguments, so the method must take
				// exactly that many string parameters or Invoke throws.
				var component = Engine.ActiveComponents ().FirstOrDefault (c => c.GetType ().GetMethod (words[0]) != null);
				if (component == null) Console.WriteLine ("No active component has " + words[0]);
				else component.GetType ().GetMethod (words[0]).Invoke (component, words.Skip (1).ToArray ());
			}
			// One second is 50 frames at the fixed 0.02 s step, so fades and waits move on before
			// the state is printed.
			Engine.Run (1);
			Print ();
		}
	}

	static void Print () {
		var banner = GameObject.Find ("_GameManager").GetComponent<GoogleMobileAdsDemoScript> ().bannerView;
		var game = GameObject.FindGameObjectWithTag ("game");
		Console.WriteLine (Engine.levels[Application.loadedLevel].name + ": "
			+ string.Join (", ", Engine.ActiveObjects ().Select (o => o.name))
			+ "; volume " + AudioListener.volume + "; banner " + (banner != null && banner.shown ? "shown" : "hidden")
			+ (game ? "; trailerParked " + game.GetComponent<game> ().trailerParked : "") + (Engine.quit ? "; quit" : ""));
	}
}
