/*
 * Each frame sets this transform's z rotation to the negative of the player's y angle.
 */
using UnityEngine;

public class SectorRotation : MonoBehaviour
{
	public Transform player;

	private Transform _tr;

	private void Start()
	{
		_tr = transform;
	}

	private void Update()
	{
		_tr.localRotation = Quaternion.Euler(new Vector3(0f, 0f, -player.eulerAngles.y));
	}
}
