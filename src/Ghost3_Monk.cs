/*
 * Each frame faces its unchanged target and moves toward it at 0.5 units per second.
 */
using UnityEngine;

public class Ghost3_Monk : Ghost {
	
	public Ghost3_Monk(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_tr.LookAt (_targetPos);
		_tr.position = Vector3.MoveTowards(_tr.position, _targetPos, 0.5f * Time.deltaTime);
	}

}
