/*
 * Shows the Words.blasterNames entry picked by the saved CurrentWeapon preference, both at Start
 * and on each wpnDataUpdate event while enabled.
 */
using UnityEngine;

public class BlasterNameText : MonoBehaviour
{
	private UILabel label;

	void Start ()
	{
		label = GetComponent < UILabel >();
		SetName ();
	}


	void OnEnable ()
	{
		GlobalEventManager.wpnDataUpdate += SetName;
	}


	void OnDisable ()
	{
		GlobalEventManager.wpnDataUpdate -= SetName;
	}

	void SetName ()
	{
		label.text = Words.blasterNames[ PlayerPrefs.GetInt ( "CurrentWeapon" ) ] ;
	}
}
