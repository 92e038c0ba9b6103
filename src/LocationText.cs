/*
 * Sets the attached label's text to Words.location once at start.
 */
using UnityEngine;

public class LocationText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.location;
	}
}
