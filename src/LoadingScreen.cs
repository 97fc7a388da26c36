/*
 * Swaps a levels panel for a loading screen: Awake shows the panel, and once ShowLoadingScreen
 * runs, Update repeats that swap every frame.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {
		public GameObject levelsPanel;
		public GameObject loadingScreen;
		private bool isLoadingScreenOff = true;

	public virtual void Awake () {	

		levelsPanel.SetActive (true);
		loadingScreen.SetActive (false);

	}

	public virtual void Update () {
		
		if(isLoadingScreenOff == false) {
			ShowLoadingScreen ();
		}
	}


	public virtual void ShowLoadingScreen () {
		levelsPanel.SetActive (false);
		loadingScreen.SetActive (true);
		isLoadingScreenOff = false;
	}

}
