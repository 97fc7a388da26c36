using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
		
	public virtual void Awake () {
		
	

	}
	
	// Restarts the current level.
	public virtual void RestartLevel () {
		Application.LoadLevel(Application.loadedLevel);
	}

	// Levels are loaded by name, so don't change the level names.
	public virtual void LoadLevel (string level){
		StartCoroutine ( FadeOut (level) );
	}
	
	/// <summary>
	/// Needs an object named "_GameManager" carrying Fading; the wait is the fade time plus two
	/// seconds, then the level loads.
	/// </summary>
	public virtual IEnumerator  FadeOut (string level){
		
		// Fade to image and grab the fade time.
		float fadeTime = GameObject.Find ("_GameManager").GetComponent<Fading>().BeginFade (1);

		// Wait for the image to fade before loading the level.
		yield return new WaitForSeconds( fadeTime);
		yield return new WaitForSeconds (2.0f);
		
		// Load the level by name.
		Application.LoadLevel(level);
	}

	public virtual void MyAppsPlayStore () {

		// These store links use the market scheme and need a store app to handle them.
		Application.OpenURL ("market://search?q=pub:BrisaTec.com");
		
	}

	public virtual void FeedBackRateApp () {
		
		Application.OpenURL ("market://details?id=com.brisatec.AceParking3D");
		
	}

	public virtual void MyApp_2 () {
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.brisatec.PoliceCarParking2015");
		
	}


	
}
