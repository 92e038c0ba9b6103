/*
 * Sets the attached label's text to Words.ok once at start.
 */
using UnityEngine;

public class OkText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.ok;
	}
}
