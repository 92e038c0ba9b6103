/*
 * Each frame passes its target through V3Mult with noY, faces it and creeps toward it at 0.1 units
 * per second.
 */
using UnityEngine;

public class Ghost21_Cat : Ghost {
	
	public Ghost21_Cat(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {

	}

	public override void Update () {
		_targetPos = V3Mult (_targetPos, noY);
		_tr.LookAt (_targetPos);
		_tr.position = Vector3.MoveTowards (_tr.position, _targetPos, 0.1f * Time.deltaTime);
	}

}
