using UnityEngine;

/// <summary>
/// The level's game manager, on the object tagged "game"; parkingspot sets trailerParked.
/// </summary>
public class game : MonoBehaviour {

	public bool trailerParked = false;

}
