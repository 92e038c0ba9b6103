/*
 * When the device has a gyroscope, each frame turns cameraRotator to match the gyro attitude and
 * copies the resulting world rotation onto this object. On first use it creates a "CamParent"
 * object tilted 90 degrees about X and puts cameraRotator under it, so the attitude is applied
 * inside that tilted frame.
 */
using UnityEngine;

public class RotationDetector : MonoBehaviour {
	public float speed = 10.0f;
	public Transform cameraRotator;
	private Quaternion cameraBase = Quaternion.identity;
	private float lowPassFilterFactor = 0.1f;
	private UILabel[] labels;
	private Vector3 dir;
	private bool gyroScope;
	private Quaternion rotFix;
	private Vector3 defaultPos;
	private Quaternion defaultRot;
	private Transform parentCam;

	// Use this for initialization
	void Start () {
		gyroScope = SystemInfo.supportsGyroscope;
		Input.gyro.enabled = true;
		// Keeps the screen from dimming while the device is held still.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () {
		if (gyroScope) {
			gyroscopeController();
		}
	}

	void gyroscopeController(){

		// The parent is created once and then only follows this object's position every frame.
		if (parentCam == null) {
			parentCam = new GameObject ("CamParent").transform;
			parentCam.position = transform.position;
			cameraRotator.parent = parentCam;
			parentCam.Rotate (Vector3.right, 90);
		}
		parentCam.position = transform.position;


		// Negating z and w is the same rotation as negating x and y, the usual change from the
		// gyro's right-handed attitude to Unity's left-handed axes.
		rotFix = new Quaternion(Input.gyro.attitude.x, Input.gyro.attitude.y, -Input.gyro.attitude.z, -Input.gyro.attitude.w);
		cameraRotator.localRotation = rotFix;
			transform.rotation = cameraRotator.rotation;

	}
	private Quaternion ConvertRotationCamera(Quaternion q){
		return new Quaternion(q.x, q.y, q.z, q.w);
	}

	Quaternion GetRotFix(){
		return Quaternion.identity;
	}
}
