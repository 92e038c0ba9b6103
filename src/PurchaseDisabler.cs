/*
 * Polls NoAds every second and, once it is 1, deactivates its own object, which also ends the
 * polling.
 */
using UnityEngine;
using System.Collections;

public class PurchaseDisabler : MonoBehaviour {

	void Start () {
		StartCoroutine (MyUpdate ());
	}

	IEnumerator MyUpdate(){
		while (true) {
			if (PlayerPrefs.GetInt ("NoAds") == 1) {
				gameObject.SetActive (false);
			}
			yield return new WaitForSeconds(1f);
		}
	}
}
