/*
 * Ghost variant with an empty per-frame update, so it neither turns nor moves.
 */
using UnityEngine;

public class Ghost18_Pregnant : Ghost {
	
	public Ghost18_Pregnant(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
	}

}
