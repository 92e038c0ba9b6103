/*
 * Sets the attached label's text to Words.upgrade once at start.
 */
using UnityEngine;

public class UpgradeText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.upgrade;
	}
}
