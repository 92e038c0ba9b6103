using UnityEngine;
using System.Collections;

/// <summary>
/// Скрипт с "блуждающими огнями", украшение главного экрана
/// </summary>
public class RandomGhost : MonoBehaviour {

	/// <summary>
	/// The transform is cached so that it is not fetched again on each move.
	/// </summary>
	private Transform _tr; // Трансформ

	void Start () {
		_tr = transform;
		StartCoroutine (Randomize ());
	}

	/// <summary>
	/// The object jumps rather than glides. It moves to a random local point within ±300 on X and
	/// Y, every 3 to 8 seconds.
	/// </summary>
	IEnumerator Randomize() {
		while (true) {
			_tr.localPosition = new Vector3 (Random.Range(-300f, 300f), Random.Range(-300f, 300f), 0f); // Передвигаем призрака в случайное место
			yield return new WaitForSeconds (Random.Range(3f, 8f)); // Переодически меняем его позицию
		}
	}

}
