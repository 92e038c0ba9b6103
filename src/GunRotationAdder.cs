using UnityEngine;

public class GunRotationAdder : MonoBehaviour {
	public Transform cam;
	private Transform _tr;
	private Vector3 prev;
	private float amplitude = 1.0f;
	private float speed = 5f;

	// Use this for initialization
	void Start () {
		_tr = transform;
		prev = cam.eulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		// Rolls the gun against this frame's camera turn, easing at 5 per second, so the gun lags
		// behind the view.
		_tr.localRotation = Quaternion.Lerp (_tr.localRotation, Quaternion.Euler(amplitude * (prev - cam.eulerAngles)), speed * Time.deltaTime);
		// Stored so the next frame measures only its own change.
		prev = cam.eulerAngles;
	}
}
