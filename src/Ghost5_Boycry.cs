/*
 * Each frame passes its target through V3Mult with noY and faces it, staying in place.
 */
using UnityEngine;

public class Ghost5_Boycry : Ghost {
	
	public Ghost5_Boycry(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_targetPos = V3Mult (_targetPos, noY);
		_tr.LookAt (_targetPos);
	}

}
