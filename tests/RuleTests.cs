/*
 * Tests drive the game through the GameTest base class. Do plays scripted taps and waits,
 * Engine.Frame advances one frame, and PlayerPrefs holds the state that is checked afterwards.
 * Tests that change static state (GhostGenerator.p, AppStoreBilling.answerPaid, onFailedInt)
 * restore it in finally, so a failing assertion cannot leak into later tests.
 */
using System.Collections.Generic;
using System.Linq;
using Inapp;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest {

	[Fact]
	public void ACaughtGhostsTimerIsStopped () {
		Ghost g = Catch ();
		Vector3 caughtAt = g.Pos;
		Do ("wait 16");
		// A stopped timer shows as no Vanish particle clone sitting at the caught position after
		// sixteen seconds.
		Assert.DoesNotContain (Resources.FindObjectsOfTypeAll<ParticleSystem> (), p => p.name == "Vanish(Clone)" && p.transform.position == caughtAt);
	}

	[Fact]
	public void AGhostTurnedInTheBeamIsCaughtNearAndFar () {
		Transform cam = GameScene.Named ("MainCamera").transform;
		// This covers six placements. Each ghost is put straight ahead of the camera at the given
		// distance and turned by the given angle about the vertical axis, so a catch must not
		// depend on which way the ghost faces.
		foreach (float distance in new[] { 2f, 10f }) {
			foreach (float angle in new[] { 30f, 60f, 90f }) {
				Ghost g = WaitForGhost (x => x.isCatchable);
				g.Tr.position = cam.position + cam.rotation * new Vector3 (0f, 0f, distance);
				g.Tr.rotation = cam.rotation * Quaternion.Euler (0f, angle, 0f);
				Do ("tap Fire");
				Engine.Frame ();
				Assert.False (g.Active);
				Do ("wait 1.5");
			}
		}
	}

	[Fact]
	public void AGhostOfZeroWeightNeverComesUp () {
		// Row 0, column 1 is set to zero weight. The table is static, so finally puts 0.45 back.
		GhostGenerator.p [0, 1] = 0f;
		try {
			GameScene.Build ();
			HashSet<int> seen = new HashSet<int> ();
			// 60 * 300 gives 18000 frames. The check that more than three ids were seen makes sure
			// ghosts did spawn, so the absence of id 1 means something.
			for (int i = 0; i < 60 * 300; i++) {
				Engine.Frame ();
				seen.UnionWith (GhostGenerator._ghosts.Where (g => g.Active).Select (g => g.Id));
			}
			Assert.True (seen.Count > 3);
			Assert.DoesNotContain (1, seen);
		} finally {
			GhostGenerator.p [0, 1] = 0.45f;
		}
	}

	[Fact]
	public void TheSecondWeaponCatchesLevelTwoGhosts () {
		PlayerPrefs.SetInt ("CurrentWeapon", 1);
		Ghost g = WaitForGhost (x => x.Level == 2);
		Assert.True (g.isCatchable);
		// The expected colour is RGB 128, 128, 255 out of 255, fully opaque.
		Assert.Equal (new Color (128f / 255f, 128f / 255f, 1f, 1f), g.ObjectColor);
	}

	[Fact]
	public void UpgradePriceIsReadAtTheCurrentLevelAndAShortBalanceBuysNothing () {
		PlayerPrefs.SetInt ("Weapon0UpgradeLevel", 1);
		// At upgrade level 1 the price comes from costGoldLevels[0, 1], and the balance here is
		// one short of it.
		PlayerPrefs.SetInt ("GoldCount", WeaponsDataSetted.costGoldLevels [0, 1] - 1);
		Do ("wait 0.1", "tap TabWeapons", "tap Upgrade", "tap BuyForGold", "tap BuyForPlasma");
		Assert.Equal (1, PlayerPrefs.GetInt ("Weapon0UpgradeLevel"));
		// Plasma stays at 50, so the plasma tap spent nothing either.
		Assert.Equal (50, PlayerPrefs.GetInt ("PlasmaCount"));
		Assert.Equal (1f, Get<UILabel> ("NotEnough").color.a);
		PlayerPrefs.SetInt ("GoldCount", WeaponsDataSetted.costGoldLevels [0, 1]);
		Do ("tap BuyForGold");
		Assert.Equal (2, PlayerPrefs.GetInt ("Weapon0UpgradeLevel"));
		// Paying the exact price leaves a gold balance of zero.
		Assert.Equal (0, PlayerPrefs.GetInt ("GoldCount"));
		Assert.Equal (Vector3.zero, GameScene.Named ("UpgradePush").transform.localScale);
	}

	[Fact]
	public void ChargesComeBackOnlyWhileIdleAndNeverPastTheMaximum () {
		Do ("wait 0.1");
		PlayerPrefs.SetInt ("Charges0", 3);
		// One shot takes the charges from 3 to 2. They come back to 3 during the idle wait, then
		// stop at chargesLevels[0, 0].
		Do ("tap Fire", "wait 1.3");
		Assert.Equal (2, PlayerPrefs.GetInt ("Charges0"));
		Do ("wait 1.8");
		Assert.Equal (3, PlayerPrefs.GetInt ("Charges0"));
		Do ("wait 10");
		Assert.Equal (WeaponsDataSetted.chargesLevels [0, 0], PlayerPrefs.GetInt ("Charges0"));
	}

	[Fact]
	public void LeavingWeaponsFallsBackFromAWeaponNotBought () {
		// Right selects weapon 1, which is not owned, so leaving the tab falls back to weapon 0.
		// Once the Weapon1 flag is set, the choice is kept.
		Do ("wait 0.1", "tap TabWeapons", "tap Right", "tap WeaponsBack");
		Assert.Equal (0, PlayerPrefs.GetInt ("CurrentWeapon"));
		PlayerPrefs.SetInt ("Weapon1", 1);
		Do ("tap TabWeapons", "tap Right", "tap WeaponsBack");
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentWeapon"));
	}

	[Fact]
	public void TheDontShowToggleFlipsBothWays () {
		Do ("wait 0.1", "tap DontShow");
		Assert.Equal ("Bubble_can't_catch_ok@3x", Get<UISprite> ("DontShow").spriteName);
		Do ("tap DontShow");
		Assert.Equal (0, PlayerPrefs.GetInt ("DontShowGhostAlert"));
		Assert.Equal ("Bubble_can't_catch_don'tShow@3x", Get<UISprite> ("DontShow").spriteName);
	}

	[Fact]
	public void AResultReachesOnlyThePurchasesOfItsSkuAndAnUnknownSkuIsNumberMinusOne () {
		List<int> failed = new List<int> ();
		// The delegate is stored so that the same instance can be removed in finally.
		InappShopPattern.VoidIntEvent record = failed.Add;
		InappShopPattern.onFailedInt += record;
		try {
			Do ("wait 0.1");
			InappShopSingleton.Instance.shop.BuyInapp ("unknown");
			InappShopSingleton.Instance.shop.BuyInapp ("gold_25");
			// While answerPaid is false, the unknown sku reports -1 and gold_25 reports 1.
			Assert.Equal (new[] { -1, 1 }, failed);
			AppStoreBilling.answerPaid = true;
			InappShopSingleton.Instance.shop.BuyInapp (2);
			// Gold reaches 5 + 50 and NoAds stays 0, so only purchases registered for that sku
			// apply.
			Assert.Equal (5 + 50, PlayerPrefs.GetInt ("GoldCount"));
			Assert.Equal (0, PlayerPrefs.GetInt ("NoAds"));
		} finally {
			InappShopPattern.onFailedInt -= record;
			AppStoreBilling.answerPaid = false;
		}
	}

	[Fact]
	public void DestroyingOnePurchaseClearsEveryRegistration () {
		Do ("wait 0.1");
		// With Gold50 destroyed, a paid Gold25 tap grants no gold at all.
		Object.Destroy (GameScene.Named ("Gold50"));
		AppStoreBilling.answerPaid = true;
		try {
			Do ("tap Gold25");
			Assert.Equal (0, PlayerPrefs.GetInt ("GoldCount"));
		} finally {
			AppStoreBilling.answerPaid = false;
		}
	}
}
