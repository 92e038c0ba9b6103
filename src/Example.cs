/*
 * Starts a purchase through the attached InappBuyButton when Return is pressed.
 */
using UnityEngine;
using Inapp;

public class Example : IHandlerInapp
{
	void Update()
	{
		if( Input.GetKeyDown( KeyCode.Return ) ) {
			GetComponent<InappBuyButton>().InitPurchase(); 
		}
	}
}
