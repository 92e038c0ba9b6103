/*
 * Each frame passes its target through V3Mult with noY, faces it and moves at 0.1 units per
 * second, so a 5-unit trip takes 50 seconds.
 */
using UnityEngine;

public class Ghost4_Prisoner : Ghost {
	
	public Ghost4_Prisoner(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_targetPos = V3Mult (this._targetPos, noY);
		_tr.LookAt (_targetPos);
		_tr.position = Vector3.MoveTowards (_tr.position, _targetPos, 0.1f * Time.deltaTime);
	}

}
