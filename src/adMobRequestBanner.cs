/*
 * Requests a banner from the referenced ads script once, at Start.
 */
using UnityEngine;

public class adMobRequestBanner : MonoBehaviour {
	
	public GoogleMobileAdsDemoScript adMobScript;
	
	public virtual void Start () {


		adMobScript.RequestBanner();

	}


}
