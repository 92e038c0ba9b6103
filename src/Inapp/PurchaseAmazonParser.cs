/*
 * Loads the amazon.sdktester text resource on construction and wraps each top-level JSON entry,
 * using its key as the SKU.
 */
using UnityEngine;

namespace Inapp
{
    //Парсер покупок с сонфигурационного файла
    public class PurchaseAmazonParser : IPurchaseParser
    {
        public PurchaseAmazonParser()
        {
            Construct();
        }

        protected override void Construct()
        {
            var text = Resources.Load("amazon.sdktester") as TextAsset;
            string str = text.ToString();

            JSONObject obj = new JSONObject(str);

            // Both arrays share the entry count, so index i names the same product in each.
            purchases = new PurchaseAmazonParse[obj.list.Count];
            purData = new PurchasePieceData[obj.list.Count];

            for (int i = 0; i < purchases.Length; i++)
            {
                purchases[i] = new PurchaseAmazonParse(obj.GetField(obj.keys[i]), obj.keys[i]);
                purData[i] = new PurchasePieceData(purchases[i]);
            }
        }
    }
}
