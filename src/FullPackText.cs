/*
 * Sets the sibling UILabel to Words.full_pack once, at Start.
 */
using UnityEngine;

public class FullPackText : MonoBehaviour
{
	void Start ()
	{
		GetComponent<UILabel>().text = Words.full_pack;
	}
}
