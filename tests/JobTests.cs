/*
 * Drives the whole game scene through the GameTest helpers. Do runs scripted commands such as
 * taps, waits, key presses and sensor input, and returns text that "look" fills. The asserts read
 * labels through Text, components through Get and objects through GameScene.Named. Each test
 * follows one job from start to end and checks both what the screen shows and what lands in
 * PlayerPrefs, and Logged counts matching log lines for ads, store answers and tools. Tests that
 * change process-wide state, such as the UI culture or AppStoreBilling.answerPaid, put it back in
 * a finally block.
 */
using System;
using System.Globalization;
using System.Linq;
using AMEvents;
using UnityEngine;
using Xunit;

/// <summary>One short test for each job of the game, through the scene as the host builds it.</summary>
public class JobTests : GameTest {

	[Fact]
	public void SceneComesUpWithLabelsCountersAndTheFirstHint () {
		// The short wait lets the scene run its first frames before any label is read.
		Do ("wait 0.1");
		Assert.Equal (Words.profile, Text ("ProfileTitle"));
		Assert.Equal (Words.unknown, Text ("City"));
		Assert.Equal ("10 " + Words.gold_coins, Text ("Gold10"));
		Assert.Equal ("50", Text ("Plasma"));
		Assert.Equal ("0", Text ("GhostsCaught"));
		Assert.Equal ("0", Text ("UserLevel"));
		Assert.Equal (Words.tutorialDescr [0], Text ("TutHint"));
		// In these tests a pop-up counts as open when its local scale is one and as closed when it
		// is zero.
		Assert.Equal (Vector3.one, GameScene.Named ("TutStart").transform.localScale);
		Assert.Contains (Words.tutorialDescr [0], Do ("look"));
	}

	[Fact]
	public void RussianSystemLanguageGivesRussianLabels () {
		CultureInfo culture = CultureInfo.CurrentUICulture;
		try {
			// The asserts run after the old culture is back, so the Russian labels must be chosen
			// while the scene is built and runs its first frames.
			CultureInfo.CurrentUICulture = new CultureInfo ("ru-RU");
			GameScene.Build ();
			Do ("wait 0.1");
		} finally {
			CultureInfo.CurrentUICulture = culture;
		}
		Assert.Equal ("Профиль", Text ("ProfileTitle"));
		Assert.Equal ("Недостаточно средств", Text ("NotEnough"));
		Assert.StartsWith ("Добро пожаловать", Text ("TutHint"));
	}

	[Fact]
	public void GhostsAppearColouredByCatchabilityAndVanishWithAnEffectInTheirColour () {
		// Reads the colour of the material on the ghost's first child, which is the visible body.
		Func<Ghost, Color> body = x => x.Tr.GetChild (0).GetComponent<Renderer> ().material.color;
		Ghost g = WaitForGhost ();
		// Ghosts of level 1 or below must be the catchable ones.
		Assert.Equal (g.Level <= 1, g.isCatchable);
		Assert.Equal (g.ObjectColor, body (g));
		Vector3 start = g.Tr.position;
		Do ("wait 1");
		// Within one second, only ghosts with these ids may leave their spawn point, and all the
		// others must stay put.
		Assert.Equal (new[] { 2, 3, 4, 9, 14, 20, 21, 22 }.Contains (g.Id), g.Tr.position != start);
		// Runs at most 960 frames (60 * 16) and stops as soon as the ghost is gone.
		for (int i = 0; i < 60 * 16 && g.Active; i++) {
			Engine.Frame ();
		}
		Assert.False (g.Active);
		// The vanish effect must appear at the ghost's last position, in the ghost's own colour.
		Assert.Contains (Resources.FindObjectsOfTypeAll<ParticleSystem> (), p => p.name == "Vanish(Clone)" && p.transform.position == g.Pos && p.startColor.Equals (g.ObjectColor));
		// A second ghost of the other kind shows that both catchable and uncatchable colours reach
		// the body.
		Ghost other = WaitForGhost (x => x.isCatchable != g.isCatchable);
		Assert.Equal (other.ObjectColor, body (other));
	}

