/*
 * Toggles the DontShowGhostAlert preference on each click and shows the sprite whose spritenames
 * index equals the stored value.
 */
using UnityEngine;

public class DontShowGhostAlertClick : MonoBehaviour {

	UISprite spr;

	string[] spritenames = { "Bubble_can't_catch_don'tShow@3x", "Bubble_can't_catch_ok@3x" };

	void Start ()
	{
		spr = GetComponent < UISprite > ();

		SetSprite ();
	}

	void OnClick ()
	{
		DoClick ();
	}

	void DoClick ()
	{
		// Turns 0 into 1 and 1 into 0, and leaves any other stored value as it is.
		switch ( PlayerPrefs.GetInt ( "DontShowGhostAlert" ) )
		{
			case 0:

				PlayerPrefs.SetInt ( "DontShowGhostAlert", 1 );

				break;

			case 1:

				PlayerPrefs.SetInt ( "DontShowGhostAlert", 0 );

				break;
		}

		SetSprite ();
	}


	void SetSprite ()
	{
		spr.spriteName = spritenames[ PlayerPrefs.GetInt ( "DontShowGhostAlert", 0 ) ];
	}
}
