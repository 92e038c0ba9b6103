/*
 * Spawns the first prefab at each hide event's position and tints its particles with the event's
 * color.
 */
using UnityEngine;

public class HideOperator : MonoBehaviour
{
	public GameObject[] prefab;

	void OnEnable()
	{
		GlobalEventManager.hide += SetHide;
	}
	void OnDisable()
	{
		GlobalEventManager.hide -= SetHide;
	}

	void SetHide(Vector3 pos, Color c)
	{
		GameObject temp;

		temp = Instantiate(prefab[0], pos, Quaternion.identity);

        temp.transform.localScale = Vector3.one;
        // prefab[0] needs a ParticleSystem component for this tint to apply.
        temp.GetComponent<ParticleSystem>().startColor = c;
	}
}
