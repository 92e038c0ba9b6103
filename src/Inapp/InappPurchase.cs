/*
 * Represents one in-app product as a component. Start copies mySKU into skuString and registers
 * with the shop singleton. Prices are stored in PlayerPrefs under "PriceOf" plus that SKU, falling
 * back to defaultPrice. Purchase passes the result to the sibling IHandlerInapp, and OnDestroy
 * clears every registered purchase in the shop.
 */
using System;
using UnityEngine;

namespace Inapp
{
[Serializable]
public class InappPurchase : MonoBehaviour, IPurchasable
{
	private string skuString      = string.Empty;
	private string priceString;
	public string mySKU = string.Empty;
	public bool isConsunable;
	
	public string defaultPrice;
	public string title;
	public string description;

	void IPurchasable.Purchase(bool correct)
	{		
		Purchase(correct);
	}

	string IPurchasable.CurrentSKU()
	{
		return skuString;
	}

	string IPurchasable.LoadPrice()
	{
		return PlayerPrefs.GetString("PriceOf"+skuString, defaultPrice);
	}

	string IPurchasable.GetPrice()
	{
		return priceString;
	}

	void IPurchasable.SetPrice(string s)
	{
		priceString = s;
		PlayerPrefs.SetString("PriceOf"+skuString, s);
	}

	bool IPurchasable.isConsunable() {
		return isConsunable;
	}

	public virtual void Purchase(bool correct) {
		GetComponent<IHandlerInapp>().Handle(correct);

	}

	public void Register()
	{
		// An empty SKU is only logged; registration still proceeds.
		if (skuString == string.Empty)
		{
			Debug.Log ("Can't registr");
		}

		try 
		{
			InappShopSingleton.Instance.shop.RegisterPurchase(this);
		}
		catch(NullReferenceException)
		{
		}
	}
	
	void Start()
	{
		skuString = mySKU;
		Register();
	}
	

	protected virtual void OnDestroy()
	{
		try 
		{
			InappShopSingleton.Instance.shop.ClearPurchases();
		}
		catch(NullReferenceException)
		{
		}
	}
}
}
