/*
 * On click, tries to buy the next upgrade level of the currently selected weapon with gold. Both
 * the selected weapon and its level are read from PlayerPrefs. On success it stores the level plus
 * one, announces a data update and subtracts the price through the gold event. Otherwise it raises
 * the not-enough event.
 */
using UnityEngine;

public class BuyForGoldClick : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
    }
	
	void OnClick () {
        CheckAndBuy();	
	}

    void CheckAndBuy()
    {
        int curWpn = PlayerPrefs.GetInt("CurrentWeapon", 0);
        int lvl = PlayerPrefs.GetInt("Weapon" + curWpn + "UpgradeLevel", 0);
        // The price depends on the weapon and its current level. For example, weapon 0 at level 2
        // costs costGoldLevels[0, 2]. A missing GoldCount key reads as 0.
        if (PlayerPrefs.GetInt("GoldCount") >= WeaponsDataSetted.costGoldLevels[curWpn, lvl])
        {
            PlayerPrefs.SetInt("Weapon" + curWpn + "UpgradeLevel", PlayerPrefs.GetInt("Weapon" + curWpn + "UpgradeLevel", 0) + 1);
            GlobalEventManager.SendDataUpdate();
            // The key is read again for the increment, but the charge uses lvl from before it. So
            // the amount charged is the same cost that was checked. It is passed as a negative
            // delta.
            GlobalEventManager.SendUpdateGold(-WeaponsDataSetted.costGoldLevels[curWpn, lvl]);

            Click.SendClick(310);
        }
        else
            GlobalEventManager.SendNotEnough();
    }
}
