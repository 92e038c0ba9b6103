/*
 * Draws one beam each frame as a straight LineRenderer line from pointA to pointD. Its Blaster can
 * also build a stepped path that is rebuilt every frame.
 */
using UnityEngine;

public class BlasterGeneratorBig2 : MonoBehaviour {
	public Transform pointA;
	public Transform pointB;
	public Transform pointC;
	public Transform pointD;
	public LineRenderer[] blasters;
	/// <summary>
	/// With zero inaccuracy Randomize only renormalizes, so any stepped path goes straight toward
	/// the end point.
	/// </summary>
	private float inaccuracy = 0.0f;
	private bool canShoot;
	public float length = 1.0f;
	/// <summary>
	/// Together with arcVariation this gives steps between 0.1 * 0.1 = 0.01 and 0.1 units long.
	/// </summary>
	private float arcLength = 0.1f;
	private float arcVariation = 0.1f;
	private float width = 0.1f;

	// Use this for initialization
	void Start () {
		canShoot = false;
		for (int i = 0; i < blasters.Length; i++) {
			float newWidth = i > 1 ? width / 2.0f : width;
			blasters [i].SetWidth (newWidth, newWidth);
			blasters [i].SetVertexCount (1);
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Only the first renderer is updated. The others keep the single vertex set in Start.
		Blaster (blasters [0], pointA.position, pointA.position, pointD.position, 0.1f, false);

	}
	private void Blaster(LineRenderer blaster, Vector3 lastPoint, Vector3 startPoint, Vector3 endPoint, float length, bool ending) {
		if (ending) {
			int cntr = 1;
			blaster.SetPosition (0, startPoint);

			while (Vector3.Distance (endPoint, lastPoint) > length) {
				blaster.SetVertexCount (cntr + 1);

				Vector3 nextPos = endPoint - lastPoint;
				nextPos.Normalize ();
				nextPos = Randomize (nextPos, inaccuracy);

				nextPos *= Random.Range (arcLength * arcVariation, arcLength);
				nextPos += lastPoint;

				blaster.SetPosition (cntr, nextPos);

				lastPoint = nextPos;
				cntr++;
			}
			blaster.SetVertexCount (cntr+1);
			// The vertex added after the loop is startPoint, so the line ends with a segment from
			// the last step back to the origin.
			blaster.SetPosition (cntr, startPoint);
		} else {
			blaster.SetVertexCount (2);
			blaster.SetPosition (0, startPoint);
			blaster.SetPosition (1, endPoint);
		}

	}

	private Vector3 Randomize(Vector3 newVector, float deviation) {
		newVector += new Vector3 (Random.Range (-1.0f, 1.0f), Random.Range (-1.0f, 1.0f), Random.Range (-1.0f, 1.0f)) * deviation;
		newVector.Normalize ();
		return newVector;
	}
}
