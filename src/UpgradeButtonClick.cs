/*
 * Calls GlobalEventManager.SendWpnUpg on each click of this object.
 */
using UnityEngine;

public class UpgradeButtonClick : MonoBehaviour
{
	private void Start(){}

	private void OnClick()
	{
		GlobalEventManager.SendWpnUpg();
	}
}
