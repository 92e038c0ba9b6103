using UnityEngine;

public class WebCamProjector : MonoBehaviour {
	public WebCamTexture webcamTexture;
	public Quaternion baseRotation;
	private Renderer re;

	// Use this for initialization
	void Start () {
		transform.localRotation = Quaternion.Euler (new Vector3 (0,0,-90));
		// With no device name, the default camera is used.
		webcamTexture = new WebCamTexture();
		re = GetComponent<Renderer> ();

		// The requested size is only a hint. The device picks the nearest mode it supports.
		webcamTexture.requestedHeight = 300; 
		webcamTexture.requestedWidth = 200;
		re.material.mainTexture = webcamTexture;
		webcamTexture.Play();
	}

	// The camera is let go while the view is off and taken again when it comes back.
	void OnEnable () {
		if (webcamTexture != null) {
			webcamTexture.Play ();
		}
	}

	void OnDisable () {
		if (webcamTexture != null) {
			webcamTexture.Stop ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Reassigned every frame to the first material.
		re.materials [0].mainTexture = webcamTexture;
	}
}
