/*
 * Each physics step builds a move vector from the sines of the camera's Euler angles plus the
 * device acceleration, both rounded to two decimals, and shows the values in a label. It pushes
 * the rigidbody sideways and forward relative to the camera's yaw, but only while the camera's
 * rotation changed little since the previous step. Vertical velocity is then cleared and
 * horizontal speed is damped toward zero.
 */
using UnityEngine;

public class MoveDetector : MonoBehaviour {
	public Transform cameraRotator;
	private Transform _tr;
	private Rigidbody r;
	public float moveSpeed = 1.0f;
	public UILabel textData;
	private float prevRot;

	// Use this for initialization
	void Start () {
		prevRot = 0.0f;
		_tr = transform;
		r = GetComponent<Rigidbody> ();
	}
	

	void FixedUpdate () {
		// Each angle becomes its sine rounded to 0.01; a pitch of 30 degrees gives 0.5.
		Vector3 cam = new Vector3 (Mathf.Round(Mathf.Sin(cameraRotator.eulerAngles.x * Mathf.Deg2Rad) * 100.0f) / 100.0f,
			Mathf.Round(Mathf.Sin(cameraRotator.eulerAngles.y * Mathf.Deg2Rad) * 100.0f) / 100.0f,
			Mathf.Round(Mathf.Sin(cameraRotator.eulerAngles.z * Mathf.Deg2Rad) * 100.0f) / 100.0f);

		Vector3 acceleration = new Vector3(Mathf.Round(Input.acceleration.x * 100.0f) / 100.0f, Mathf.Round(Input.acceleration.y * 100.0f) / 100.0f, Mathf.Round(Input.acceleration.z * 100.0f) / 100.0f);
		// The axes are crossed: move.x takes the acceleration's z and move.z takes its x.
		Vector3 move = new Vector3 (cam.x + acceleration.z, cam.y + acceleration.y, cam.z + acceleration.x);
		textData.text = cam + "\n" + acceleration + "\n" + move + "\n" + cameraRotator.eulerAngles.y + "\n" + Mathf.Round(Mathf.Abs(cameraRotator.eulerAngles.sqrMagnitude - prevRot) * 100f) / 100f;

		// prevRot holds last step's squared Euler-angle magnitude. A change of 100 or more, such
		// as a quick turn or an angle wrapping from 359 to 0, skips the pushes for that step.
		if (Mathf.Round (Mathf.Abs (cameraRotator.eulerAngles.sqrMagnitude - prevRot) * 100f) / 100f < 100.0f) {
		// Values up to 0.02 are a dead zone, so rounding noise does not move the body.
		if (Mathf.Abs (move.x) > 0.02f) {
				// VelocityChange ignores mass; the direction is perpendicular to the one used for
				// move.z, and this push is doubled.
				r.AddForce (new Vector3 (-move.x * Mathf.Cos ((270f + cameraRotator.eulerAngles.y) % 360 * Mathf.Deg2Rad), 0,  move.x * Mathf.Sin ((270f + cameraRotator.eulerAngles.y) % 360 * Mathf.Deg2Rad))*2.0f, ForceMode.VelocityChange);
			}

			// Forward pushes also stop when the pitch sine reaches 0.8 or more, about 53 degrees.
			if (Mathf.Abs (move.z) > 0.02f && Mathf.Abs(cam.x) < 0.8f) {
				r.AddForce (new Vector3 (move.z * Mathf.Cos (cameraRotator.eulerAngles.y % 360 * Mathf.Deg2Rad), 0, -move.z * Mathf.Sin (cameraRotator.eulerAngles.y % 360 * Mathf.Deg2Rad)), ForceMode.VelocityChange);
			}
		}
		r.velocity = new Vector3 (r.velocity.x, 0f, r.velocity.z);
		// Keeps the body from sliding: at a 0.02 s step, 10% of the speed is lost each step.
		r.velocity = Vector3.Lerp (r.velocity, Vector3.zero, 5f * Time.deltaTime);
		prevRot = cameraRotator.eulerAngles.sqrMagnitude;
	}
}
