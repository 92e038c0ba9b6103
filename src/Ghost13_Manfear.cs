/*
 * Each frame only passes its target through V3Mult with noY; no turning or movement.
 */
using UnityEngine;

public class Ghost13_Manfear : Ghost {
	
	public Ghost13_Manfear(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_targetPos = V3Mult (this._targetPos, noY);
	}

}
