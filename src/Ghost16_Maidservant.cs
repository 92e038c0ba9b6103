/*
 * Each frame only passes its target through V3Mult with noY; it neither turns nor moves.
 */
using UnityEngine;

public class Ghost16_Maidservant : Ghost {
	
	public Ghost16_Maidservant(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_targetPos = V3Mult (this._targetPos, noY);
	}

}
