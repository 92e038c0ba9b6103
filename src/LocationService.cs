/*
 * Starts the device location service and waits up to about 20 one-second polls for it to
 * initialise. It then logs one reading, stops the service and starts refreshing a label every half
 * second. Start is a coroutine, so each wait hands control back to the engine instead of blocking.
 */
using UnityEngine;
using System.Collections;

public class LocationService : MonoBehaviour {

	public UILabel label;

	float latitude;
	float longitude;

	IEnumerator Start () {
		// With location disabled by the user, the coroutine ends here and the label is never
		// written.
		if (!Input.location.isEnabledByUser) {
			yield break;
		}

		Input.location.Start ();

		int maxWait = 20;

		// ожидаем инициализации
		while (Input.location.status == LocationServiceStatus.Initializing && maxWait > 0) {
			yield return new WaitForSeconds (1);
			maxWait--;
		}

		// истекло время ожидания
		if (maxWait < 1) {
			print ("Timed out");
			yield break;
		}

		// соединение не установлено
		if (Input.location.status == LocationServiceStatus.Failed) {
			print ("Unable to determine device location");
			yield break;
		} else {
			// доступ получен
			print ("Location: " + 
				Input.location.lastData.latitude + " " +
				Input.location.lastData.longitude + " " +
				Input.location.lastData.altitude + " " +
				Input.location.lastData.horizontalAccuracy + " " +
				Input.location.lastData.timestamp);
		
			Input.location.Stop(); //Останавливаем определение координат
			StartCoroutine(MyUpdate());
		}
	}

	IEnumerator MyUpdate(){

		while (true) {
			latitude = Input.location.lastData.latitude;
			longitude = Input.location.lastData.longitude;
		
			// The label must be assigned in the inspector, or this write throws on the first pass.
			label.text = "lat=" + latitude.ToString() + " long=" + longitude.ToString();
			yield return new WaitForSeconds(0.5f);
		}
	}
}
