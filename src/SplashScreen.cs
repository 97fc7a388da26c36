using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {
		
	public virtual IEnumerator Start () {

		// The splash stays for five seconds before the fade starts.
		yield return new WaitForSeconds (5);

		// Fade to image and grab the fade time.
		float fadeTime = GameObject.Find ("_GameManager").GetComponent<Fading>().BeginFade (1);
		
		// Wait for the image to fade before loading the level.
		yield return new WaitForSeconds( fadeTime);
		// The total delay before MainMenu loads is five seconds, plus the fade time, plus two
		// seconds.
		yield return new WaitForSeconds (2.0f);
		
		// Load next scene.
		Application.LoadLevel("MainMenu");
	
	}
	
}
