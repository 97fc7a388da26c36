using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the engine stand-in's state is static.
public class GameTests {

	static T Get<T> () { return Engine.ActiveComponents ().OfType<T> ().First (); }

	[Fact]
	public void SplashFadesAfterFiveSecondsThenLoadsMainMenu () {
		Levels.Start ("SplashScreen");
		var fading = Get<Fading> ();
		Engine.Run (4.9f);
		Assert.Equal (0, fading.alpha);
		Engine.Run (0.2f + 1 / fading.fadeSpeed);
		Assert.Equal (1, fading.alpha);
		Engine.Run (1.7f);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Run (0.3f);
		Assert.Equal (1, Application.loadedLevel);
	}
}
