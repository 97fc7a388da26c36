/*
 * Toggles a quit confirmation panel with the Escape key, keeping its visibility in isQuitScreen so
 * each release flips it; QuitGame exits the application.
 */
using UnityEngine;

public class QuitHomeScreen : MonoBehaviour {

	public GameObject quitScreen;
	private bool isQuitScreen = false;

	public virtual void Awake () {

		quitScreen.SetActive (false);
	
	}

	public virtual void Update () {

		// GetKeyUp is true only on the release frame, so one press toggles once.
		if (Input.GetKeyUp (KeyCode.Escape) && isQuitScreen == false) {

						ShowQuitScreen ();

				} else if (Input.GetKeyUp (KeyCode.Escape) && isQuitScreen == true) {

						HideQuitScreen ();
				}
	}


	public virtual void ShowQuitScreen () {

		isQuitScreen = true;
		quitScreen.SetActive (true);
	}


	public virtual void HideQuitScreen () {

		isQuitScreen = false;
		quitScreen.SetActive (false);

	}
		public virtual void QuitGame (){

				Application.Quit ();

		}


		
}
