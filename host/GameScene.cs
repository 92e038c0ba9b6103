/*
 * Builds the whole game scene from code, then lets a text console act on it. Create runs through
 * Engine.Load and makes every object with a few helpers. It wires components together by setting
 * their public fields, so each object must exist before the field that points at it. Locals such
 * as fire, radar or upgrade are kept so the tutorial can be given them at the end. Command turns
 * one typed line into a change of input, time or scene state and answers with text, which is empty
 * on success. Named, Look and Prefs let those commands find objects by name and read back what the
 * screen and the saved preferences hold.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Elnonia.NativeGallery;
using Inapp;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the game's scene in code, as the engine loads it, and carries out the
/// player's typed commands (tap, press, wait, look, ...) on it.
/// </summary>
public static class GameScene {

	/// <summary>Loads the scene, unloading the one before.</summary>
	public static void Build () {
		// Create is passed as a delegate, not called here, so the objects are made whenever
		// Engine.Load invokes it.
		Engine.Load (Create);
	}

	/// <summary>
	/// Names matter after the build, because commands reach objects only through Named, which gives
	/// the first match; a name made more than once, such as Body in every ghost, Image in every
	/// gallery picture, or PointA and Line0 in both beams, reaches only one copy.
	/// </summary>
	static void Create () {
		// The player, the camera and what the camera carries.
		GameObject player = Make ("Player", null);
		player.AddComponent<Rigidbody> ();
		// As a child of the player with a zero local offset, the camera stays at the player's
		// position as the player moves.
		GameObject cam = Make ("MainCamera", player.transform);
		cam.tag = "MainCamera";
		Camera camera = cam.AddComponent<Camera> ();
		MoveDetector move = player.AddComponent<MoveDetector> ();
		move.cameraRotator = cam.transform;
		player.AddComponent<RotationDetector> ().cameraRotator = cam.transform;

		// The offset (0.3, -0.3, 0.6) in the camera's local axes puts the gun holder right of,
		// below and in front of the view; Beam reuses these numbers for its first point.
		GameObject gun = Make ("GunHolder", cam.transform, 0.3f, -0.3f, 0.6f);
		gun.AddComponent<GunRotationAdder> ().cam = cam.transform;
		gun.AddComponent<PositionRandomizer> ();
		GameObject[] guns = { Make ("Gun0", gun.transform), Make ("Gun1", gun.transform) };
		// The three arrays run parallel to guns: index 0 holds Gun0's animation, transform and
		// lamp renderer, index 1 holds Gun1's, and GunSelector gets the same guns array, so an
		// index names one gun in every component.
		WeaponShoot shoot = gun.AddComponent<WeaponShoot> ();
		shoot.gunAnimation = new Animation[2];
		shoot.gunModel = new Transform[2];
		shoot.dispsGun = new MeshRenderer[2];
		for (int i = 0; i < 2; i++) {
			shoot.gunAnimation [i] = guns [i].AddComponent<Animation> ();
			shoot.gunModel [i] = guns [i].transform;
			shoot.dispsGun [i] = Lamps ("Lamps" + i, guns [i].transform);
		}
		gun.AddComponent<GunSelector> ().guns = guns;
		// Beam0 gets five lines and Beam1 one; inside Beam that count also picks the generator
		// class.
		cam.AddComponent<WeaponActivator> ().weapons = new[] { Beam ("Beam0", cam.transform, 5), Beam ("Beam1", cam.transform, 1) };

		GameObject webCam = Make ("WebCam", cam.transform, 0f, 0f, 20f);
		webCam.AddComponent<MeshRenderer> ();
		webCam.AddComponent<WebCamProjector> ();
		// Backdrop sits on the very spot of WebCam, 20 units ahead of the camera; the Cam widget
		// later gets webCam as its webCam and backdrop in objectsToDisable.
		GameObject backdrop = Make ("Backdrop", cam.transform, 0f, 0f, 20f);
		backdrop.AddComponent<MeshRenderer> ();

		Make ("CatchPoint", null).AddComponent<DposGetter> ();
		Make ("Follower", null).AddComponent<Follower> ().target = cam.transform;

		// The ghosts, 25 objects: the generator uses and hides those with a weight; the others start hidden.
		GameObject ghosts = Make ("Ghosts", null);
		GhostGenerator generator = ghosts.AddComponent<GhostGenerator> ();
		generator.ghostObjs = new GameObject[25];
		for (int i = 0; i < 25; i++) {
			// Names run Ghost1 to Ghost25 while slots run 0 to 24, so ghostObjs[0] is Ghost1 and
			// Named("Ghost5") gives the object in slot 4.
			GameObject g = Make ("Ghost" + (i + 1), ghosts.transform);
			g.tag = "ghost";
			g.AddComponent<Collider> ();
			g.AddComponent<Animator> ();
			Make ("Body", g.transform).AddComponent<MeshRenderer> ();
			// Reads row i, column 1 of GhostGenerator.p, which therefore needs at least 25 rows
			// and two columns, or this line throws IndexOutOfRangeException.
			g.SetActive (GhostGenerator.p [i, 1] > 0f);
			generator.ghostObjs [i] = g;
		}
		ghosts.AddComponent<GhostOperator> ();

		// Prefabs: under an inactive parent, they run only once instantiated.
		GameObject prefabs = Make ("Prefabs", null);
		prefabs.SetActive (false);
		GameObject flash = Make ("Flash", prefabs.transform);
		flash.AddComponent<ParticleSystem> ();
		flash.AddComponent<ParticleImploder> ().targetPoint = gun.transform;
		GameObject vanish = Make ("Vanish", prefabs.transform);
		vanish.AddComponent<ParticleSystem> ();
		GameObject noInternet = Make ("NoInternet", prefabs.transform);
		noInternet.AddComponent<UILabel> ().text = "No internet connection";
		GameObject effects = Make ("Effects", null);
		effects.AddComponent<FlashOperator> ().prefab = new[] { flash };
		effects.AddComponent<HideOperator> ().prefab = new[] { vanish };
		// NoInternet stays under the inactive Prefabs parent, so the object handed to
		// InternetChecker as message is hidden as built, whatever its own active flag says.
		Make ("InternetChecker", null).AddComponent<InternetChecker> ().message = noInternet;

		// Sound.
		BlasterSoundPlay sound = Make ("BlasterSound", null).AddComponent<BlasterSoundPlay> ();
		sound.gameObject.AddComponent<AudioSource> ();
		sound.begin = Clip ("BlasterBegin", 0.1f);
		sound.loop = Clip ("BlasterLoop", 1f);
		sound.end = Clip ("BlasterEnd", 0.3f);
		GameObject music = Make ("Music", null);
		MusicOperator musicOperator = music.AddComponent<MusicOperator> ();
		GameObject heaven = Make ("Heaven", music.transform), neutral = Make ("Neutral", music.transform), hell = Make ("Hell", music.transform);
		// The order of au (heaven, neutral, hell) is the order of the styles array in the settings
		// panel, whose MusicTestClick ids 0 to 2 thus line up with these indices.
		musicOperator.au = new[] { heaven.AddComponent<AudioSource> (), neutral.AddComponent<AudioSource> (), hell.AddComponent<AudioSource> () };
		// Each music player gets one 60-second and one 90-second clip, that is 2,646,000 and
		// 3,969,000 samples at 44100 Hz.
		heaven.AddComponent<HeavenPlayer> ().clips = new[] { Clip ("Heaven0", 60f), Clip ("Heaven1", 90f) };
		neutral.AddComponent<NeutralPlayer> ().clips = new[] { Clip ("Neutral0", 60f), Clip ("Neutral1", 90f) };
		hell.AddComponent<HellPlayer> ().clips = new[] { Clip ("Hell0", 60f), Clip ("Hell1", 90f) };

		Make ("GlobalEventManager", null).AddComponent<GlobalEventManager> ();
		Make ("Words", null).AddComponent<Words> ();
		GameObject store = Make ("Store", null);
		store.AddComponent<InappShopInitiator> ();
		store.AddComponent<BannerChecker> ();
		store.AddComponent<InappHelp> ();

		// The interface.
		Transform ui = Make ("UI", null).transform;
		UIManager manager = Make ("UIManager", ui).AddComponent<UIManager> ();
		// Main is the only panel made with alpha 1; the others start at 0, and since Shown hides
		// whatever sits under a panel below 0.01, Look leaves their contents out right after the
		// build.
		manager.main = Panel ("Main", ui, 1f);
		Transform main = manager.main.transform;
		GameObject fire = Button ("Fire", Make ("FireHolder", Make ("FireRoot", main, 0f, -700f).transform).transform, 110, 20);
		// Radar is made with Widget rather than Button, so it carries no Click component, only the
		// RadarPress and TutorClick 30 added next.
		GameObject radar = Widget<UISprite> ("Radar", Make ("RadarHolder", main, -400f, -700f).transform).gameObject;
		radar.AddComponent<RadarPress> ();
		radar.AddComponent<TutorClick> ().id = 30;
		RadarMini mini = Make ("MiniRadar", main, -400f, 700f).AddComponent<RadarMini> ();
		mini.dot = Widget<UISprite> ("MiniDot", mini.transform).transform;
		mini.player = player.transform;
		Widget<UISprite> ("Sector", mini.transform).gameObject.AddComponent<SectorRotation> ().player = player.transform;
		// Click ids come in pairs: tabs and openers such as Profile use numbers ending in 0 (210,
		// 310, 410, 510, 610, 710), and each panel's back button uses the same number plus 1, as
		// 211 in ProfilePanel or 311 in WeaponsPanel.
		GameObject profile = Button ("Profile", main, 210, 50, 400f, 700f);
		CameraActivator camButton = Widget<UILabel> ("Cam", main, 400f, -500f).gameObject.AddComponent<CameraActivator> ();
		camButton.webCam = webCam;
		camButton.objectsToDisable = new[] { backdrop };
		// Button returns the GameObject, so GetComponent fetches the UISprite that Widget put on
		// it; this one has Click id 111 and no TutorClick.
		shoot.display = Button ("Energy", main, 111, 0, 300f, -700f).GetComponent<UISprite> ();
		// Click goes straight onto a label here, because Button would have made a sprite; the
		// PlasmaFly label below becomes its child.
		GameObject plasma = Click (Widget<UILabel> ("Plasma", main, -200f, 800f).gameObject, 113);
		plasma.AddComponent<GhostCountSetter> ();
		Widget<UILabel> ("PlasmaFly", plasma.transform);
		Widget<UILabel> ("Gold", main, 200f, 800f).gameObject.AddComponent<GoldCountSetter> ();
		Widget<UISprite> ("Wisp1", main).gameObject.AddComponent<RandomGhost> ();
		Widget<UISprite> ("Wisp2", main).gameObject.AddComponent<RandomGhost> ();
		GetObjectBounds aim = Make ("Aim", main).AddComponent<GetObjectBounds> ();
		aim.cam = camera;
		aim.LT = Widget<UISprite> ("LT", aim.transform).transform;
		aim.LB = Widget<UISprite> ("LB", aim.transform).transform;
		aim.RT = Widget<UISprite> ("RT", aim.transform).transform;
		aim.RB = Widget<UISprite> ("RB", aim.transform).transform;
		aim.sight = Widget<UISprite> ("Sight", aim.transform).transform;
		aim.sight2 = Widget<UISprite> ("Sight2", aim.transform).transform;
		// MoveDetector was added near the top, before any UI existed, so its label can only be
		// filled in now.
		move.textData = Widget<UILabel> ("MoveData", main, 0f, 500f);
		// Banner and the shop's NoAds share the SKU no_ads and both carry PurchaseDisabler; no_ads
		// does not start with gold, so Pack marks it as not consumable.
		GameObject banner = Pack ("Banner", main, "no_ads", 0f, -900f);
		banner.AddComponent<Inapp1Handler> ();
		banner.AddComponent<CrossReaction> ();
		banner.AddComponent<PurchaseDisabler> ();

		manager.panels = Panel ("Panels", ui, 0f);
		manager.modeSprites = new UISprite[4];
		string[] tabs = { "TabProfile", "TabWeapons", "TabShop", "TabSettings" };
		for (int i = 0; i < 4; i++) {
			// Tab i takes its Click id from the inline array and sits at x = -400 + 270 i, y =
			// -900. That gives TabProfile at -400 with 210, TabWeapons at -130 with 310, TabShop
			// at 140 with 410 and TabSettings at 410 with 610. A tutorId of 0 leaves them without
			// TutorClick.
			manager.modeSprites [i] = Button (tabs [i], manager.panels.transform, new[] { 210, 310, 410, 610 } [i], 0, -400f + 270f * i, -900f).GetComponent<UISprite> ();
		}

		manager.profile = Panel ("ProfilePanel", ui, 0f);
		Transform p = manager.profile.transform;
		Widget<UILabel> ("ProfileTitle", p).gameObject.AddComponent<ProfileText> ();
		Button ("ProfileBack", p, 211);
		Button ("ProfileGold", p, 220);
		Button ("ProfileStats", p, 230);
		Button ("ProfileBestiary", p, 240);
		Button ("Rating", p, 510);
		GameObject avatar = Widget<UITexture> ("Avatar", p, 0f, 600f).gameObject;
		avatar.AddComponent<AvatarClick> ();
		avatar.AddComponent<AvatarImageReceiver> ();
		avatar.AddComponent<AvatarImageAspect> ();
		GameObject galleryObject = Make ("Gallery", p);
		// Gallery is switched off as built; its pictures and their listeners exist but stay
		// inactive until something enables it, such as an enable Gallery command.
		galleryObject.SetActive (false);
		EditorGalleryUI gallery = galleryObject.AddComponent<EditorGalleryUI> ();
		for (int i = 0; i < 3; i++) {
			GameObject item = Make ("Picture" + i, galleryObject.transform);
			Texture2D picture = new Texture2D (1, 1);
			picture.name = "Picture" + i;
			Make ("Image", item.transform).AddComponent<RawImage> ().texture = picture;
			// The lambda captures item, which is declared fresh in each pass, so each button
			// reports its own picture; the loop variable i is one shared variable, and capturing
			// it would give 3 to every listener. Once Gallery is enabled, a tap Picture1 command
			// reaches this listener through Button.onClick.
			item.AddComponent<Button> ().onClick.AddListener (() => gallery.OnGalleryItemClicked (item));
		}
		Widget<UILabel> ("HunterName", p).gameObject.AddComponent<UserNameText> ();
		Widget<UILabel> ("YourNameCaption", p).gameObject.AddComponent<YourName> ();
		Widget<UILabel> ("StatsCaption", p).gameObject.AddComponent<YourStatsText> ();
		Widget<UILabel> ("LocationCaption", p).gameObject.AddComponent<LocationText> ();
		UILabel city = Widget<UILabel> ("City", p);
		city.gameObject.AddComponent<CityText> ();
		city.gameObject.AddComponent<LocationService> ().label = city;
		Widget<UILabel> ("GhostsCaughtCaption", p).gameObject.AddComponent<GhostCaughtText> ();
		Widget<UILabel> ("GhostsCaught", p).gameObject.AddComponent<GhostCountScript> ();
		Widget<UILabel> ("UserLevel", p).gameObject.AddComponent<UserLevelScript> ();
		Widget<UISprite> ("GhostLine", p).gameObject.AddComponent<GhostLineSetter> ();
		// WeaponShop and Bestiary are each nested in a holder that carries the offset, and both
		// are kept for the tutorial's wpnShopBut and bestiaryBut at the end.
		GameObject weaponShop = Button ("WeaponShop", Make ("WeaponShopHolder", p, 0f, -300f).transform, 310, 51);
		GameObject bestiary = Button ("Bestiary", Make ("BestiaryHolder", p, 0f, -500f).transform, 710, 81);

		manager.weapons = Panel ("WeaponsPanel", ui, 0f);
		Transform w = manager.weapons.transform;
		Widget<UILabel> ("WeaponsTitle", w).gameObject.AddComponent<WeaponsText> ();
		Button ("WeaponsBack", w, 311);
		Widget<UISprite> ("Left", w, -400f, 0f).gameObject.AddComponent<LeftButClick> ();
		Widget<UISprite> ("Right", w, 400f, 0f).gameObject.AddComponent<RightButClick> ();
		Widget<UILabel> ("BlasterName", w).gameObject.AddComponent<BlasterNameText> ();
		GameObject buyWeapon = Widget<UISprite> ("BuyWeapon", w).gameObject;
		buyWeapon.AddComponent<BuyWeaponClick> ();
		// The weapon price of 45 sits on the cost label's CostGoldCoins, not on BuyWeaponClick.
		Widget<UILabel> ("BuyWeaponCost", buyWeapon.transform).gameObject.AddComponent<CostGoldCoins> ().cost = 45;
		GameObject upgradeRoot = Make ("UpgradeRoot", w);
		upgradeRoot.AddComponent<UpgradeRootShower> ();
		GameObject upgrade = Widget<UISprite> ("Upgrade", upgradeRoot.transform, 0f, -400f).gameObject;
		upgrade.AddComponent<UpgradeWeaponClick> ();
		upgrade.AddComponent<TutorClick> ().id = 60;
		Widget<UILabel> ("UpgradeLabel", upgrade.transform).gameObject.AddComponent<UpgradeText> ();
		Widget<UILabel> ("MaxChargesCaption", w).gameObject.AddComponent<MaximumChargesText> ();
		Widget<UILabel> ("CulldownCaption", w).gameObject.AddComponent<CulldownText> ();
		Widget<UILabel> ("NotEnough", w).gameObject.AddComponent<NotEnoughMoney> ();
		// Weapons3DRoot hangs from the UI root, beside the panels rather than inside WeaponsPanel;
		// Weapons3DHider gets the Weapons3D group and Weapons3DShifter its two children, indexed 0
		// and 1.
		GameObject hider = Make ("Weapons3DRoot", ui);
		GameObject wpns3D = Make ("Weapons3D", hider.transform);
		hider.AddComponent<Weapons3DHider> ().wpns3D = wpns3D;
		hider.AddComponent<Weapons3DShifter> ().weapons = new[] { Make ("Weapon3D0", wpns3D.transform), Make ("Weapon3D1", wpns3D.transform) };

		manager.shop = Panel ("ShopPanel", ui, 0f);
		Transform s = manager.shop.transform;
		Widget<UILabel> ("ShopTitle", s).gameObject.AddComponent<ShopText> ();
		Widget<UILabel> ("GoldShopTitle", s).gameObject.AddComponent<GoldShopText> ();
		Button ("ShopBack", s, 411);
		// Gold packs stack from y 400 down to 0, and each gets SKU gold_<n> and cost n, so Gold10
		// is the consumable gold_10 at cost 10.
		GameObject gold10 = Gold (s, 10, 400f);
		gold10.AddComponent<MyHandler1> ();
		gold10.AddComponent<Example> ();
		Gold (s, 25, 200f).AddComponent<MyHandler2> ();
		Gold (s, 50, 0f).AddComponent<MyHandler3> ();
		GameObject noAds = Pack ("NoAds", s, "no_ads", 0f, -200f);
		noAds.AddComponent<NoAdsText> ();
		noAds.AddComponent<MyHandler4> ();
		noAds.AddComponent<PurchaseDisabler> ();
		// full_pack lacks the gold prefix, so, like no_ads, it is bought as non-consumable.
		GameObject fullPack = Pack ("FullPack", s, "full_pack", 0f, -400f);
		fullPack.AddComponent<FullPackText> ();
		fullPack.AddComponent<MyHandler5> ();

		manager.rating = Panel ("RatingPanel", ui, 0f);
		Button ("RatingBack", manager.rating.transform, 511);
		manager.settings = Panel ("SettingsPanel", ui, 0f);
		Button ("SettingsBack", manager.settings.transform, 611);
		string[] styles = { "MusicHeaven", "MusicNeutral", "MusicHell" };
		for (int i = 0; i < 3; i++) {
			// The three music sprites stand at y 0, 200 and 400 and carry ids 0, 1 and 2 in
			// heaven, neutral, hell order.
			Widget<UISprite> (styles [i], manager.settings.transform, 0f, 200f * i).gameObject.AddComponent<MusicTestClick> ().id = i;
		}
		manager.bestiary = Panel ("BestiaryPanel", ui, 0f);
		Button ("BestiaryBack", manager.bestiary.transform, 711);

		// The pop-ups, shown by scale.
		manager.mainRadar = Make ("BigRadar", ui).transform;
		// Pop-ups hang from the UI root rather than from a panel, so no panel alpha hides them;
		// Shown drops them only when they are inactive or scaled to zero on x.
		manager.mainRadar.gameObject.AddComponent<RadarBig> ().donorDot = Widget<UISprite> ("BigDot", manager.mainRadar).gameObject;
		Button ("RadarBack", manager.mainRadar, 100);
		manager.cantCatchPush = Make ("CantCatch", ui).transform;
		manager.cantCatchPush.gameObject.AddComponent<ShowCantCatchAlert> ();
		Widget<UILabel> ("CantCatchText", manager.cantCatchPush).gameObject.AddComponent<YouCantCatchText> ();
		GameObject dontShow = Widget<UISprite> ("DontShow", manager.cantCatchPush).gameObject;
		dontShow.AddComponent<DontShowGhostAlertClick> ();
		Widget<UILabel> ("DontShowText", dontShow.transform).gameObject.AddComponent<DontShowAgainText> ();
		// OkLabel is made as a child of the CantCatchOk button, which takes Click id 114.
		Widget<UILabel> ("OkLabel", Button ("CantCatchOk", manager.cantCatchPush, 114).transform).gameObject.AddComponent<OkText> ();
		manager.powerPush = Make ("Power", ui).transform;
		Button ("PowerBack", manager.powerPush, 112);
		manager.weaponUpgradePush = Make ("UpgradePush", ui).transform;
		Transform u = manager.weaponUpgradePush;
		Widget<UILabel> ("UpgradeQuestion", u).gameObject.AddComponent<DoYuoWantUpgradeText> ();
		Widget<UILabel> ("UpgradeCost", u).gameObject.AddComponent<UpgradeCostText> ();
		GameObject forGold = Widget<UISprite> ("BuyForGold", u, -200f, 0f).gameObject;
		forGold.AddComponent<BuyForGoldClick> ();
		forGold.AddComponent<UpgradeButtonClick> ();
		GameObject forPlasma = Widget<UISprite> ("BuyForPlasma", u, 200f, 0f).gameObject;
		forPlasma.AddComponent<BuyForPlasmaClick> ();
		forPlasma.AddComponent<UpgradeButtonClick> ();
		Button ("UpgradeBack", u, 321);

		// The tutorial, over everything.
		TutorialManager tutorial = Make ("Tutorial", ui).AddComponent<TutorialManager> ();
		// Screen.width and Screen.height are read once, at build, so the spotlight keeps that
		// size; with the Screen shown here that is always 1080 by 1920.
		UITexture spotlight = Widget<UITexture> ("Spotlight", tutorial.transform);
		spotlight.width = Screen.width;
		spotlight.height = Screen.height;
		tutorial.clipper = spotlight.gameObject.AddComponent<TextureMaskClipper> ();
		tutorial.hole = Widget<UISprite> ("Hole", tutorial.transform).transform;
		// With Click id 0, these two buttons carry only TutorClick (10 for TutStart, 40 for
		// TutProceed), and both sit at (0, -300) in the tutorial.
		tutorial.startBut = Button ("TutStart", tutorial.transform, 0, 10, 0f, -300f).transform;
		tutorial.proceedBut = Button ("TutProceed", tutorial.transform, 0, 40, 0f, -300f).transform;
		tutorial.descrRoot = Make ("TutDescr", tutorial.transform).transform;
		tutorial.descrLabel = Widget<UILabel> ("TutHint", tutorial.descrRoot);
		tutorial.wpnBut = fire.transform;
		tutorial.radarBut = radar.transform;
		tutorial.profileBut = profile.transform;
		tutorial.wpnShopBut = weaponShop.transform;
		tutorial.wpnUpgradeBut = upgrade.transform;
		tutorial.bestiaryBut = bestiary.transform;

		// Developer tools, each on an inactive object of its own.
		Tool ("PlayerPrefsCleaner").AddComponent<PlayerPrefsCleaner> ();
		Tool ("ChanceGenerator").AddComponent<ChanceGenerator> ();
		GameObject partCol = Tool ("PartCol");
		// PartCol sits 50 units below the origin, and its Wall child shares that spot.
		partCol.transform.position = new Vector3 (0f, -50f, 0f);
		ParticleSystem particles = partCol.AddComponent<ParticleSystem> ();
		particles.loop = true;
		particles.sendCollisionMessages = true;
		partCol.AddComponent<PartCol> ();
		Make ("Wall", partCol.transform).AddComponent<Collider> ().size = 2f * Vector3.one;
		// WeaponShoot1 takes a single animation, model and lamp renderer instead of WeaponShoot's
		// arrays of two.
		WeaponShoot1 single = Tool ("SingleWeapon").AddComponent<WeaponShoot1> ();
		GameObject singleGun = Make ("SingleGun", single.transform);
		single.gunAnimation = singleGun.AddComponent<Animation> ();
		single.gunModel = singleGun.transform;
		single.dispsGun = Lamps ("SingleLamps", singleGun.transform);
	}

	static GameObject Make (string name, Transform parent, float x = 0f, float y = 0f, float z = 0f) {
		GameObject go = new GameObject (name);
		// The parent is set before localPosition so the given coordinates end up as an offset from
		// the parent; a null parent makes a root object, where local and world positions agree.
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	static T Widget<T> (string name, Transform parent, float x = 0f, float y = 0f) where T : Component {
		return Make (name, parent, x, y).AddComponent<T> ();
	}

	static UIPanel Panel (string name, Transform parent, float alpha) {
		UIPanel panel = Widget<UIPanel> (name, parent);
		panel.alpha = alpha;
		return panel;
	}

	static GameObject Click (GameObject go, int id) {
		// Returns the same object so calls can be chained, as for the Plasma label.
		go.AddComponent<Click> ().id = id;
		return go;
	}

	/// <summary>A button sprite with its Click id and, for the tutorial, a TutorClick id (0: none).</summary>
	static GameObject Button (string name, Transform parent, int id, int tutorId = 0, float x = 0f, float y = 0f) {
		// Worked through: Fire with (110, 20) gets Click 110 and TutorClick 20, TutStart with (0,
		// 10) gets only TutorClick 10, and ProfileBack with 211 gets only Click 211.
		GameObject go = Widget<UISprite> (name, parent, x, y).gameObject;
		if (id != 0) {
			Click (go, id);
		}
		if (tutorId != 0) {
			go.AddComponent<TutorClick> ().id = tutorId;
		}
		return go;
	}

	/// <summary>A purchase of the SKU: a label whose Button's tap starts the purchase.</summary>
	static GameObject Pack (string name, Transform parent, string sku, float x, float y) {
		GameObject go = Widget<UILabel> (name, parent, x, y).gameObject;
		InappPurchase purchase = go.AddComponent<InappPurchase> ();
		purchase.mySKU = sku;
		// Consumability follows the SKU prefix: gold_10, gold_25 and gold_50 are consumable,
		// no_ads and full_pack are not; the buy button copies the flag so both components agree.
		purchase.isConsunable = sku.StartsWith ("gold");
		InappBuyButton buy = go.AddComponent<InappBuyButton> ();
		buy.mySKU = sku;
		buy.isConsunable = purchase.isConsunable;
		// The listener is bound to this object's own InappBuyButton, so a tap command, which
		// invokes Button.onClick, starts the purchase for mySKU.
		go.AddComponent<Button> ().onClick.AddListener (buy.InitPurchase);
		return go;
	}

	static GameObject Gold (Transform parent, int gold, float y) {
		GameObject go = Pack ("Gold" + gold, parent, "gold_" + gold, 0f, y);
		go.AddComponent<CostGoldCoins> ().cost = gold;
		return go;
	}

	/// <summary>A beam in front of the camera: its lines, its trigger collider and its catch.</summary>
	static GameObject Beam (string name, Transform camera, int lines) {
		GameObject beam = Make (name, camera, 0f, 0f, 6f);
		Collider trigger = beam.AddComponent<Collider> ();
		trigger.isTrigger = true;
		trigger.size = new Vector3 (2f, 2f, 10f);
		beam.AddComponent<GunAttackTrigger> ();
		Transform[] points = new Transform[4];
		for (int i = 0; i < 4; i++) {
			// With the beam unrotated and unscaled, the points land at camera-space depths 0.6,
			// 3.6, 6.6 and 9.6 (6 plus 3 i - 5.4). Only PointA also gets (0.3, -0.3), so it
			// matches the gun holder's offset.
			points [i] = Make ("Point" + "ABCD" [i], beam.transform, i == 0 ? 0.3f : 0f, i == 0 ? -0.3f : 0f, 3f * i - 5.4f).transform;
		}
		LineRenderer[] blasters = new LineRenderer[lines];
		for (int i = 0; i < lines; i++) {
			blasters [i] = Make ("Line" + i, beam.transform).AddComponent<LineRenderer> ();
		}
		// Exactly 5 lines picks BlasterGeneratorBig; 1, as Beam1 has, or any other count picks
		// BlasterGeneratorBig2, which is given the same four points and lines.
		if (lines == 5) {
			BlasterGeneratorBig big = beam.AddComponent<BlasterGeneratorBig> ();
			big.pointA = points [0]; big.pointB = points [1]; big.pointC = points [2]; big.pointD = points [3];
			big.blasters = blasters;
		} else {
			BlasterGeneratorBig2 big = beam.AddComponent<BlasterGeneratorBig2> ();
			big.pointA = points [0]; big.pointB = points [1]; big.pointC = points [2]; big.pointD = points [3];
			big.blasters = blasters;
		}
		return beam;
	}

	static MeshRenderer Lamps (string name, Transform parent) {
		MeshRenderer lamps = Make (name, parent).AddComponent<MeshRenderer> ();
		// Each lamp renderer gets three Material objects of its own, so no slot is shared between
		// Gun0 and Gun1.
		lamps.materials = new[] { new Material (), new Material (), new Material () };
		return lamps;
	}

	static AudioClip Clip (string name, float seconds) {
		// The sample count is seconds times 44100, cast down to an int, so 0.1 s gives 4410
		// samples and 90 s gives 3,969,000, in one channel at 44100 Hz and not streamed.
		return AudioClip.Create (name, (int)(seconds * 44100), 1, 44100, false);
	}

	static GameObject Tool (string name) {
		GameObject go = Make (name, null);
		go.SetActive (false);
		return go;
	}

	/// <summary>Any object of the scene by name, inactive ones included.</summary>
	public static GameObject Named (string name) {
		// Searches every Transform, on active and inactive objects alike, and takes the first
		// whose name matches exactly, so with repeated names the order of that list decides; no
		// match gives null.
		Transform t = Array.Find (Resources.FindObjectsOfTypeAll<Transform> (), x => x.name == name);
		return t ? t.gameObject : null;
	}

	/// <summary>Carries out one command line and returns what it prints.</summary>
	public static string Command (string line) {
		// Splitting drops empty entries, so extra spaces do not count as arguments, and a blank
		// line returns empty at once.
		string[] a = line.Trim ().Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) {
			return "";
		}
		// Arguments are parsed in the invariant culture, so 0.5 works on any machine, while 0,5
		// throws FormatException, which is caught below.
		Func<int, float> f = i => float.Parse (a [i], CultureInfo.InvariantCulture);
		try {
			// The switch key is the verb plus the argument count, so wait 2 becomes wait/1, while
			// tap Fire now becomes tap/2, which no case matches and which falls through to Unknown
			// command.
			switch (a [0] + "/" + (a.Length - 1)) {
				case "wait/1": Engine.Run (f (1)); return "";
				case "look/0": return Look ();
				case "prefs/0": return Prefs ();
				// For example, gps 10 20 hands 10 and 20 to SetFix, which also marks location as
				// enabled by the user.
				case "gps/2": Input.location.SetFix (f (1), f (2)); return "";
				// Only this command changes reachability, and no command sets it back.
				case "offline/0": Application.internetReachability = NetworkReachability.NotReachable; return "";
				// The four numbers go into the Quaternion in x, y, z, w order.
				case "gyro/4": Input.gyro.attitude = new Quaternion (f (1), f (2), f (3), f (4)); return "";
				case "accel/3": Input.acceleration = new Vector3 (f (1), f (2), f (3)); return "";
				case "cross/0": AMEvents.Ad.ClickCross (); return "";
				case "key/1":
					KeyCode key;
					// Enum.TryParse is case-sensitive here and also accepts numbers, so key Return
					// and key 1 both succeed, while key return fails.
					if (!Enum.TryParse (a [1], out key)) {
						return "Unknown key: " + a [1];
					}
					Input.PressKey (key);
					return "";
				case "tap/1": case "press/1": case "release/1": case "enable/1": case "disable/1":
					// Named also finds inactive objects, so enable and disable can reach them,
					// while tap, press and release answer "is not active" for those.
					GameObject go = Named (a [1]);
					if (!go) {
						return "Unknown object: " + a [1];
					} else if (a [0].EndsWith ("able")) {
						go.SetActive (a [0] == "enable");
					} else if (!go.activeInHierarchy) {
						return a [1] + " is not active";
					} else if (a [0] == "tap") {
						// A tap reaches both click paths: SendMessage("OnClick"), then the uGUI
						// Button's onClick when the object has one, as Pack objects and gallery
						// items do.
						go.SendMessage ("OnClick");
						Button button = go.GetComponent<Button> ();
						if (button) {
							button.onClick.Invoke ();
						}
					} else {
						// press sends OnPress(true) and release sends OnPress(false).
						go.SendMessage ("OnPress", a [0] == "press");
					}
					return "";
			}
		} catch (FormatException) {
			// Any argument that float.Parse rejects ends here, and the whole line is reported.
			return "Not a number in: " + line;
		}
		return "Unknown command: " + line;
	}

	/// <summary>What is on screen: each shown panel and widget, then each active ghost.</summary>
	static string Look () {
		StringBuilder b = new StringBuilder ();
		// Walks every MonoBehaviour, inactive ones included, and keeps only the UIPanel and
		// UIWidget instances that Shown accepts, each printed on a line of its own.
		foreach (MonoBehaviour m in Resources.FindObjectsOfTypeAll<MonoBehaviour> ()) {
			if (!(m is UIPanel || m is UIWidget) || !Shown (m.transform)) {
				continue;
			}
			// A line starts with the type and object name, as UISprite Energy, followed by what
			// that type adds.
			b.Append (m.GetType ().Name).Append (' ').Append (m.name);
			UIWidget widget = m as UIWidget;
			if (m is UIPanel) {
				b.AppendFormat (CultureInfo.InvariantCulture, " alpha {0:F2}", ((UIPanel)m).alpha);
			} else if (m is UILabel) {
				// Newlines in label text are written as a backslash and n, so one label never
				// spans two output lines.
				b.Append (" \"").Append (((UILabel)m).text.Replace ("\n", "\\n")).Append ('"');
			} else if (m is UISprite) {
				// Sprites print their sprite name and their fillAmount to two decimals with a dot,
				// as fill 0.50.
				b.AppendFormat (CultureInfo.InvariantCulture, " {0} fill {1:F2}", ((UISprite)m).spriteName, ((UISprite)m).fillAmount);
			} else if (m is UITexture && ((UITexture)m).mainTexture) {
				b.Append (' ').Append (((UITexture)m).mainTexture.name);
			}
			if (widget) {
				b.Append (' ').Append (widget.color);
			}
			b.AppendLine ();
		}
		// Ghosts come from GhostGenerator._ghosts rather than from the scene walk, and only the
		// Active ones print, with Id, position and ObjectColor.
		foreach (Ghost g in GhostGenerator._ghosts) {
			if (g.Active) {
				b.AppendLine ("Ghost " + g.Id + " at " + g.Tr.position + " " + g.ObjectColor);
			}
		}
		// TrimEnd drops the last line break, so an empty screen gives an empty string.
		return b.ToString ().TrimEnd ();
	}

	/// <summary>Active, not scaled to nothing, and on no panel faded out.</summary>
	static bool Shown (Transform t) {
		// Only the x scale is tested: a pop-up scaled to zero on x vanishes from Look, while one
		// flattened only on y still counts.
		if (!t.gameObject.activeInHierarchy || t.lossyScale.x == 0f) {
			return false;
		}
		// Only ancestors are checked, not t itself, so right after the build the line UIPanel
		// Panels alpha 0.00 is listed while its tabs are not. An alpha of 0.005 hides, 0.02 does
		// not.
		for (Transform up = t.parent; up != null; up = up.parent) {
			UIPanel panel = up.GetComponent<UIPanel> ();
			if (panel && panel.alpha < 0.01f) {
				return false;
			}
		}
		return true;
	}

	static string Prefs () {
		List<string> lines = new List<string> ();
		// PlayerPrefs.saved is sorted by key, so the lines come out in key order, and with nothing
		// saved the result is empty.
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.saved) {
			lines.Add (pref.Key + " = " + pref.Value);
		}
		return string.Join ("\n", lines);
	}
}
