/*
 * Each frame faces the world origin while moving toward its unchanged target at 0.4 units per
 * second.
 */
using UnityEngine;

public class Ghost9_Earl : Ghost {
	
	public Ghost9_Earl(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_tr.LookAt (Vector3.zero);
		_tr.position = Vector3.MoveTowards (_tr.position, _targetPos, 0.4f * Time.deltaTime);
	}

}
