namespace Inapp
{
	/// <summary>
	/// An object that receives the result of a purchase of its SKU, registered with the shop.
	/// </summary>
	public interface IPurchasable
	{
		void Purchase(bool correct);

		string CurrentSKU();

		string LoadPrice();

		string GetPrice();

		void SetPrice(string s);

		bool isConsunable();
	}
}
