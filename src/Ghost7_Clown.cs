/*
 * Each frame only turns to face the world origin; it never moves.
 */
using UnityEngine;

public class Ghost7_Clown : Ghost {
	
	public Ghost7_Clown(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_tr.LookAt (Vector3.zero);
	}

}
