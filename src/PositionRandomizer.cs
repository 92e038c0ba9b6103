/*
 * Started as a coroutine, keeps nudging the object forever around its starting local position by
 * up to 0.1 on x and y. Each move is a LeanTween ease lasting 0.1 to 0.5 s, and the loop waits
 * that long before picking the next target.
 */
using UnityEngine;
using System.Collections;

public class PositionRandomizer : MonoBehaviour {
	private GameObject obj;

	// Use this for initialization
	IEnumerator Start () {
		
		obj = gameObject;
		Vector3 locPos = obj.transform.localPosition;
		float maxRange = 0.1f;


		while (true) {
			float time = Random.Range (.1f, 0.5f);
			float x = Random.Range (-maxRange, maxRange);
			float y = Random.Range (-maxRange, maxRange); 
			// Cancelling any running tween first stops two moves on this object from fighting each
			// other.
			LeanTween.cancel (obj);
			LeanTween.moveLocal (obj, locPos + new Vector3 (x, y, 0f), time).setEase (LeanTweenType.easeInOutSine);

			yield return new WaitForSeconds (time);
		}
	}
}
