/*
 * Each frame faces its unchanged target and moves toward it at 0.6 units per second.
 */
using UnityEngine;

public class Ghost14_Crazyman : Ghost {
	
	public Ghost14_Crazyman(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_tr.LookAt (_targetPos);
		_tr.position = Vector3.MoveTowards (_tr.position, _targetPos, 0.6f * Time.deltaTime);
	}

}
