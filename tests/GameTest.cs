using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the host does, on fresh saved data with a seeded random draw, and
/// fails if a script threw an exception that the test did not check.
/// </summary>
public abstract class GameTest : IDisposable {

	protected GameTest () {
		PlayerPrefs.DeleteAll ();
		AppStoreBilling.answerPaid = false;
		UnityEngine.Random.InitState (7);
		GameScene.Build ();
	}

	public virtual void Dispose () {
		Assert.Empty (Engine.exceptions);
	}

	/// <summary>Carries out the host's commands and returns what they print.</summary>
	protected static string Do (params string[] commands) {
		return string.Join ("\n", commands.Select (GameScene.Command).Where (s => s.Length > 0));
	}

	protected static T Get<T> (string name) {
		return GameScene.Named (name).GetComponent<T> ();
	}

	protected static string Text (string name) {
		return Get<UILabel> (name).text;
	}

	protected static int Logged (string line) {
		return Debug.history.Count (l => l == line);
	}

	/// <summary>Runs frames until an active ghost, of those wanted, is seen.</summary>
	protected static Ghost WaitForGhost (Func<Ghost, bool> wanted = null) {
		for (int i = 0; i < 60 * 120; i++) {
			Ghost g = GhostGenerator._ghosts.FirstOrDefault (x => x.Active && (wanted == null || wanted (x)));
			if (g != null) {
				return g;
			}
			Engine.Frame ();
		}
		throw new Exception ("no ghost came");
	}

	/// <summary>Aims at a catchable ghost and fires; returns the ghost.</summary>
	protected static Ghost Catch () {
		Ghost g = WaitForGhost (x => x.isCatchable);
		Aim (g.Tr.position);
		Do ("tap Fire", "wait 1.5");
		Assert.False (g.Active);
		return g;
	}

	/// <summary>Turns the phone, through the gyro, so that the camera looks at the point.</summary>
	protected static void Aim (Vector3 point) {
		Transform cam = GameScene.Named ("MainCamera").transform;
		Quaternion fix = Quaternion.Euler (-90f, 0f, 0f) * Quaternion.LookRotation (point - cam.position);
		Do (FormattableString.Invariant ($"gyro {fix.x} {fix.y} {-fix.z} {-fix.w}"), "wait 0.05");
	}
}
