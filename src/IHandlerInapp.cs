/*
 * Base purchase-result handler; the attribute makes Unity add InappPurchase alongside it.
 */
using UnityEngine;

[RequireComponent(typeof(Inapp.InappPurchase))]
public class IHandlerInapp : MonoBehaviour 
{
	public virtual void Handle(bool success) {
	}
}
