using UnityEngine;

public class ShopText : MonoBehaviour
{
	private void Start()
	{
		// Sets the localized label once at start.
		GetComponent<UILabel>().text = Words.shop;
	}
}
