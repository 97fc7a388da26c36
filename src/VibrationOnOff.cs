/*
 * Keeps a vibration on/off choice in PlayerPrefs under "DeviceVibration" as 0 or 1; Awake restores
 * it by calling the matching setter, which writes it back.
 */
using UnityEngine;
using UnityEngine.UI;


public class VibrationOnOff : MonoBehaviour {

	public int vibrationState;	
	public Toggle vibrationToggleOn;
	public Toggle vibrationToggleOff;
	private bool deviceVibration = false;

	
	public virtual void Awake () {


		vibrationState = PlayerPrefs.GetInt ("DeviceVibration");

		// A missing key reads as 0, so vibration starts off.
		if (vibrationState == 0) {
			VibrationOff();
		}else {
			VibrationOn();
				}

	}

	public virtual void VibrationOff () {
		
		deviceVibration = false;
		vibrationState = 0;

		PlayerPrefs.SetInt ("DeviceVibration", vibrationState);
		
	}

	

	public virtual void VibrationOn () {

		deviceVibration = true;
		vibrationState = 1;

		PlayerPrefs.SetInt ("DeviceVibration", vibrationState);
		
	}
	

	
	
}
