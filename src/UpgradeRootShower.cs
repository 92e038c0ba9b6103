/*
 * Every 0.1 s shows this object at scale one when Weapon1 is 1 or CurrentWeapon is 0, and hides it
 * at scale zero otherwise.
 */
using System.Collections;
using UnityEngine;

public class UpgradeRootShower : MonoBehaviour
{
	Transform tr;

	private void Start()
	{
		tr = transform;
		StartCoroutine(MyUpdate());
	}

	private IEnumerator MyUpdate()
	{
		while (true)
		{
			if (PlayerPrefs.GetInt("Weapon1") == 1 || PlayerPrefs.GetInt("CurrentWeapon") == 0)
				tr.localScale = Vector3.one;
			else
				tr.localScale = Vector3.zero;
			yield return new WaitForSeconds(0.1f);
		}
	}
}
