/*
 * Every 0.5 s puts one blinking dot on the mini radar at the nearest active ghost, tinted with
 * that ghost's colour.
 */
using System.Collections;
using UnityEngine;

public class RadarMini : MonoBehaviour
{
	public Transform dot;
	public Transform player;

	private UISprite dotSprite;
	private bool ghostExists;

	private void Start()
	{
		ghostExists = false;
		dotSprite = dot.GetComponent<UISprite>();
		StartCoroutine(MyUpdate());
	}

	private IEnumerator MyUpdate()
	{
		int d = 0;
		while (true)
		{
			d++;

			Color ghostColor;
			Vector3 n = NearestGhost(out ghostColor);
			dotSprite.color = ghostColor;
			// World x and z become local x and y times 10.
			dot.localPosition = 10 * new Vector3(n.x, n.z, 0);
			// d flips parity each tick, so the dot shows on every second tick, and only when an
			// active ghost was found.
			dot.localScale = (d % 2 == 0 && ghostExists) ? Vector3.one : Vector3.zero;
			yield return new WaitForSeconds(0.5f);
		}
	}

	/// <summary>
	/// Compares squared distances, which keeps the order without square roots. With no active ghost
	/// it returns Vector3.zero and white and clears ghostExists, which MyUpdate reads right after.
	/// </summary>
	private Vector3 NearestGhost(out Color c)
	{
		float f1 = float.MaxValue;
		Vector3 target = Vector3.zero;
		ghostExists = false;
		c = Color.white;
		for (int i = 0; i < GhostGenerator._ghosts.Count; i++)
		{
			Ghost g = GhostGenerator._ghosts[i];
			float mDistance = (g.Tr.position - player.position).sqrMagnitude;
			if (mDistance < f1 && g.Active)
			{
				f1 = mDistance;
				target = g.Tr.position;
				ghostExists = true;
				c = g.ObjectColor;
			}
		}
		return target;
	}
}
