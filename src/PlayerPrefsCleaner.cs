/*
 * Erases every stored PlayerPrefs key, including cached prices, on Awake.
 */
using UnityEngine;

public class PlayerPrefsCleaner : MonoBehaviour 
{
	void Awake()
	{
		PlayerPrefs.DeleteAll ();
	}
}
