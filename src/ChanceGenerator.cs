/*
 * Picks 10,000 random values in one coroutine step and logs a running total for each, made from
 * the chance weights.
 */
using UnityEngine;
using System.Collections;

public class ChanceGenerator : MonoBehaviour {
	int[] ar;
	int[] chance = new int[] {10, 25, 36, 37, 2};

	// Use this for initialization
	void Start () {
		ar = new int[100];
		for (int i = 0; i < ar.Length; i++) {
			ar [i] = i;
		}
		StartCoroutine (MyUpdate ());
	}

	private IEnumerator MyUpdate() {
		// Both loops finish before the single yield, so all 10,000 log lines are written in the
		// same frame.
		for (int k = 0; k < ar.Length; k++) {
			for (int j = 0; j < ar.Length; j++) {
				int rnd = ar [Random.Range (0, ar.Length)];
				int sum = 0;
				for (int i = 0; i < chance.Length; i++) {
					// A weight is added only while rnd is at least the sum so far. For rnd 40: 0,
					// 10, 35 and 71 give a final 71.
					if (rnd >= sum) {
						sum += chance [i];
					}
				}
				Debug.Log (sum);
			}
		}
		yield return null;
	}
}