	[Fact]
	public void FireSpendsAChargeAndRunsTheBeamThenAnEmptyGunOpensTheEnergyPopUp () {
		Do ("wait 0.1", "tap Fire");
		// One tap takes a new gun from five charges to four.
		Assert.Equal (4, PlayerPrefs.GetInt ("Charges0"));
		Assert.True (GameScene.Named ("Beam0").activeSelf);
		Assert.Equal ("BlasterBegin", Get<AudioSource> ("BlasterSound").clip.name);
		Assert.True (Get<Animation> ("Gun0").isPlaying);
		Do ("wait 0.5");
		Assert.Equal ("BlasterLoop", Get<AudioSource> ("BlasterSound").clip.name);
		Transform beam = GameScene.Named ("Beam0").transform;
		for (int i = 2; i < 5; i++) {
			// Renderer i must end at child i - 1, so renderers 2, 3 and 4 end at children 1, 2 and
			// 3.
			Assert.Equal (beam.GetChild (i - 1).position, beam.GetComponentsInChildren<LineRenderer> () [i].positions.Last ());
		}
		Do ("wait 1");
		Assert.False (GameScene.Named ("Beam0").activeSelf);
		Assert.Equal ("BlasterEnd", Get<AudioSource> ("BlasterSound").clip.name);
		// With no charges left, a tap opens the Power pop-up and the beam stays off.
		PlayerPrefs.SetInt ("Charges0", 0);
		Do ("wait 0.1", "tap Fire");
		Assert.False (GameScene.Named ("Beam0").activeSelf);
		Assert.Equal (Vector3.one, GameScene.Named ("Power").transform.localScale);
		PlayerPrefs.SetInt ("Charges0", 2);
		// Two charges: the first tap spends one, and switching the gun holder off and on stops
		// that beam mid-shot. The next tap then spends the last charge, which leaves 0.
		Do ("tap Fire", "wait 0.3", "disable GunHolder", "enable GunHolder");
		Assert.False (GameScene.Named ("Beam0").activeSelf);
		Do ("tap Fire");
		Assert.Equal (0, PlayerPrefs.GetInt ("Charges0"));
	}

	[Fact]
	public void CatchingAGhostCountsItAndAddsItsPlasma () {
		Do ("wait 0.1");
		Ghost g = Catch ();
		ParticleSystem flash = Get<ParticleSystem> ("Flash(Clone)");
		Assert.True (flash.particleCount > 0);
		Assert.Equal ("1", Text ("GhostsCaught"));
		Assert.Equal ("1", Text ("UserLevel"));
		// The ghost line fills by one fifteenth for each caught ghost, so one catch gives about
		// 0.067.
		Assert.Equal (1f / 15f, Get<UISprite> ("GhostLine").fillAmount, 3);
		// Plasma starts at 50 and grows by the caught ghost's Clss.
		Assert.Equal (50 + g.Clss, PlayerPrefs.GetInt ("PlasmaCount"));
		Assert.Equal ((50 + g.Clss).ToString (), Text ("Plasma"));
		Do ("wait 1");
		Vector3 target = GameScene.Named ("GunHolder").transform.position;
		ParticleSystem.Particle[] before = new ParticleSystem.Particle[flash.particleCount], after = new ParticleSystem.Particle[flash.particleCount];
		flash.GetParticles (before);
		Engine.Frame ();
		flash.GetParticles (after);
		for (int i = 0; i < before.Length; i++) {
			// In one frame each flash particle must cover 5 to 15 percent of its distance to the
			// gun holder. A ratio of 0.9 means it covered a tenth.
			Assert.InRange (Vector3.Distance (after [i].position, target) / Vector3.Distance (before [i].position, target), 0.85f, 0.95f);
		}
		Do ("wait 5");
		// After five more seconds every particle is gone, and switching the flash off and on
		// starts it again.
		Assert.Equal (0, flash.particleCount);
		Do ("disable Flash(Clone)", "enable Flash(Clone)");
		Assert.True (flash.particleCount > 0);
	}

