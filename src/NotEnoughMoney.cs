/*
 * Starts the not-enough-money label as transparent red; each notEnough event shows it fully for
 * half a second, then fades it out.
 */
using System.Collections;
using UnityEngine;

public class NotEnoughMoney : MonoBehaviour
{
	private UILabel label;

	private void Start()
	{
		GetComponent<UILabel>().text = Words.not_enough_money;
		label = GetComponent<UILabel>();
		label.color = new Color(1f,0f,0f,0f);
	}

	private void OnEnable()
	{
		GlobalEventManager.notEnough += Show;
	}

	private void OnDisable()
	{
		GlobalEventManager.notEnough -= Show;
	}

	private void Show()
	{
		StartCoroutine(Fade());
	}

	private IEnumerator Fade()
	{
		label.color = new Color(1f, 0f, 0f, 1f);
		yield return new WaitForSeconds(0.5f);
		// Alpha drops 0.05 every 0.02 s; the -0.05 bound lets the last step land near zero despite
		// float drift.
		for (float i = 1f; i > -0.05f; i -= 0.05f)
		{
			label.color = new Color(1f, 0f, 0f, i);
			yield return new WaitForSeconds(0.02f);
		}
	}
}
