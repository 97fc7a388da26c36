/*
 * At Start, requests a banner through the ads script, then shows it.
 */
using UnityEngine;

public class adMobShowBanner : MonoBehaviour {

	public GoogleMobileAdsDemoScript adMobScript;

	public virtual void Start () {

		adMobScript.RequestBanner();
		adMobScript.bannerView.Show();
	}



}
