/*
 * Sets the sibling UILabel to Words.do_you_want_upgrade once, at Start.
 */
using UnityEngine;

public class DoYuoWantUpgradeText : MonoBehaviour {
	
	void Start ()
	{
		GetComponent < UILabel > ().text = Words.do_you_want_upgrade;
	}
}
