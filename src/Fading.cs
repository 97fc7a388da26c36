using UnityEngine;

/// <summary>
/// Fades the screen to the fade image (BeginFade (1)) or back from it (BeginFade (-1)). Nothing
/// draws the image here: alpha, 0 to 1, is the result.
/// </summary>
public class Fading : MonoBehaviour {

	public float fadeSpeed = 0.8f;
	public float alpha = 0.0f;
	private int fadeDir = 0;

	public virtual void Update () {

		alpha = Mathf.Clamp01 (alpha + fadeDir * fadeSpeed * Time.deltaTime);
	}

	// Returns the seconds the fade takes.
	public virtual float BeginFade (int direction) {

		fadeDir = direction;
		return 1 / fadeSpeed;
	}

}
