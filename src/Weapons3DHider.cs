/*
 * Hides the 3D weapons object at Start. After that it follows UIManager.hideWpn3D while enabled:
 * true hides the object, false shows it.
 */
using UnityEngine;

public class Weapons3DHider : MonoBehaviour {

    public GameObject wpns3D;

	// Use this for initialization
	void Start () {
        wpns3D.SetActive(false);
    }

    void OnEnable()
    {
        UIManager.hideWpn3D += SetHide;
    }

    void OnDisable()
    {
        UIManager.hideWpn3D -= SetHide;
    }

    void SetHide(bool hide)
    {
        // Acts only when the object's state differs from the request. For example, hide=true while
        // active deactivates it, and hide=true while already inactive does nothing.
        if (hide == wpns3D.activeSelf)
        {
            if (hide)
                wpns3D.SetActive(false);
            else
                wpns3D.SetActive(true);
        }
    }
}
