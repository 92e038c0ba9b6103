/*
 * Moves this object to the position of every flash event while enabled, ignoring the weapon id and
 * activate flag.
 */
using UnityEngine;

public class DposGetter : MonoBehaviour
{
	Transform _tr;

	void Start()
	{
		_tr = transform;
	}

	void OnEnable()
	{
		GlobalEventManager.flash += SetPos;
	}
	void OnDisable()
	{
		GlobalEventManager.flash -= SetPos;
	}

	void SetPos(Vector3 pos, int weaponId, bool activate)
	{
		_tr.position = pos;
	}
}
