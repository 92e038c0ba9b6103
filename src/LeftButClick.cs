/*
 * Click handler that raises the global left weapon-change event.
 */
using UnityEngine;

public class LeftButClick : MonoBehaviour {

    void OnClick()
    {
        GlobalEventManager.SendWpnChangeLeft();
    }
}
