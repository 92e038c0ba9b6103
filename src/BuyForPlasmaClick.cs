/*
 * Plasma twin of the gold upgrade. On click, if PlasmaCount covers costPlasmaLevels for the
 * current weapon and its level, it adds one to that weapon's stored upgrade level. It then
 * announces the change and reports the spent plasma. Otherwise it raises the not-enough event.
 */
using UnityEngine;

public class BuyForPlasmaClick : MonoBehaviour {

	// Use this for initialization
	void Start () {
    }

    void OnClick()
    {
        CheckAndBuy();
    }

    void CheckAndBuy()
    {
        int curWpn = PlayerPrefs.GetInt("CurrentWeapon", 0);
        int lvl = PlayerPrefs.GetInt("Weapon" + curWpn + "UpgradeLevel", 0);
        // The cost is indexed by weapon and the level before the upgrade. Level 0 of weapon 1
        // compares against costPlasmaLevels[1, 0].
        if (PlayerPrefs.GetInt("PlasmaCount") >= WeaponsDataSetted.costPlasmaLevels[curWpn, lvl])
        {
            PlayerPrefs.SetInt("Weapon" + curWpn + "UpgradeLevel", PlayerPrefs.GetInt("Weapon" + curWpn + "UpgradeLevel", 0) + 1);
            GlobalEventManager.SendDataUpdate();
            // lvl still holds the old level, so the deducted amount matches the cost compared
            // above.
            GlobalEventManager.SendUpdatePlasma(-WeaponsDataSetted.costPlasmaLevels[curWpn, lvl]);

            Click.SendClick(310);
        }
        else
            GlobalEventManager.SendNotEnough();
    }
}
