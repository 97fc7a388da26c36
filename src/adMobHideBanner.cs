/*
 * AdmobHideBanner hides, then destroys, the banner held by the referenced ads script.
 */
using UnityEngine;

public class adMobHideBanner : MonoBehaviour {


	public GoogleMobileAdsDemoScript adMobScript;

	public virtual void Start () {

	}
	
	public virtual void AdmobHideBanner () {
	
		adMobScript.bannerView.Hide();
		adMobScript.bannerView.Destroy();
	}

}
