/*
 * Ghost variant with an empty per-frame update, so it neither turns nor moves.
 */
using UnityEngine;

public class Ghost17_Oldman : Ghost {
	
	public Ghost17_Oldman(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
	}

}
