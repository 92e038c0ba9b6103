/*
 * On click, passes 320 to Click.SendClick. The two helpers read and write the saved CurrentWeapon
 * index.
 */
using UnityEngine;

public class UpgradeWeaponClick : MonoBehaviour {

    void OnClick()
    {
        Click.SendClick(320);
    }

    int GetPrefs()
    {
        return PlayerPrefs.GetInt("CurrentWeapon", 0);
    }

    void SetPrefs(int n)
    {
        PlayerPrefs.SetInt("CurrentWeapon", n);
    }
}
