/*
 * On Escape release, loads the MainMenu scene and hides the banner of the ads script that Awake
 * takes from the "_GameManager" object.
 */
using UnityEngine;

public class backButton : MonoBehaviour {

	public GoogleMobileAdsDemoScript adMobScript;

#region MonoBehaviour

	public virtual void Awake () {

		adMobScript = GameObject.Find ("_GameManager").GetComponent<GoogleMobileAdsDemoScript>();
	}
	
	public virtual void Update () {

		if( Input.GetKeyUp(KeyCode.Escape) ) {
			Application.LoadLevel("MainMenu");
	
			HideAdMobBanner();
		}
	}
	#endregion
	public virtual void HideAdMobBanner () {

		adMobScript.bannerView.Hide();
		Debug.Log("333333 AdMob Hide Banner Ad");
	}
}
