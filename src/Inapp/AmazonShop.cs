using UnityEngine;

namespace Inapp
{
	/// <summary>
	/// The Amazon store: each purchase goes to the store's billing service, and its answer is handed
	/// on to OnPurchase or OnFailed.
	/// </summary>
	public class AmazonShop : InappShopPattern
	{
		public override void InitShop()
		{
			Restore();
		}

		public override void BuyInapp(string purchaseSCU)
		{
			AppStoreBilling.Purchase(purchaseSCU, Answer);
		}

		public override void BuyInapp(int purchaseNum)
		{
			BuyInapp(PurchasesContainer.single.GetPurchase(purchaseNum).SKU);
		}

		public override void Restore()
		{
			AppStoreBilling.Restore(Answer);
		}

		void Answer(string sku, bool paid)
		{
			if (paid)
			{
				OnPurchase(sku);
			}
			else
			{
				OnFailed(sku);
			}
		}
	}
}
