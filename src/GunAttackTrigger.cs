/*
 * When a collider tagged "ghost" enters the trigger, finds that ghost in GhostGenerator._ghosts by
 * its GameObject. If the ghost is catchable, it sends the catch, flash, id and class events and
 * adds the class to the saved PlasmaCount. Otherwise it raises the can't-catch alert.
 */
using UnityEngine;

public class GunAttackTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

	void OnTriggerEnter(Collider col) {
		if (col.tag == "ghost") {
			int id = GetId (col.gameObject);
			// Colliders whose object is not in the ghost list are ignored.
			if (id < 0) {
				return;
			}
			if (GhostGenerator._ghosts [id].isCatchable) {
				GlobalEventManager.SendCatched (id);
				GlobalEventManager.SendFlash (TruePos(GhostGenerator._ghosts [id].Tr), 0, true);
				Debug.Log ("catched!");
				GlobalEventManager.SendGhostId (GhostGenerator._ghosts [id].Id);
				// The ghost's class is the plasma reward, so a class 3 catch adds 3 to
				// PlasmaCount.
				PlayerPrefs.SetInt ("PlasmaCount", PlayerPrefs.GetInt ("PlasmaCount", 0) + GhostGenerator._ghosts [id].Clss);
				GlobalEventManager.SendGhostClass (GhostGenerator._ghosts [id].Clss);
			} else {
				GlobalEventManager.SendCantCatchAlert (true);
			}
		}
	}
	/// <summary>
	/// Returns the list index, which is what the indexing above needs, not the ghost's own Id. It
	/// gives -1 when there is no match.
	/// </summary>
	private int GetId(GameObject obj) {
		for (int i = 0; i < GhostGenerator._ghosts.Count; i++) {
			if (GhostGenerator._ghosts [i].Obj == obj) {
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Averages the world positions of the object and all its child transforms, giving a flash
	/// position near the middle of the model.
	/// </summary>
	private Vector3 TruePos(Transform obj) {
		Vector3 pos = Vector3.zero;
		int cnt = 0;
		foreach (Transform t in obj.GetComponentsInChildren<Transform>()) {
			cnt++;
			pos += t.position;
		}
		return pos / cnt;
	}
}
