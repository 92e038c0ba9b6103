using UnityEngine;

//Обработчик для отключения интерстишки и баннера в случае баннерной покупки
public class Inapp1Handler : IHandlerInapp
{
    /// <summary>
    /// A failed banner purchase turns cross-promotion off and forces an interstitial. A successful
    /// one records the purchase in PlayerPrefs and hides the banner.
    /// </summary>
    public override void Handle(bool success)
    {
        if (!success)
        {
            AMEvents.Ad.EnableCross(false);
            AMEvents.Ad.Interstitial.ShowMandatoryInterstitial();
           
            return;
        }
        else
        {
            PlayerPrefs.SetInt("shallShowBanner", 1);
            AMEvents.Ad.Banner.DisableAd();
        }

    }
}
