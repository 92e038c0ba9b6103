/*
 * Each frame, passes its target through V3Mult with noY and turns to face it, without moving.
 */
using UnityEngine;

public class Ghost11_Beauty : Ghost {
	
	public Ghost11_Beauty(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_targetPos = V3Mult (this._targetPos, noY);
		_tr.LookAt (_targetPos);
	}

}
