using UnityEngine;
/// <summary>
/// Corresponds to a parking spot's collider
/// Check if enough sensors are inside the collider and give feedback to the game manager's 
/// variable "trailerParked" true/false
/// </summary>
public class parkingspot : MonoBehaviour {

	// bool to check if the player inside the slot with correct angle
	// also that the sensor is touched it
	private bool parked=false;
	
	private game gameScript;
	
	public void Start() {
		gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<game>();
	}
	
	public void Update() {
		int i=0;
		Bounds slotBounds;
		float vel;
		// Each frame looks up the trailer by tag; with no trailer present the flag keeps its last
		// value.
		GameObject trailer =GameObject.FindGameObjectWithTag("trailer");
		if (trailer){
			slotBounds = gameObject.collider.bounds;
			GameObject[] sensors = GameObject.FindGameObjectsWithTag("sensor");
			foreach (GameObject sensor in sensors) {
				if(slotBounds.Contains(sensor.transform.position)) {
					i=i+1;
				}
			}
			// At least five sensors must lie inside the slot's bounds; fewer always clears the
			// flag.
			if (i >= 5){
				// Converts metres per second to km/h, so 0.1 m/s gives 0.36 km/h, under the 0.5
				// threshold.
				vel = trailer.rigidbody.velocity.magnitude*3.6f;
				if (vel<0.5f){
					gameScript.trailerParked= true;
				}
				else{
					gameScript.trailerParked= false;
				}
			}
			else{
				gameScript.trailerParked = false;
			}
			
		}
	}
}
