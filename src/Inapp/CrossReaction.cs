/*
 * Turns a cross-promotion click into an in-app purchase: Start caches the sibling InappBuyButton
 * and may subscribe CrossPurchase to AMEvents.Ad.CrossClicked, which then starts that button's
 * purchase. While either the FullPack or NoAds preference is 0, a coroutine also calls
 * EnableCross(false) once a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Inapp
{
    ///Обработчик всех межреламных перекрестов
    [RequireComponent(typeof(InappBuyButton))]
    public class CrossReaction : MonoBehaviour {

        private InappBuyButton pur;
        private bool isInited;

        void Start()
        {
            
            pur = GetComponent<InappBuyButton>();

            
            // Subscribes when shallShowBanner is 0 or missing, or whenever the device reports any
            // network reachability.
            if (PlayerPrefs.GetInt("shallShowBanner", 0) == 0 || Application.internetReachability != NetworkReachability.NotReachable)
            {
                AMEvents.Ad.EnableCross(false);

                AMEvents.Ad.CrossClicked += CrossPurchase;

            }
            // PlayerPrefs.GetInt gives 0 for a missing key, so a fresh install starts the loop.
            if (PlayerPrefs.GetInt("FullPack") == 0 || PlayerPrefs.GetInt("NoAds") == 0)
            {
                StartCoroutine(MyUpdate());
            }
        }

        IEnumerator MyUpdate()
        {
            // Nothing ends this loop; it stops only when the object is destroyed or deactivated.
            while (true)
            {
                AMEvents.Ad.EnableCross(false);
                yield return new WaitForSeconds(1f);
            }
        }

        void OnLevelWasLoaded(int num)
        {
            
        }

        void CrossPurchase()
        {
            Debug.Log("Cross click");
            if (pur == null) { pur = GetComponent<InappBuyButton>();  }
            pur.InitPurchase();

            
        }

        private void OnDestroy()
        {
            if (PlayerPrefs.GetInt("shallShowBanner", 0) == 0 && isInited)
            {


            }
        }

        IEnumerator WaitForBanner()
        {
            yield return 0;
        }
    }
}
