/*
 * Steps the saved CurrentWeapon index left or right when the global wpnLeft and wpnRight events
 * fire. The index is clamped to the weapons array. It then activates only that weapon, raises
 * wpnSet and raises a data update. GunSelector listens to wpnSet to show the matching gun. At
 * Start it shows the saved weapon without changing the index.
 */
using UnityEngine;

public class Weapons3DShifter : MonoBehaviour {

    public GameObject [] weapons;
    
    // Use this for initialization
	void Start () {
        SetWeapon(GetPrefs());
    }

    void OnEnable()
    {
        GlobalEventManager.wpnLeft += GetLeft;
        GlobalEventManager.wpnRight += GetRight;
    }

    void OnDisable()
    {
        GlobalEventManager.wpnLeft -= GetLeft;
        GlobalEventManager.wpnRight -= GetRight;
    }

	void GetLeft()
    {
        // Clamps at 0. Pressing left on index 0 keeps 0 but still re-applies the weapon and sends
        // the update.
        if (GetPrefs() >= 1)
            SetPrefs(GetPrefs() - 1);

        SetWeapon(GetPrefs());
        GlobalEventManager.SendDataUpdate();
    }

    void GetRight()
    {
        // Clamps at the last index. With 3 weapons, the index only rises from 0 or 1, so it tops
        // out at 2.
        if (GetPrefs() <= weapons.Length - 2)
            SetPrefs(GetPrefs() + 1);

        SetWeapon(GetPrefs());
        GlobalEventManager.SendDataUpdate();
    }

    void SetWeapon(int id)
    {
        for (int i = 0; i < weapons.Length; ++i)
        {
            if (id == i)
                weapons[i].SetActive(true);
            else
                weapons[i].SetActive(false);
        }

        // Raised on every call, including the one from Start, so listeners resync even when the
        // index did not move.
        GlobalEventManager.SendWpnSet();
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
