/*
 * Sets the sibling UILabel to Words.ghosts_caught once, at Start.
 */
using UnityEngine;

public class GhostCaughtText: MonoBehaviour
{
	void Start ()
	{
		GetComponent < UILabel > ().text = Words.ghosts_caught;
	}
}
