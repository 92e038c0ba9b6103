/*
 * Draws one radar dot per ghost. Start clones the donor dot to match the ghost count at that
 * moment. Every 0.5 s a coroutine copies each ghost's colour and position onto its dot and hides
 * inactive ghosts by scaling them to zero.
 */
using System.Collections;
using UnityEngine;

public class RadarBig : MonoBehaviour
{
	public GameObject donorDot;

	private Transform[] dot;
	private int count;
	private UISprite[] dotSprite;

	private void Start()
	{
		count = GhostGenerator._ghosts.Count;
		dot = new Transform[count];
		dot[0] = donorDot.transform;
		dotSprite = new UISprite[count];
		dotSprite[0] = dot[0].GetComponent<UISprite>();

		for (int i = 1; i < count; i++)
		{
			// Clones keep the donor's parent and get unit scale, so every dot lives in the same
			// radar space.
			dot[i] = Instantiate(donorDot, donorDot.transform.position, Quaternion.identity).transform;
			dot[i].parent = donorDot.transform.parent;
			dot[i].localScale = Vector3.one;
			dotSprite[i] = dot[i].GetComponent<UISprite>();
		}

		StartCoroutine(MyUpdate());
	}

	private IEnumerator MyUpdate()
	{
		while (true)
		{
			for (int i = 0; i < dot.Length; i++)
			{
				Ghost g = GhostGenerator._ghosts[i];
				Vector3 pos = g.Tr.position;

				dotSprite[i].color = g.ObjectColor;

				// World x and z become local x and y times 40, e.g. a ghost at (2, 0, -1) sits at
				// (80, -40).
				dot[i].localPosition = 40 * new Vector3(pos.x, pos.z, 0);
				dot[i].localScale = g.Active ? Vector3.one : Vector3.zero;
			}

			yield return new WaitForSeconds(0.5f);
		}
	}
}
