// Stand-in for the Google Mobile Ads plug-in's demo script, an ad service that is not rebuilt: no ad
// is fetched or drawn. A requested banner is loaded but hidden until Show; a destroyed one shows no more.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public BannerView bannerView;

	public void RequestBanner () {
		bannerView = new BannerView ();
	}
}

public class BannerView {

	public bool shown, destroyed;

	public void Show () { shown = !destroyed; }
	public void Hide () { shown = false; }
	public void Destroy () { shown = false; destroyed = true; }
}
