using UnityEngine;

namespace Inapp
{
    public class InappShopSingleton
    {
        ///Singleton
        private static InappShopSingleton _Instance;

        public static InappShopSingleton Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new InappShopSingleton();
                }
                
                return _Instance;
            }
            // Assigned values are ignored, so the instance cannot be replaced.
            set
            {

            }
        }


        protected InappShopPattern _shop;
        /// <summary>
        /// Callers read shop, not _shop. The constructor assigns it, so InappBuyButton and
        /// InappShopInitiator find it set.
        /// </summary>
        public InappShopPattern shop;


		bool isAmazon = true;

        private InappShopSingleton()
        {
            shop = new AmazonShop();
        }       

    }
}
