/*
 * Starts hidden at scale zero. A cantCatchAlert(true) event shows it only while DontShowGhostAlert
 * is 0, and false hides it.
 */
using UnityEngine;

public class ShowCantCatchAlert : MonoBehaviour
{
	private Transform _tr;

	private void Start()
	{
		_tr = transform;
		Show(false);
	}

	private void OnEnable()
	{
		GlobalEventManager.cantCatchAlert += Show;
	}

	private void OnDisable()
	{
		GlobalEventManager.cantCatchAlert -= Show;
	}

	private void Show(bool show)
	{
		if (show)
		{
			if (PlayerPrefs.GetInt("DontShowGhostAlert") == 0)
				_tr.localScale = Vector3.one;
		}
		else
		{
			_tr.localScale = Vector3.zero;
		}
	}
}
