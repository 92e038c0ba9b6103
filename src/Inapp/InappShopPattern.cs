using UnityEngine;
using System.Collections.Generic;

namespace Inapp
{
    /// <summary>
    /// Base class for a store. Its virtual methods do nothing by default, while OnPurchase and
    /// OnFailed relay results to events and registered objects.
    /// </summary>
    public abstract class InappShopPattern
    {
        /// <summary>
        /// Stays null until the first RegisterPurchase and is reset to null by ClearPurchases.
        /// </summary>
        protected List<IPurchasable> purchases;
        
        ///Делегат на void (int i)
        public delegate void VoidIntEvent(int arg);

        ///Делегат на void (string i)
        public delegate void VoidStringEvent(string arg);


        ///Данные события активируются при совершении покупки
        public static event VoidIntEvent onPurchasedInt = (int a) => { return; };

         ///Данные события активируюися при совершении покупки
        public static event VoidStringEvent onPurchasedString = (string a) => { return; };

        /// Данные события активируются всякий раз, когда покупка не была завершена
        /// в любом случае.
        public static event VoidIntEvent onFailedInt = (int a) => { return; };

        /// <summary>
        /// Данные события активируются всякий раз, когда покупка не была завершена
        /// в любом случае.
        /// </summary>
        public static event VoidStringEvent onFailedString = (string a) => { return; };

        /// <summary>
        /// Метод, вызывающий проверку покупок с Amazon. Его следует вызывать
        /// на загрузочном экране или на любом другом экран, предшествующий экрану 
        /// покупкии или засекочки.
        /// </summary>
        public virtual void InitShop()
        {  
        }

        ///<summary>
        ///Метод, ответсвенный за иницилизацию покупки.
        ///</summary>
        public virtual void BuyInapp(string purchaseSCU)
        {
        }

        ///<summary>Метод, ответсвенный за иницилизацию покупки. Принимает номер покупки, прописанной в файле.</summary>
        public virtual void BuyInapp(int purchaseNum)
        {
        }

        ///<summary>
        ///Метод, активирующийся при успешно завершенной покупки
        ///</summary>
        public virtual void OnPurchase(string purchaseSCU)
        {
            // The static events fire first, even when no objects are registered. The int variant
            // gets -1 for a SKU not in the catalogue.
            onPurchasedInt(PurchasesContainer.single.GetPurchaseNum(purchaseSCU));
            onPurchasedString(purchaseSCU);

            if (purchases == null)
            {
                return;
            }

            // Every registered object whose SKU matches is notified, once per registration.
            for (int i = 0; i < purchases.Count; i++)
            {
                if (purchaseSCU == purchases[i].CurrentSKU())
                {
                    purchases[i].Purchase(true);
                }
            }

        }

        ///<summary>Метод, активирующийся, когда покупка была не завершена в любом случае. </summary>
        public virtual void OnFailed(string purchaseName)
        {
            // Same order as OnPurchase: static events first, then matching objects with false.
            onFailedInt(PurchasesContainer.single.GetPurchaseNum(purchaseName));
            onFailedString(purchaseName);

            if (purchases == null)
            {
                return;
            }

            for (int i = 0; i < purchases.Count; i++)
            {
                if (purchaseName == purchases[i].CurrentSKU())
                {
                    purchases[i].Purchase(false);
                }
            }
        }


        ///<summary>
        ///Регистрирует объект, получающий результат покупки.
        ///</summary>
        public void RegisterPurchase(IPurchasable purchase)
        {
            // purchase must not be null, since its SKU is read for the log.
            Debug.Log("Registered " + purchase.CurrentSKU());
            if (purchases == null)
            {
                purchases = new List<IPurchasable>();

            }
            // There is no duplicate check; registering an object twice gets it notified twice.
            purchases.Add(purchase);
        }

        /// <summary>
        /// Drops all registrations but leaves the static events attached. The next RegisterPurchase
        /// starts a new list.
        /// </summary>
        public void ClearPurchases()
        {
            if (purchases == null)
            {
                return;
            }
            purchases = null;
            
        }

        ///<summary>Метод, отвечающий за востановление покупок прошлого акккаунта </summary>
        public virtual void Restore()
        {
            
        }
             
    }
}
