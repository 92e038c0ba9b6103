/*
 * Spawns a double-size flash effect at each flash event's position, choosing the prefab by weapon
 * id.
 */
using UnityEngine;

public class FlashOperator : MonoBehaviour
{
	public GameObject[] prefab;

	void OnEnable()
	{
		GlobalEventManager.flash += SetFlash;
	}
	void OnDisable()
	{
		GlobalEventManager.flash -= SetFlash;
	}

	void SetFlash(Vector3 pos, int weaponId, bool activate)
	{
		GameObject temp;

		// weaponId indexes prefab directly, so it must lie between 0 and prefab.Length - 1.
		temp = Instantiate(prefab[weaponId], pos, Quaternion.identity);

		temp.transform.localScale = Vector3.one * 2.0f;
	}
}
