using UnityEngine;

/// <summary>
/// Shows the plasma count, and a floating "+N" label that flies from the last flash position back to
/// this counter when a ghost class event arrives.
/// </summary>
public class GhostCountSetter : MonoBehaviour
{
	private UILabel label;
	private UILabel label2;

	private Camera cam;
	private Vector3 posi;
	private Coroutine labelCor;

	private void Start()
	{
		cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		
		label = GetComponent<UILabel>();
		// Writes back the stored plasma count so the key exists, seeding 50 on first run.
		PlayerPrefs.SetInt("PlasmaCount", PlayerPrefs.GetInt("PlasmaCount", 50));
		ShowCount();

		label2 = transform.GetChild(0).GetComponent<UILabel>();
		label2.text = string.Empty;
	}

	private void OnEnable()
	{
		GlobalEventManager.flash += SetCount;
		GlobalEventManager.ghostClass += SetLabel;
		GlobalEventManager.updatePlasma += AddPlasma;
	}

	private void OnDisable()
	{
		GlobalEventManager.flash -= SetCount;
		GlobalEventManager.ghostClass -= SetLabel;
		GlobalEventManager.updatePlasma -= AddPlasma;
	}

	private void AddPlasma(int count)
	{
		PlayerPrefs.SetInt("PlasmaCount", PlayerPrefs.GetInt("PlasmaCount") + count);
		ShowCount();
	}

	private void ShowCount()
	{
		label.text = PlayerPrefs.GetInt("PlasmaCount").ToString();
	}

	private void SetLabel(int clss)
	{
		// Uses posi from the most recent flash event, so a flash must arrive before the ghost
		// class event for the label to start at the right place.
		// A new "+N" takes over the label, so the earlier one's wait must not clear it.
		if (labelCor != null)
		{
			StopCoroutine(labelCor);
		}
		labelCor = StartCoroutine(LabelAnimator(label,label2,clss,posi));
		ShowCount();
		Debug.Log("ghost count");
	}

	private void SetCount(Vector3 pos,int weaponId,bool activate)
	{
		Vector3 point = cam.WorldToViewportPoint(pos);
		// Maps viewport 0..1 to a 1080x1920 layout centred on zero, e.g. viewport (0.75, 0.25)
		// becomes (270, -480).
		Vector3 newPoint = new Vector3((point.x-0.5f)*1080,(point.y-0.5f)*1920,0);
		posi = newPoint;
	}

	private System.Collections.IEnumerator LabelAnimator(UILabel l1, UILabel l2, int cnt, Vector3 pos)
	{
		float time = 2f;

		// Subtracts this label's and its parent's local offsets so the child label starts at the
		// screen position and then tweens to zero, the counter itself.
		label2.transform.localPosition = pos - l1.transform.localPosition - l1.transform.parent.localPosition;
		label2.text = "+" + cnt.ToString();
		label2.color = Color.yellow;

		// Cancelling first keeps a new "+N" from fighting tweens left over from an earlier one.
		LeanTween.cancel(l2.gameObject);
		LeanTween.moveLocal(l2.gameObject,Vector3.zero,time).setEase(LeanTweenType.easeInOutSine);
      	// The label grows to triple size over the first half of the flight and shrinks back over
      	// the second half.
      	LeanTween.scale(l2.gameObject,3*Vector3.one,time/2).setEase(LeanTweenType.easeInOutSine);
		LeanTween.scale(l2.gameObject,Vector3.one,time/2).setEase(LeanTweenType.easeInOutSine).setDelay(time/2);

	    yield return new WaitForSeconds(time);
		label2.text = string.Empty;
		yield return null;
	}
}
