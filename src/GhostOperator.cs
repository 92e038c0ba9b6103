using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Управляет всеми призраками деактивирует и активирует и т.п.
/// </summary>
public class GhostOperator : MonoBehaviour {

	/// <summary>
	/// This array is sized to the ghost count in Start and holds the auto-hide coroutines that
	/// GhostCatcher stops.
	/// </summary>
	private Coroutine[] cors; // Просто корутины

	void Start () {
		// This reads _ghosts.Count, so the generator must already have run OnEnable.
		cors = new Coroutine[GhostGenerator._ghosts.Count];
		StartCoroutine (GhostActivator ());
	}

	void OnEnable() {
		// Each subscription is paired with the removal in OnDisable, so a disabled operator
		// receives no catch events.
		GlobalEventManager.catchedObj += GhostCatcher;
	}

	void OnDisable() {
		GlobalEventManager.catchedObj -= GhostCatcher;
	}

	/// <summary>
	/// Only active ghosts are advanced, which is why the per-ghost Update methods need no check of
	/// their own.
	/// </summary>
	void Update () {
		for (int i = 0; i < GhostGenerator._ghosts.Count; i++) {
			if (GhostGenerator._ghosts [i].Active) {
				GhostGenerator._ghosts [i].Update ();
			}
		}
	}

	// Вероятностная система
	Ghost GhostSelector() {
		// This is a weighted draw. With weights 2, 4 and 4, r falls in [0,10), and r = 5 lands in
		// the second band [2,6).
		float max = 0;
		for (int i = 0; i < GhostGenerator._ghosts.Count; i++) {
			max += GhostGenerator._ghosts [i].Chance;
		}
		float r = Random.Range (0, max); // Выбираем число от нуля до их суммы
		float s = 0;
		for (int i = 0; i < GhostGenerator._ghosts.Count; i++) {
			s += GhostGenerator._ghosts [i].Chance;
			if (r < s) {
				return GhostGenerator._ghosts [i]; // Например если выпало 5 в диапазоне : [0-2); [2-6); [6-10);
				// то выберет второе число так как пятерка попадает из промежутка [2-6) 
				// значит будет показан призрак номер два (так как нумерация идет с нуля [0-2) 
				// первый призрак, [2-6) второй призрак, [6-10) третий призрак
			}
		}
		// This is reached only when the total weight is zero, because r is then 0 and r < s never
		// holds.
		return null;
	}

	IEnumerator GhostActivator() { // Цикл
		// The first ghost appears between 1 and 3 seconds after start.
		yield return new WaitForSeconds (R (1f, 3f));
		while (true) {
			Ghost gh;
			// The draw is repeated until an inactive ghost comes up, so a ghost already on screen
			// is never reused.
			do {
				gh = GhostSelector ();
			} while (gh.Active); // Как выберется неактивный призрак - цикл закончиться

			// The integer R can return 0, 1 or 2, and only 0 selects the negative side. The
			// positive side therefore comes up two times in three.
			int p1 = R (0, 2); // Определяем с какой стороны призрак появится на экране (по x)
			int p3 = R (0, 2); // По Z
			// Each axis lands in [-7,-1) or [1,7). This keeps the spawn point at least one unit
			// away from the origin on both X and Z.
			Vector3 newPos = new Vector3 (p1 == 0 ? R(-7f, -1f) : R(1f, 7f), 0, p3 == 0 ? R(-7f, -1f) : R(1f, 7f));
			// если p1 == 0 то по иксу будет левая сторона, в другом случае правая
			// Призрак должен выйти строго с левой или правой части (перспектива передана в значениях выше)
			// По Z точно так же

			int p2 = R (0, 2); // Далее, нам просто случайно выставить точку таргета относительно появления призрака
			// The target is mirrored through the origin from the spawn point and then shifted
			// randomly. Height is drawn separately, between 0.2 and 2.
			int p4 = R (0, 2); // Вначале мы ставим -newPos.x + (равно влево или вправо) * на случайное значение
			// newPos.x * -1 будет означать - (-x) = +x и наоборот (-x) * -1 = -x 
			// Тоесть если призрак появился слева (с левой части экрана), то таргет будет справа и наоборот
			Vector3 targetPos = new Vector3(
				-newPos.x + (p2 == 0 ? R(-7f, 5f) : R(5f, 7f)), R (0.2f, 2f), // y = высота призрака
				-newPos.z + (p4 == 0 ? R(-7f, 5f) : R(5f, 7f)));


			// The spawn and target points must be set before the auto-hide timer starts, so that
			// Pos is meaningful when SendHide fires.
			gh.Activate (newPos, targetPos);
			// The lifetime of 5 to 15 seconds is drawn independently of the spawn gap on the next
			// line, so several ghosts can be visible at once.
			cors [GhostGenerator._ghosts.IndexOf (gh)] = StartCoroutine (GhostAutoDeactivator (gh, Random.Range (5f, 15f))); // автоматическая деактивация призрака
			yield return new WaitForSeconds (R (5f, 15f)); // Следующий призрак появится через промежуток времени

		}
	}

	/// <summary>
	/// When the time runs out, the ghost is hidden and the vanish effect is sent, using the ghost's
	/// position and colour at that moment.
	/// </summary>
	IEnumerator GhostAutoDeactivator(Ghost ghost, float ttl) {
		yield return new WaitForSeconds (ttl);
		ghost.Deactivate ();
		GlobalEventManager.SendHide (ghost.Pos, ghost.ObjectColor);
	}

	/// <summary>
	/// The id is used directly as an index into both _ghosts and cors.
	/// </summary>
	void GhostCatcher(int id) {
		GhostGenerator._ghosts [id].Deactivate ();
		if (cors [id] != null) {
			StopCoroutine (cors [id]);
		}
		// The integer Random.Range excludes its upper bound, so this gives 0, 1 or 2, and an
		// interstitial shows after one catch in three.
		if (Random.Range(0,3) == 0) {
			AMEvents.Ad.Interstitial.ShowInterstitial ();
		}
	}

	int R(int a, int b) {
		if (a > b) {
			Debug.Log("a must be smaller than b");
			return a;
		}
		else if (a == b) {
			return a;
		}
		return Random.Range (a, b + 1);
	}

	/// <summary>
	/// Unlike the integer overload, the upper bound here is not part of the range.
	/// </summary>
	float R(float a, float b) {
		if (a > b) {
			Debug.Log("a must be smaller than b");
			return a;
		}
		else if (a == b) {
			return a;
		}
		return Random.Range (a, b);
	}
}