	[Fact]
	public void AnUncatchableGhostOpensTheAlertUnlessDontShowIsSet () {
		Ghost g = WaitForGhost (x => !x.isCatchable);
		Aim (g.Tr.position);
		Do ("tap Fire", "wait 0.2");
		// A shot at an uncatchable ghost leaves it alive and opens the CantCatch alert.
		Assert.True (g.Active);
		Assert.Equal (Vector3.one, GameScene.Named ("CantCatch").transform.localScale);
		// After DontShow a second shot at the same ghost keeps the alert shut and stores the
		// choice as 1.
		Do ("tap CantCatchOk", "tap DontShow", "wait 1.5");
		Aim (g.Tr.position);
		Do ("tap Fire", "wait 0.2");
		Assert.Equal (1, PlayerPrefs.GetInt ("DontShowGhostAlert"));
		Assert.Equal (Vector3.zero, GameScene.Named ("CantCatch").transform.localScale);
	}

	[Fact]
	public void AimFrameClosesOnTheGhostAndTheSightTurnsRedOutsideIt () {
		Transform cam = GameScene.Named ("MainCamera").transform;
		// A ghost more than 4 units from the camera is used so that the frame has room to close in
		// on it.
		Ghost g = WaitForGhost (x => Vector3.Distance (x.Tr.position, cam.position) > 4f);
		Aim (g.Tr.position);
		Do ("wait 1");
		Assert.Equal (Color.green, Get<UISprite> ("LT").color);
		Assert.Equal (Color.green, Get<UISprite> ("Sight").color);
		// Turns the aim 15 degrees about the vertical axis through the camera. The frame corner
		// stays green, but the sight turns red off the target.
		Aim (cam.position + Quaternion.Euler (0f, 15f, 0f) * (g.Tr.position - cam.position));
		Do ("wait 1");
		Assert.Equal (Color.green, Get<UISprite> ("LT").color);
		Assert.Equal (Color.red, Get<UISprite> ("Sight").color);
	}

	[Fact]
	public void RadarsShowTheGhostsAndHoldingTheRadarOpensTheBigOne () {
		Ghost g = WaitForGhost ();
		Do ("wait 1");
		// The mini dot sits at ten times the ghost's x and z, used as its x and y, within 3 units.
		// A ghost at (1, 0, 2) puts it near (10, 20, 0).
		Assert.True (Vector3.Distance (10f * new Vector3 (g.Tr.position.x, g.Tr.position.z, 0f), GameScene.Named ("MiniDot").transform.localPosition) < 3f);
		Assert.Equal (g.ObjectColor, Get<UISprite> ("MiniDot").color);
		// Holding the radar for 0.6 seconds opens the big radar and logs one interstitial.
		Do ("press Radar", "wait 0.6");
		Assert.Equal (Vector3.one, GameScene.Named ("BigRadar").transform.localScale);
		Assert.Equal (1, Logged ("Ad: interstitial"));
		// The big radar shows one BigDot for each ghost in the generator's list.
		Assert.Equal (GhostGenerator._ghosts.Count, GameScene.Named ("BigRadar").GetComponentsInChildren<UISprite> ().Count (d => d.name.StartsWith ("BigDot")));
		Do ("release Radar");
		Assert.Equal (Vector3.zero, GameScene.Named ("BigRadar").transform.localScale);
		Aim (new Vector3 (10f, 0f, 10f));
		// Aiming at (10, 0, 10), 45 degrees off the +z axis towards +x, gives the sector a z angle
		// of 315, which is -45 wrapped into 0..360.
		Assert.Equal (315f, GameScene.Named ("Sector").transform.localEulerAngles.z, 1);
	}

