/*
 * Shows the saved gold with a rolling count. Gold events add to the stored "GoldCount" and set
 * newValue as the target. A coroutine started in Start eases the shown number toward it every 0.1
 * s.
 */
using System.Collections;
using UnityEngine;

public class GoldCountSetter : MonoBehaviour
{
	private static UILabel label;
	private float currentValue;
	private int newValue;
	private int prev;
	private void Start()
	{
		currentValue = PlayerPrefs.GetInt("GoldCount");
		newValue = (int)currentValue;
		prev = newValue;

		label = GetComponent<UILabel>();

		StartCoroutine(MyUpdate());
	}

	private IEnumerator MyUpdate()
    {
        float delay = 0.1f;
		while (true)
		{
			// Lerp by 0.1 closes a tenth of the gap each tick, e.g. from 0 toward 100 it shows 10,
			// 19, 27.
			currentValue = Mathf.Lerp(currentValue, newValue, delay);
			int next = Mathf.RoundToInt(currentValue);
			label.text = next.ToString();

			// A drop in the shown number means gold was spent, so the eased value snaps to the
			// target and the next tick shows it exactly.
			if(next<prev)
			{
				currentValue = newValue;
			}
			
			prev = next;
			yield return new WaitForSeconds(delay);
		}
    }

	private void OnEnable()
	{
		GlobalEventManager.updateGold += AddGold;
	}

	private void OnDisable()
	{
		GlobalEventManager.updateGold -= AddGold;
	}

	private void AddGold(int count = 0)
	{
		// A missing key counts as 5 here; the coroutine picks up the new total through ShowCount.
		PlayerPrefs.SetInt("GoldCount", PlayerPrefs.GetInt("GoldCount", 5) + count);
		ShowCount();
	}

	/// <summary>
	/// A purchase makes the label green with a scale pulse, a refusal makes it red; neither
	/// coroutine resets the colour.
	/// </summary>
	private void Reaction(bool positive)
    {
        if (positive)
			StartCoroutine(BuyEffect(label));
        else
			StartCoroutine(CanNotBuyEffect(label));
    }

	private void ShowCount()
	{
		newValue = PlayerPrefs.GetInt("GoldCount");
	}

	private IEnumerator BuyEffect(UILabel label)
    {
		label.color = Color.green;
		AnimateScale(label.gameObject);
        yield return new WaitForSeconds(0.1f);
    }

	private void AnimateScale(GameObject obj)
	{
		float time = 0.4f;
		// Cancelling first keeps pulses from stacking: grow to 1.5 over 0.4 s, then shrink back
		// after a 0.4 s delay.
		LeanTween.cancel(obj);
		LeanTween.scale(obj,1.5f*Vector3.one,time).setEase(LeanTweenType.easeInOutSine);
		LeanTween.scale(obj,Vector3.one,time).setEase(LeanTweenType.easeInOutSine).setDelay(time);
	}

	private IEnumerator CanNotBuyEffect(UILabel label)
    {
		label.color = Color.red;
        yield return new WaitForSeconds(0.1f);
    }
}
