using UnityEngine;

public class PartCol : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity calls this on particle collisions when collision messages are enabled.
	/// </summary>
	void OnParticleCollision(GameObject Coll)
	{
		Debug.Log("Particle Collision! " + Coll.name);
	}
}
