/*
 * Sets the attached label's text to Words.remove_ads once at start.
 */
using UnityEngine;

public class NoAdsText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.remove_ads;
	}
}
