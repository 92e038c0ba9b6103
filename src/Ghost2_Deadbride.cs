/*
 * Each frame faces the world origin while drifting toward its unchanged target at 0.5 units per
 * second.
 */
using UnityEngine;

public class Ghost2_Deadbride : Ghost {
	
	public Ghost2_Deadbride(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_tr.LookAt (Vector3.zero);
		_tr.position = Vector3.MoveTowards(_tr.position, _targetPos, 0.5f * Time.deltaTime);
	}

}
