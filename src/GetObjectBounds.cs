/*
 * Each frame it picks the nearest active, visible ghost and joins the viewport boxes of all its
 * renderers into one rectangle. It then eases four corner markers (LT, LB, RT, RB) toward that
 * rectangle, measured in a 1080 by 1920 space centred on zero. With no target, the markers ease to
 * a small square with corners at plus or minus 50. Corner sprites turn green with a target and
 * white without one. The two sight sprites take that colour while sight lies inside the LT–RB box,
 * and turn red otherwise.
 */
using UnityEngine;
using System.Collections;

public class GetObjectBounds : MonoBehaviour
{
	/// <summary>
	/// The ghost object chosen by CheckTarget. It is picked again on every loop pass.
	/// </summary>
	GameObject target;
	public Camera cam;
	public float margin;

	public Transform LT, LB, RT, RB, sight, sight2;

	UISprite[] LR;
	UISprite sightSpr, sightSpr2;

	/// <summary>
	/// A scratch buffer for the eight projected corners of one renderer's bounds. It is refilled
	/// for each renderer.
	/// </summary>
	Vector3[] pts = new Vector3[ 8 ];

	IEnumerator Start ()
	{
		// These scale viewport coordinates, after they are shifted to centre on 0, into the
		// markers' local units.
		float w = 1080;
		float h = 1920;

		// These targets live across loop passes. If a target is found but canShow is false, the
		// markers keep easing toward the last rectangle.
		Vector3 newLT = Vector3.zero;
		Vector3 newLB = Vector3.zero;
		Vector3 newRT = Vector3.zero;
		Vector3 newRB = Vector3.zero;

		// The lerp factor is speed times deltaTime: at 60 fps that is about 0.17, so each frame
		// covers a sixth of the remaining gap. Lerp clamps the factor at 1, so frames longer than
		// 0.1 s snap the markers.
		float speed = 10;
		float fromOutsideValue = 50;

		LR = new UISprite[ 4 ];

		LR[ 0 ] = LT.GetComponent < UISprite > ();
		LR[ 1 ] = LB.GetComponent < UISprite > ();
		LR[ 2 ] = RT.GetComponent < UISprite > ();
		LR[ 3 ] = RB.GetComponent < UISprite > ();

		sightSpr = sight.GetComponent < UISprite > ();
		sightSpr2 = sight2.GetComponent < UISprite > ();

		// The loop runs once per frame for as long as the coroutine lives. It ends when the
		// GameObject is disabled or destroyed.
		while ( true )
		{

			target = CheckTarget ();

			if ( target != null )
			{
				// The extremes start reversed so that the first renderer's box replaces them.
				Vector3 max = new Vector3 ( float.MinValue, float.MinValue, float.MinValue );
				Vector3 min = new Vector3 ( float.MaxValue, float.MaxValue, float.MaxValue );

				// This includes the target's own transform, so a renderer on the root counts as
				// well.
				Transform[] trs = target.GetComponentsInChildren < Transform > ();

				// This turns false if any renderer's bounds centre is behind the camera. The
				// rectangle is then not updated this frame, and the colours are left as they were.
				bool canShow = true;

				foreach ( Transform tr in trs )
				{
					// check mesh renderer
					if ( tr.GetComponent < Renderer > () )
					{
						Bounds bounds = tr.GetComponent < Renderer > ().bounds;

						Vector3 screenPoint = cam.WorldToScreenPoint ( bounds.center );

						// A negative z from WorldToScreenPoint means the point lies behind the
						// camera.
						if ( screenPoint.z < 0 )
						{
							canShow = false;
						}
						else
						{
							// The eight corners are every plus-or-minus extents combination around
							// the centre. The min/max of their projections gives the renderer's
							// screen box.
							pts[ 0 ] = cam.WorldToViewportPoint ( new Vector3 ( bounds.center.x + bounds.extents.x, bounds.center.y + bounds.extents.y, bounds.center.z + bounds.extents.z ) );
							pts[ 1 ] = cam.WorldToViewportPoint ( new Vector3 ( bounds.center.x + bounds.extents.x, bounds.center.y + bounds.extents.y, bounds.center.z - bounds.extents.z ) );
							pts[ 2 ] = cam.WorldToViewportPoint ( new Vector3 ( bounds.center.x + bounds.extents.x, bounds.center.y - bounds.extents.y, bounds.center.z + bounds.extents.z ) );
							pts[ 3 ] = cam.WorldToViewportPoint ( new Vector3 ( bounds.center.x + bounds.extents.x, bounds.center.y - bounds.extents.y, bounds.center.z - bounds.extents.z ) );
							pts[ 4 ] = cam.WorldToViewportPoint ( new Vector3 ( bounds.center.x - bounds.extents.x, bounds.center.y + bounds.extents.y, bounds.center.z + bounds.extents.z ) );
							pts[ 5 ] = cam.WorldToViewportPoint ( new Vector3 ( bounds.center.x - bounds.extents.x, bounds.center.y + bounds.extents.y, bounds.center.z - bounds.extents.z ) );
							pts[ 6 ] = cam.WorldToViewportPoint ( new Vector3 ( bounds.center.x - bounds.extents.x, bounds.center.y - bounds.extents.y, bounds.center.z + bounds.extents.z ) );
							pts[ 7 ] = cam.WorldToViewportPoint ( new Vector3 ( bounds.center.x - bounds.extents.x, bounds.center.y - bounds.extents.y, bounds.center.z - bounds.extents.z ) );

							Vector3 locMin = pts[ 0 ];
							Vector3 locMax = pts[ 0 ];

							// Starts at 1 because pts[0] already seeded locMin and locMax.
							for ( int i = 1; i < pts.Length; i++ )
							{
								locMin = Vector3.Min ( locMin, pts[ i ] );
								locMax = Vector3.Max ( locMax, pts[ i ] );
							}


							// Folds this renderer's box into the box for the whole target.
							min = Vector3.Min ( min, locMin );
							max = Vector3.Max ( max, locMax );

							canShow &= true;
						}
					}
				}

				// With no renderers, min stays at float.MaxValue and max at float.MinValue. x1 and
				// y1 then clamp to +lim, and x2 and y2 to -lim.
				if ( canShow )
				{
					// Example: min.x 0.25 gives 1080 × −0.25 = −270. The limit 1080/2.1 is about
					// 514.3, and the vertical limit 1920/2.1 is about 914.3.
					float x1 = ClampBound(w * ( min.x - 0.5f ), w / 2.1f );
					float x2 = ClampBound(w * ( max.x - 0.5f ), w / 2.1f );

					float y1 = ClampBound(h * ( min.y - 0.5f ), h / 2.1f );
					float y2 = ClampBound(h * ( max.y - 0.5f ), h / 2.1f );

					// Left corners use x1 and top corners use y2, since viewport y grows upward.
					newLT = new Vector3 ( x1, y2, 0 );
					newLB = new Vector3 ( x1, y1, 0 );
					newRT = new Vector3 ( x2, y2, 0 );
					newRB = new Vector3 ( x2, y1, 0 );

					// This runs before this frame's lerp, so the in-bounds test sees the corner
					// positions from the previous frame.
					SetColors ( LR, true );
				}
			}
			else
			{
				newLT = new Vector3 ( -fromOutsideValue, fromOutsideValue, 0 );
				newLB = new Vector3 ( -fromOutsideValue, -fromOutsideValue, 0 );
				newRT = new Vector3 ( fromOutsideValue, fromOutsideValue, 0 );
				newRB = new Vector3 ( fromOutsideValue, -fromOutsideValue, 0 );

				SetColors ( LR, false );
			}

			LT.localPosition = Vector3.Lerp ( LT.localPosition, newLT, speed * Time.deltaTime );
			LB.localPosition = Vector3.Lerp ( LB.localPosition, newLB, speed * Time.deltaTime );
			RT.localPosition = Vector3.Lerp ( RT.localPosition, newRT, speed * Time.deltaTime );
			RB.localPosition = Vector3.Lerp ( RB.localPosition, newRB, speed * Time.deltaTime );

			// Resumes after rendering, which gives one update per frame.
			yield return new WaitForEndOfFrame ();
		}
	}

