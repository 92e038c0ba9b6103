/*
 * Sets the attached label's text to Words.gold_shop once at start.
 */
using UnityEngine;

public class GoldShopText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.gold_shop;
	}
}
