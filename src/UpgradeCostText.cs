/*
 * Sets the attached label's text to Words.upgrade_cost once at start.
 */
using UnityEngine;

public class UpgradeCostText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.upgrade_cost;
	}
}