	[Fact]
	public void MenusOpenTheirPanelsAndComeBack () {
		Do ("wait 0.1");
		// Each row names the button that opens a menu, the panel it shows and the button that goes
		// back.
		foreach (string[] menu in new[] {
			new[] { "Profile", "ProfilePanel", "ProfileBack" }, new[] { "TabWeapons", "WeaponsPanel", "WeaponsBack" },
			new[] { "TabShop", "ShopPanel", "ShopBack" }, new[] { "Rating", "RatingPanel", "RatingBack" },
			new[] { "TabSettings", "SettingsPanel", "SettingsBack" }, new[] { "Bestiary", "BestiaryPanel", "BestiaryBack" } }) {
			Do ("tap " + menu [0], "wait 1");
			Assert.Equal (1f, Get<UIPanel> (menu [1]).alpha, 2);
			Assert.Equal (0f, Get<UIPanel> ("Main").alpha, 2);
			// Weapons3D is shown only while the weapons panel is open.
			Assert.Equal (menu [1] == "WeaponsPanel", GameScene.Named ("Weapons3D").activeSelf);
			Do ("tap " + menu [2], "wait 1");
			Assert.Equal (0f, Get<UIPanel> (menu [1]).alpha, 2);
			Assert.Equal (1f, Get<UIPanel> ("Main").alpha, 2);
		}
		Assert.Equal (Color.white, Get<UISprite> ("TabProfile").color);
		int ads = Logged ("Ad: interstitial");
		Do ("tap Profile");
		// After a tap, the Profile tab changes from white to a light blue (54, 194, 255), and each
		// opening of the Profile menu shows one more interstitial.
		Assert.Equal (new Color (54f / 255f, 194f / 255f, 1f, 1f), Get<UISprite> ("TabProfile").color);
		Assert.Equal (ads + 1, Logged ("Ad: interstitial"));
		Do ("tap TabWeapons", "tap Upgrade");
		Assert.Equal (Vector3.one, GameScene.Named ("UpgradePush").transform.localScale);
		Do ("tap UpgradeBack");
		Assert.Equal (Vector3.zero, GameScene.Named ("UpgradePush").transform.localScale);
	}

	[Fact]
	public void ChoosingTheSecondWeaponAndBuyingItForGold () {
		Do ("wait 0.1", "tap TabWeapons", "tap Right", "tap Right", "wait 0.2");
		// Two taps on Right leave CurrentWeapon at 1, and two taps on Left at the end bring it
		// back to 0.
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentWeapon"));
		Assert.Equal (Words.blasterNames [1], Text ("BlasterName"));
		Assert.True (GameScene.Named ("Weapon3D1").activeSelf && GameScene.Named ("Gun1").activeSelf);
		Assert.False (GameScene.Named ("Weapon3D0").activeSelf || GameScene.Named ("Gun0").activeSelf);
		Assert.Equal (Vector3.one, GameScene.Named ("BuyWeapon").transform.localScale);
		Do ("tap BuyWeapon");
		// Without enough gold the NotEnough label becomes fully opaque.
		Assert.Equal (1f, Get<UILabel> ("NotEnough").color.a);
		PlayerPrefs.SetInt ("GoldCount", 50);
		Do ("wait 1", "tap BuyWeapon", "wait 3");
		Assert.Equal (1, PlayerPrefs.GetInt ("Weapon1"));
		// Buying with 50 gold leaves 5, so the second weapon costs 45.
		Assert.Equal (5, PlayerPrefs.GetInt ("GoldCount"));
		Assert.Equal ("5", Text ("Gold"));
		Assert.Equal (Vector3.zero, GameScene.Named ("BuyWeapon").transform.localScale);
		Do ("tap Left", "tap Left");
		Assert.Equal (0, PlayerPrefs.GetInt ("CurrentWeapon"));
		Assert.Equal (Words.blasterNames [0], Text ("BlasterName"));
	}

