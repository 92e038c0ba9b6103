/*
 * Sets the sibling UILabel to Words.unknown once, at Start.
 */
using UnityEngine;

public class CityText : MonoBehaviour
{

	void Start ()
	{
		GetComponent < UILabel > ().text = Words.unknown;
	}
}
