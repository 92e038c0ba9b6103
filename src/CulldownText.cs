/*
 * Sets the sibling UILabel to Words.culldown once, at Start.
 */
using UnityEngine;

public class CulldownText : MonoBehaviour
{

	void Start ()
	{
		GetComponent < UILabel > ().text = Words.culldown;
	}
}
