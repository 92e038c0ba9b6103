/*
 * Keeps a saved GhostsCount preference. It adds one for each ghostId event while enabled and shows
 * the total in the sibling UILabel.
 */
using UnityEngine;

public class GhostCountScript : MonoBehaviour
{
	UILabel label;

	void Start ()
	{
		label = GetComponent < UILabel > ();
		GetCount ();
	}


	void OnEnable ()
	{
		GlobalEventManager.ghostId += SetCount;
	}


	void OnDisable ()
	{
		GlobalEventManager.ghostId -= SetCount;
	}


	/// <summary>
	/// The event's int argument is ignored.
	/// </summary>
	void SetCount ( int x )
	{
		PlayerPrefs.SetInt ( "GhostsCount", PlayerPrefs.GetInt ( "GhostsCount" ) + 1 );

		GetCount ();
	}

	void GetCount ()
	{
		label.text = PlayerPrefs.GetInt ( "GhostsCount" ).ToString ();
	}
}
