/*
 * Sets the sibling UILabel to Words.dont_show_again once, at Start.
 */
using UnityEngine;

public class DontShowAgainText : MonoBehaviour
{
	void Start ()
	{
		GetComponent < UILabel > ().text = Words.dont_show_again;
	}
}
