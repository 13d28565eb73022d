/*
 * Stretches the x scale once at wake when the screen is wider than 4:3.
 */
using UnityEngine;

public class ScaleToWide : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		if (Screen.width * 3 > Screen.height * 4)
		{
			Vector3 localScale = transform.localScale;
			// For example, 1920x1080 multiplies x by 0.75 × 1.78 ≈ 1.33.
			localScale.x *= 0.75f * Screen.width / Screen.height;
			transform.localScale = localScale;
		}
	}
}
