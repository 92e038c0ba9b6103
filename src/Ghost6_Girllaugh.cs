/*
 * Each frame only turns to face the world origin; the ghost never moves on its own.
 */
using UnityEngine;

public class Ghost6_Girllaugh : Ghost {
	
	public Ghost6_Girllaugh(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_tr.LookAt (Vector3.zero);
	}

}
