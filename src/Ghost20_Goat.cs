/*
 * Each frame passes its target through V3Mult with noY, faces it and moves toward it at 0.5 units
 * per second.
 */
using UnityEngine;

public class Ghost20_Goat : Ghost {
	
	public Ghost20_Goat(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_targetPos = V3Mult (_targetPos, noY);
		_tr.LookAt (_targetPos);
		_tr.position = Vector3.MoveTowards (_tr.position, _targetPos, 0.5f * Time.deltaTime);
	}

}
