/*
 * Wraps one product entry of the parsed JSON config, keyed by its SKU, and builds
 * PurchasePieceData from it on request.
 */
using UnityEngine;

namespace Inapp
{
    //Класс для работы с покупками на FireOS
    public class PurchaseAmazonParse : IParseble
    {
        private JSONObject obj;
        private string myName;

        public PurchaseAmazonParse(JSONObject json, string name)
        {
            obj = json;
            myName = name;
        }

        PurchasePieceData IParseble.Parsed()
        {
            // Every itemType other than ENTITLED counts as consumable.
            return new PurchasePieceData(myName, //SKU
                obj.GetField("title").str,            //Title
                obj.GetField("description").str,      //Description
                obj.GetField("price").str,            //Price
                (obj.GetField("itemType").str != "ENTITLED")    //Is Consumable
                );
        }

        void IParseble.SetPrice(string price)
        {
            // Writes into the held JSON node, so later Parsed calls return the new price.
            obj.GetField("price").str = price;
        }
    }
}
