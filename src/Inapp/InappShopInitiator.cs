/*
 * Initializes the shared shop in Awake and keeps this object across scene loads.
 */
using UnityEngine;

namespace Inapp
{
    public class InappShopInitiator : MonoBehaviour
    {

        void Awake()
        {
            InappShopSingleton.Instance.shop.InitShop();
            DontDestroyOnLoad(this);

        }
    }
}