	[Fact]
	public void UpgradingForPlasmaRaisesTheLevelAndTakesThePlasma () {
		Do ("wait 0.1", "tap TabWeapons", "tap Upgrade", "tap BuyForPlasma", "wait 0.1");
		// The upgrade takes all 50 starting plasma, so the level becomes 1 and the plasma becomes
		// 0.
		Assert.Equal (1, PlayerPrefs.GetInt ("Weapon0UpgradeLevel"));
		Assert.Equal (0, PlayerPrefs.GetInt ("PlasmaCount"));
		Assert.Equal ("0", Text ("Plasma"));
		Assert.Equal (Vector3.zero, GameScene.Named ("UpgradePush").transform.localScale);
		Do ("wait 2");
		// After two seconds the upgraded gun holds 6 charges.
		Assert.Equal (6, PlayerPrefs.GetInt ("Charges0"));
		Do ("tap Upgrade", "tap BuyForGold");
		Assert.Equal (1, PlayerPrefs.GetInt ("Weapon0UpgradeLevel"));
		// A gold upgrade with no gold keeps level 1 and shows NotEnough.
		Assert.Equal (1f, Get<UILabel> ("NotEnough").color.a);
	}

	[Fact]
	public void UnpaidPacksGiveNothingAndTheBannerFailureShowsTheMandatoryInterstitial () {
		Do ("wait 0.1");
		Ad.crossEnabled = true;
		Do ("tap NoAds");
		// Tapping NoAds turns the cross ad off even though the purchase is never paid.
		Assert.False (Ad.crossEnabled);
		Do ("tap Gold10", "key Return", "wait 0.1", "cross", "wait 1");
		// Each unpaid request and the mandatory interstitial are logged twice, and neither gold
		// nor NoAds changes.
		Assert.Equal (2, Logged ("App store: gold_10 unpaid"));
		Assert.Equal (2, Logged ("App store: no_ads unpaid"));
		Assert.Equal (2, Logged ("Ad: mandatory interstitial"));
		Assert.Equal ("0", Text ("Gold"));
		Assert.Equal (0, PlayerPrefs.GetInt ("NoAds"));
	}

	[Fact]
	public void PaidPacksGiveTheirRewards () {
		AppStoreBilling.answerPaid = true;
		try {
			Do ("wait 0.1", "tap Gold10", "tap Gold25", "tap Gold50");
			// The 10, 25 and 50 packs add their own sizes to the pref.
			Assert.Equal (5 + 10 + 25 + 50, PlayerPrefs.GetInt ("GoldCount"));
			Do ("tap FullPack", "wait 1.1");
			Assert.Equal (1, PlayerPrefs.GetInt ("FullPack"));
			Assert.Equal (1, PlayerPrefs.GetInt ("NoAds"));
			// The full pack adds 50 more gold, sets FullPack and NoAds, and hides the NoAds button
			// and the banner.
			Assert.Equal (5 + 10 + 25 + 50 + 50, PlayerPrefs.GetInt ("GoldCount"));
			Assert.False (GameScene.Named ("NoAds").activeSelf || GameScene.Named ("Banner").activeSelf);
			Assert.Equal (1, Logged ("Ad: banner disabled"));
			Do ("wait 8");
			// The Gold label is read only after eight more seconds, while the pref was checked at
			// once.
			Assert.Equal ((5 + 10 + 25 + 50 + 50).ToString (), Text ("Gold"));
		} finally {
			AppStoreBilling.answerPaid = false;
		}
	}

	[Fact]
	public void AvatarShowsThePicturePickedInTheGallery () {
		Do ("wait 0.1", "tap Profile", "tap Avatar");
		Assert.True (GameScene.Named ("Gallery").activeSelf);
		Do ("tap Picture1");
		// The picked picture becomes the avatar texture, and the gallery closes.
		Assert.Equal ("Picture1", Get<UITexture> ("Avatar").mainTexture.name);
		Assert.False (GameScene.Named ("Gallery").activeSelf);
	}

