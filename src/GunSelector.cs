/*
 * Shows only the gun whose index equals the saved CurrentWeapon and deactivates the rest. This
 * runs at Start and again on each wpnSet event while enabled.
 */
using UnityEngine;

public class GunSelector : MonoBehaviour {
    public GameObject[] guns;
    
    // Use this for initialization
    void Start()
    {
        SetVisibility();
    }

    void OnEnable()
    {
        GlobalEventManager.wpnSet += SetVisibility;
    }

    void OnDisable()
    {
        GlobalEventManager.wpnSet -= SetVisibility;
    }

    void SetVisibility()
    {
        for (int i = 0; i < guns.Length; ++i)
        {
            // If the saved index is outside the array, every gun ends up hidden.
            if (i == PlayerPrefs.GetInt("CurrentWeapon"))
                guns[i].SetActive(true);
            else
                guns[i].SetActive(false);
        }
    }
}
