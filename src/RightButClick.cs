/*
 * Click handler that raises the global right weapon-change event.
 */
using UnityEngine;

public class RightButClick : MonoBehaviour{

    void OnClick()
    {
        GlobalEventManager.SendWpnChangeRight();
    }
}
