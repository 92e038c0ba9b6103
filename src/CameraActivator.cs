/*
 * Each click switches between the webcam object and a set of other objects, making one side active
 * and the other inactive, and writes the state to the label. Start clicks once from off, so the
 * camera starts on.
 */
using UnityEngine;

public class CameraActivator : MonoBehaviour {
	public GameObject webCam;
	public GameObject[] objectsToDisable;
	private bool on;
	private UILabel label;

	// Use this for initialization
	void Start () {
		on = false;
		label = GetComponent<UILabel> ();
		OnClick ();
	}
	
	void OnClick() {
		on = !on;
		Enable (on);
	}

	void Enable (bool enableCam) {
		webCam.SetActive (enableCam);
		for (int i = 0; i < objectsToDisable.Length; i++) {
			objectsToDisable [i].SetActive (!enableCam);
		}

		label.text = "Cam:" + (enableCam ? "On" : "Off");
	}
}
