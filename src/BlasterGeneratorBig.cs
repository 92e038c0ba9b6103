/*
 * Draws five lightning-style beams every frame with LineRenderers: two straight lines from A to B
 * and B to C, and three jagged ones from A to B, B to C and C to D. Start sets each renderer's
 * width and cuts it to one vertex before the first frame. Update passes every beam to Blaster,
 * which either sets a plain two-point line or walks from the start toward the end in random steps,
 * adding one vertex per step. Randomize supplies the slight random turn of each step.
 */
using UnityEngine;

public class BlasterGeneratorBig : MonoBehaviour {
	public Transform pointA;
	public Transform pointB;
	public Transform pointC;
	public Transform pointD;
	public LineRenderer[] blasters;
	private bool canShoot;
	public float length = 1.0f;
	private float arcLength = 0.4f;
	private float arcVariation = 0.5f;
	private float inaccuracy = 0.1f;
	private float width = 0.1f;

	// Use this for initialization
	void Start () {
		canShoot = false;
		for (int i = 0; i < blasters.Length; i++) {
			// Only indices 0 and 1 get the full width; every later renderer gets half, so 0.1
			// becomes 0.05.
			float newWidth = i > 1 ? width / 2.0f : width;
			blasters [i].SetWidth (newWidth, newWidth);
			blasters [i].SetVertexCount (1);
		}
	}
	
	// Update is called once per frame
	void Update () {

		// The length argument of 0.1 shadows the public length field, so the loop in Blaster stops
		// within 0.1 units of the end.
		Blaster (blasters [0], pointA.position, pointA.position, pointB.position, 0.1f, false);
		Blaster (blasters [1], pointB.position, pointB.position, pointC.position, 0.1f, false);
		Blaster (blasters [2], pointA.position, pointA.position, pointB.position, 0.1f, true);
		Blaster (blasters [3], pointB.position, pointB.position, pointC.position, 0.1f, true);
		Blaster (blasters [4], pointC.position, pointC.position, pointD.position, 0.1f, true);


	}
	private void Blaster(LineRenderer blaster, Vector3 lastPoint, Vector3 startPoint, Vector3 endPoint, float length, bool ending) {
		if (ending) {
			int cntr = 1;
			blaster.SetPosition (0, startPoint);

			// Each step is a unit vector scaled by a random value between arcLength * arcVariation
			// and arcLength, here 0.2 to 0.4 units.
			while (Vector3.Distance (endPoint, lastPoint) > length) {
				// The vertex count is raised before each SetPosition so index cntr is in range. It
				// restarts from two each frame, so vertices from the last frame are dropped.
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
			// One more vertex pins the line exactly on endPoint, since the last random step
			// usually stops short of it.
			blaster.SetVertexCount (cntr+1);
			blaster.SetPosition (cntr, endPoint);
		} else {
			blaster.SetVertexCount (2);
			blaster.SetPosition (0, startPoint);
			blaster.SetPosition (1, endPoint);
		}

	}

	private Vector3 Randomize(Vector3 newVector, float deviation) {
		// Adds up to deviation on each axis to the unit direction and renormalizes it, so it stays
		// length one and tilts only a little from the target.
		newVector += new Vector3 (Random.Range (-1.0f, 1.0f), Random.Range (-1.0f, 1.0f), Random.Range (-1.0f, 1.0f)) * deviation;
		newVector.Normalize ();
		return newVector;
	}
}