	[Fact]
	public void LocationLabelShowsTheFixOrIsLeftAlone () {
		Do ("wait 1");
		// With no location fix the label keeps its unknown text.
		Assert.Equal (Words.unknown, Text ("City"));
		GameScene.Build ();
		Do ("gps 55.5 37.25", "wait 1");
		// The floats are joined using the current culture, so the expected text matches the label
		// whatever the decimal separator is.
		Assert.Equal ("lat=" + 55.5f + " long=" + 37.25f, Text ("City"));
	}

	[Fact]
	public void TutorialGoesThroughAllItsSteps () {
		Func<int, string> hint = i => Words.tutorialDescr [i];
		Do ("wait 0.1", "tap TutStart");
		Assert.Equal (hint (1), Text ("TutHint"));
		Do ("tap Fire", "wait 1.5");
		// The hint is blank while the first shot runs.
		Assert.Equal ("", Text ("TutHint"));
		Catch ();
		Do ("wait 2.1");
		Assert.Equal (hint (2), Text ("TutHint"));
		Do ("tap Radar", "wait 2.1");
		Assert.Equal (hint (3), Text ("TutHint"));
		Do ("tap TutProceed");
		// Five more catches bring up hint 4.
		for (int i = 0; i < 5; i++) {
			Catch ();
		}
		Do ("wait 0.1");
		Assert.Equal (hint (4), Text ("TutHint"));
		Do ("tap Profile", "tap WeaponShop");
		Assert.Equal (hint (5), Text ("TutHint"));
		Do ("tap Upgrade", "tap BuyForPlasma", "tap WeaponsBack", "wait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("Weapon0UpgradeLevel"));
		Assert.Equal ("", Text ("TutHint"));
		// Fires until the gun is empty, which brings up hint 6.
		while (PlayerPrefs.GetInt ("Charges0") > 0) {
			Do ("tap Fire", "wait 1.45");
		}
		Do ("wait 0.1");
		Assert.Equal (hint (6), Text ("TutHint"));
		Do ("tap TutProceed");
		// Moving on from hint 6 loads the gun with 16 charges.
		Assert.Equal (16, PlayerPrefs.GetInt ("Charges0"));
		for (int i = 0; i < 5; i++) {
			Catch ();
		}
		Do ("wait 0.1");
		Assert.Equal (hint (7), Text ("TutHint"));
		Do ("tap Profile", "tap Bestiary", "wait 0.1");
		Assert.Equal ("", Text ("TutHint"));
		Do ("tap BestiaryBack", "tap TabWeapons", "tap Upgrade", "tap BuyForPlasma", "wait 0.1");
		// A second upgrade for plasma brings up the last hint, hint 8, along with its proceed
		// button.
		Assert.Equal (hint (8), Text ("TutHint"));
		Assert.Equal (Vector3.one, GameScene.Named ("TutProceed").transform.localScale);
		Do ("tap TutProceed");
		Assert.Equal ("", Text ("TutHint"));
	}

	[Fact]
	public void MusicStylesCrossFadeAndEachPlayerCyclesItsClips () {
		Do ("wait 0.1");
		// Neutral is the style chosen at start, so its player is louder than Heaven.
		Assert.Equal (Color.green, Get<UISprite> ("MusicNeutral").color);
		Assert.True (Get<AudioSource> ("Neutral").volume > Get<AudioSource> ("Heaven").volume);
		string first = Get<AudioSource> ("Heaven").clip.name;
		Do ("tap TabSettings", "tap MusicHell", "wait 20");
		// The Hell style is stored as 2, and its button turns green while the others turn white.
		Assert.Equal (2, PlayerPrefs.GetInt ("MusicStyle"));
		Assert.Equal (Color.green, Get<UISprite> ("MusicHell").color);
		Assert.Equal (Color.white, Get<UISprite> ("MusicHeaven").color);
		Assert.True (Get<AudioSource> ("Hell").volume > Get<AudioSource> ("Neutral").volume);
		Do ("wait 60");
		// After another minute the Heaven player has moved on from its first clip.
		Assert.NotEqual (first, Get<AudioSource> ("Heaven").clip.name);
	}

	[Fact]
	public void CameraButtonGyroAndAccelerometerMoveTheView () {
		Do ("wait 0.1");
		Vector3 wisp = GameScene.Named ("Wisp1").transform.localPosition, gun = GameScene.Named ("GunHolder").transform.localPosition;
		Do ("tap Cam");
		Assert.Equal ("Cam:Off", Text ("Cam"));
		// Turning the camera off stops the webcam texture and shows the backdrop instead.
		Assert.False (GameScene.Named ("WebCam").activeSelf);
		Assert.False (Get<WebCamProjector> ("WebCam").webcamTexture.isPlaying);
		Assert.True (GameScene.Named ("Backdrop").activeSelf);
		Aim (new Vector3 (10f, 0f, 0f));
		// With the camera off, aiming still turns the gun holder.
		Assert.NotEqual (Vector3.zero, GameScene.Named ("GunHolder").transform.localEulerAngles);
		// The accelerometer input and nine seconds of frames must turn the camera and the player
		// 90 degrees around y, moving the player past -1 on x and z.
		Do ("tap Cam", "accel 0.5 -1 0.5", "wait 9");
		Assert.Equal ("Cam:On", Text ("Cam"));
		Assert.True (Get<WebCamProjector> ("WebCam").webcamTexture.isPlaying);
		Assert.Equal (90f, GameScene.Named ("MainCamera").transform.eulerAngles.y, 1);
		Assert.Equal (90f, GameScene.Named ("Player").transform.eulerAngles.y, 1);
		Assert.True (GameScene.Named ("Player").transform.position.z < -1f && GameScene.Named ("Player").transform.position.x < -1f);
		// The camera follows the player's position to within 0.01.
		Assert.True (Vector3.Distance (GameScene.Named ("Player").transform.position, GameScene.Named ("MainCamera").transform.position) < 0.01f);
		// Exactly one transform named CamParent may exist.
		Assert.Single (Resources.FindObjectsOfTypeAll<Transform> (), t => t.name == "CamParent");
		// The wisp and the gun holder must have moved from where they started.
		Assert.NotEqual (wisp, GameScene.Named ("Wisp1").transform.localPosition);
		Assert.NotEqual (gun, GameScene.Named ("GunHolder").transform.localPosition);
		Assert.True (GameScene.Named ("Follower").transform.position.z < -1f);
	}

	[Fact]
	public void NoInternetAtStartShowsTheMessage () {
		// An online start shows no message, and the offline command before the first frames shows
		// it.
		Assert.DoesNotContain ("No internet", Do ("wait 0.1", "look"));
		GameScene.Build ();
		Assert.Contains ("No internet connection", Do ("offline", "wait 0.1", "look"));
	}

	[Fact]
	public void DeveloperToolsDoTheirWork () {
		Do ("wait 0.1", "enable SingleWeapon", "wait 0.1", "tap Fire");
		// With SingleWeapon on, one shot leaves 3 charges, where the fire test leaves 4.
		Assert.Equal (3, PlayerPrefs.GetInt ("Charges0"));
		Do ("enable ChanceGenerator", "enable PartCol", "wait 0.5");
		string[] buckets = { "10", "35", "71", "108" };
		// The chance generator logs 10000 draws, each matching one of these bucket values, and
		// more than one bucket must be hit.
		Assert.Equal (10000, buckets.Sum (Logged));
		Assert.True (buckets.Count (b => Logged (b) > 0) > 1);
		Assert.True (Logged ("Particle Collision! Wall") > 0);
		Do ("enable PlayerPrefsCleaner");
		// The prefs cleaner leaves no saved prefs.
		Assert.Empty (PlayerPrefs.saved);
	}
}
