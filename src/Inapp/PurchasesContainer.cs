/*
 * Lazily created single holder of the product catalog: the first read of single builds a
 * PurchaseAmazonParser, and the lookups search its purData array by index or SKU. Renew swaps in a
 * fresh parser, rereading the config resource.
 */
using UnityEngine;

namespace Inapp
{
    //Синглтон хранитель всех покупок
    public class PurchasesContainer
    {
        private static PurchasesContainer _pur;

        /// Singleton method
        public static PurchasesContainer single
        {
            get
            {
                if (_pur == null)
                {
                    _pur = new PurchasesContainer();
                }
                return _pur;
            }
            set
            {
                    
            }

        }
    		
    		
        IPurchaseParser parser;

        private PurchasesContainer()
        {
            Renew();
        }

        ///Возвращает покупку по ее номеру
        public PurchasePieceData GetPurchase(int num)
        {
            // num must lie from 0 to GetPurchasesCount() - 1.
            return parser.purData[num];
        }

        ///Возвращает полное число покупок
        public int GetPurchasesCount()
        {
            return parser.purData.Length;
        }

        ///Возвращает номер покупки с таким артикулом
        public int GetPurchaseNum(string sku)
        {
            // Linear scan; duplicate SKUs resolve to the lower index, and an unknown SKU gives -1,
            // which the shop's purchase and failure events pass on.
            for (int i = 0; i < parser.purData.Length; i++)
            {
                if (parser.purData[i].SKU == sku)
                    return i;
            }
            return -1;
        }

        ///Возвращает покупку с таким артикулом
        public PurchasePieceData GetPurchase(string sku)
        {
            for (int i = 0; i < parser.purData.Length; i++)
            {
                if (parser.purData[i].SKU == sku)
                    return parser.purData[i];
            }
            // An unknown SKU yields a new default PurchasePieceData, not null.
            return new PurchasePieceData();
        }

        ///Перезагружает конфгурационный файл 
        public void Renew()
        {
            // Replaces the parser, so every later lookup reads the freshly parsed resource.
            parser = new PurchaseAmazonParser();
        }


    }
}
