/*
 * Sets the attached label's text to Words.weapons once at start.
 */
using UnityEngine;

public class WeaponsText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.weapons;
	}
}
