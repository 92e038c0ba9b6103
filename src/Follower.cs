using UnityEngine;

public class Follower : MonoBehaviour {
	public Transform target;
	private Transform _tr;
	public float speed = 1.0f;

	// Use this for initialization
	void Start () {
		_tr = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame closes speed * deltaTime of the remaining gap. At speed 1 and 60 fps that is
		// about 1.6%, so the object eases in and never snaps.
		_tr.position = Vector3.Lerp (_tr.position, target.position, speed * Time.deltaTime);
	}
}
