/*
 * A button that buys weapon 1 for a fixed 45 gold. A coroutine polls PlayerPrefs every 0.1
 * seconds. The button shows only while weapon 1 is selected and its "Weapon1" key is still 0,
 * meaning not yet owned. In every other case it shrinks the button to zero scale.
 */
using UnityEngine;
using System.Collections;

public class BuyWeaponClick : MonoBehaviour {

    private Transform tr;

	// Use this for initialization
	void Start () {
        tr = transform;
        // The coroutine loops forever at 0.1 s intervals. It therefore catches weapon switches and
        // purchases without subscribing to any event.
        StartCoroutine(MyUpdate());
	}

    IEnumerator MyUpdate()
    {
        while(true)
        {
            if (PlayerPrefs.GetInt("CurrentWeapon") == 1)
            {
                if (PlayerPrefs.GetInt("Weapon1") == 0)
                {
                    tr.localScale = Vector3.one;
                }
                else
                {
                    // Hiding uses zero scale instead of SetActive(false). Deactivating the object
                    // would stop its coroutine, so the button could never reappear.
                    tr.localScale = Vector3.zero;
                }
            }
            else
                tr.localScale = Vector3.zero;

            yield return new WaitForSeconds(0.1f);
        }
    }

    void OnClick () {
        if (PlayerPrefs.GetInt("GoldCount") >= 45)
        {
            // Gold is charged before the ownership flag is written. The data update fires after
            // both are done.
            GlobalEventManager.SendUpdateGold(-45);
            PlayerPrefs.SetInt("Weapon1", 1);
            GlobalEventManager.SendDataUpdate();

            Click.SendClick(310);
        }
        else
            GlobalEventManager.SendNotEnough();
	}
}
