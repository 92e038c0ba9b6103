/*
 * Sets the attached label's text to Words.max_charges once at start.
 */
using UnityEngine;

public class MaximumChargesText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.max_charges;
	}
}
