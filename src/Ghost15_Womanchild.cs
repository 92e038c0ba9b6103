/*
 * Each frame passes its target through V3Mult with noY but faces the world origin, never moving.
 */
using UnityEngine;

public class Ghost15_Womanchild : Ghost {
	
	public Ghost15_Womanchild(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id,  clss, obj) {

	}

	public override void Update () {
		_targetPos = V3Mult (this._targetPos, noY);
		_tr.LookAt (Vector3.zero);
	}

}
