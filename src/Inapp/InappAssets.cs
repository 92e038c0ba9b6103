/*
 * Holds one product's SKU, title, description, price and consumable flag, filled empty, from
 * arguments, or copied from an IParseble.
 */
using UnityEngine;

namespace Inapp
{
	public class PurchasePieceData
	{
		public string SKU;
		public string title;
		public string description;
		public string price;
		public bool isConsumable;
		
		public PurchasePieceData() {}
		
		public PurchasePieceData(string _sku, string _title, string _description, string _price, bool _isConsunable) 
		{
			SKU = _sku;
			title = _title;
			description = _description;
			price = _price;
			isConsumable = _isConsunable;
		}
		
		/// <summary>
		/// Parsed() is called once per field, so the five values come from five separate calls.
		/// </summary>
		public PurchasePieceData(IParseble parsed) 
		{
			SKU = parsed.Parsed().SKU;
			title = parsed.Parsed().title;
			description = parsed.Parsed().description;
			price = parsed.Parsed().price;
			isConsumable = parsed.Parsed().isConsumable;
		}
	} 
}
