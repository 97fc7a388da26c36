/*
 * Hides the pause, options, failed and win screens in Awake; once ShowLoadingScreen is called,
 * Update repeats it every frame so only the loading screen stays active.
 */
using UnityEngine;

public class LoadingScreenPlayGame : MonoBehaviour {
		public GameObject PauseScreen;
		public GameObject OptionsScreen;
		public GameObject FailedScreen;
		public GameObject WinScreen;
		public GameObject loadingScreen;
		private bool isLoadingScreenOff = true;

	public virtual void Awake () {	
			
		PauseScreen.SetActive (false);
		OptionsScreen.SetActive (false);
		FailedScreen.SetActive (false);
		WinScreen.SetActive (false);
		loadingScreen.SetActive (false);

	}

	public virtual void Update () {
		
		// Repeating the call re-hides any of the four screens that something else reopens during
		// loading.
		if(isLoadingScreenOff == false) {
			ShowLoadingScreen ();
		}
	}


	public virtual void ShowLoadingScreen () {

		PauseScreen.SetActive (false);
		OptionsScreen.SetActive (false);
		FailedScreen.SetActive (false);
		WinScreen.SetActive (false);
		loadingScreen.SetActive (true);
		isLoadingScreenOff = false;
	}

}
