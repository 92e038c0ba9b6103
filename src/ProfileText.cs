/*
 * Sets the attached label's text to Words.profile once at start.
 */
using UnityEngine;

public class ProfileText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.profile;
	}
}
