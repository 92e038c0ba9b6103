/*
 * Disables the banner ad at start once NoAds is saved as 1.
 */
using UnityEngine;

public class BannerChecker : MonoBehaviour {
	
	void Start () {
		if (PlayerPrefs.GetInt ("NoAds") == 1) {
			AMEvents.Ad.Banner.DisableAd ();
		}
	}

	void Update () {
	}
}
