/*
 * Mutes or unmutes all audio through AudioListener.volume, swaps two objects found by name, and
 * saves the choice in PlayerPrefs under "Volume" for Awake to restore.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumeOnOff : MonoBehaviour {
	
	public int volumeState;	
	public GameObject volumeOn;
	public GameObject volumeOff;
	private bool isVolumeOn = false;


public virtual void Awake () {

		// Find returns only active objects, so both must be active when Awake runs.
		volumeOn = GameObject.Find ("VolumeOn");
		volumeOff = GameObject.Find ("VolumeOff");
		volumeState = PlayerPrefs.GetInt ("Volume");

		// A stored 0 means sound on, so a missing key starts unmuted.
		if (volumeState == 0) {
						VolumeOn ();
				} else {
						VolumeOff ();
				}
				
		}
		
		public virtual void VolumeOff () {
				
				isVolumeOn = false;
				volumeOn.SetActive (false);
				volumeOff.SetActive (true);
				volumeState = 1;
				AudioListener.volume = 0;
				PlayerPrefs.SetInt ("Volume", volumeState);
				
		}
		
		
		
		public virtual void VolumeOn () {
				
				isVolumeOn = true;
				volumeOn.SetActive (true);
				volumeOff.SetActive (false);
				volumeState = 0;
				AudioListener.volume = 1;
				PlayerPrefs.SetInt ("Volume", volumeState);
				
		}
		
		
}
