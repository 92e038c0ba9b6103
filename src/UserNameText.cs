/*
 * Sets the attached label's text to Words.hunter once at start.
 */
using UnityEngine;

public class UserNameText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.hunter;
	}
}