	float ClampBound ( float value, float lim )
	{
		return Mathf.Clamp ( value, -lim, lim );
	}


	/// <summary>
	/// Treats LT as the top-left and RB as the bottom-right of a box. Only sight is tested, but
	/// both sight sprites are coloured.
	/// </summary>
	void SetColors ( UISprite[] spr, bool selected )
	{
		// checks in bounds
		bool inBounds = sight.localPosition.x >= LT.localPosition.x &
		          sight.localPosition.y <= LT.localPosition.y &
		          sight.localPosition.x <= RB.localPosition.x &
		          sight.localPosition.y >= RB.localPosition.y;

		Color col;

		if ( selected )
		{
			col = Color.green;
		}
		else
		{
			col = Color.white;
		}

		for ( int i = 0; i < spr.Length; i++ )
		{
			spr[ i ].color = col;
		}

		if ( inBounds )
		{
			sightSpr.color = col;
			sightSpr2.color = col;
		}
		else
		{
			sightSpr.color = Color.red;
			sightSpr2.color = Color.red;
		}
	}


	/// <summary>
	/// Returns the Obj of the closest Active ghost in GhostGenerator._ghosts that is in front of
	/// the camera and within 0.1 viewport units past any screen edge. Returns null if none
	/// qualifies.
	/// </summary>
	GameObject CheckTarget ()
	{
		float dist = float.MaxValue;

		GameObject go = null;

		for ( int i = 0; i < GhostGenerator._ghosts.Count; i++ )
		{
			if ( GhostGenerator._ghosts[ i ].Active )
			{
				Vector3 viewportPos = cam.WorldToViewportPoint ( GhostGenerator._ghosts[ i ].Tr.position );

				bool visible = viewportPos.z > 0 && 
					viewportPos.x > -0.1f && 
					viewportPos.x < 1.1f &&
					viewportPos.y > -0.1f && 
					viewportPos.y < 1.1f;

				if ( visible )
				{
					// Squared distance keeps the same order without a square root. The strict <
					// keeps the earlier ghost on a tie.
					float curDist = ( cam.transform.position - GhostGenerator._ghosts[ i ].Tr.position ).sqrMagnitude;

					if ( curDist < dist )
					{
						dist = curDist;

						go = GhostGenerator._ghosts[ i ].Obj;
					}
				}
			}
		}

		return go;
	}
}
