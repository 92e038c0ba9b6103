using UnityEngine;
using UnityEngine.UI;

namespace Inapp
{
    ///Компонент, осуществляющий покупку
    [System.Serializable]
    public class InappBuyButton : MonoBehaviour
    {


        public bool isConsunable; //Покупка разовая?
        public string mySKU;          //Артикул
        public string defaultPrice;   //Стандартная цена
        public string title;          //Заглавие
        public string description;    //Описание


        ///Запросить покупку
        public void InitPurchase()
        {
            // Sends this SKU to the shop the singleton holds. Its shop field must be assigned
            // before this call.
            InappShopSingleton.Instance.shop.BuyInapp(mySKU);
        }

        private void Start()
        {
          
        }
    }
}
