/*
 * Runs the menu screens as a state machine. ReceiveClick maps click ids from
 * GlobalEventManager.click to state codes. SetState sets a target alpha per panel and the scale of
 * the radar and push pop-ups. Update eases each panel's alpha toward its target every frame. Every
 * change first raises hideWpn3D(true), and only WEAPONS follows it with false. Some states also
 * tint one mode sprite or request an interstitial ad.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public UIPanel panels;
	public UIPanel main;
	public UIPanel profile;
	public UIPanel weapons;
	public UIPanel shop;
	public UIPanel rating;
	public UIPanel settings;
	public UIPanel bestiary;

	/// <summary>
	/// Raised through SendHideWpn3D, which skips the call when there are no subscribers.
	/// </summary>
	public static event HideWpn3D hideWpn3D;

	public delegate void HideWpn3D(bool hide);

	/// <summary>
	/// Pop-ups shown at scale one and hidden at zero. States from PROFILE on set only
	/// weaponUpgradePush and leave the other three as they were.
	/// </summary>
	public Transform mainRadar;
	public Transform cantCatchPush;
	public Transform powerPush;
	public Transform weaponUpgradePush;

	/// <summary>
	/// Indexed by SpriteMode values; SetSpriteColor highlights one entry.
	/// </summary>
	public UISprite[] modeSprites;

	/// <summary>
	/// Targets only: SetState writes them, and Update fades each panel's real alpha toward them
	/// over several frames.
	/// </summary>
	private float panelsAlpha;
	private float mainAlpha;
	private float profileAlpha;
	private float weaponsAlpha;
	private float shopAlpha;
	private float ratingAlpha;
	private float settingsAlpha;
	private float bestiaryAlpha;

	/// <summary>
	/// The Lerp factor is speed*deltaTime: at 60 fps about 0.17 of the gap per frame, so about 94%
	/// is done after 0.25 s. Frames longer than 0.1 s reach the target at once.
	/// </summary>
	private float speed = 10f;

	private int state;

	private void Start()
	{
		state = 0;
		panelsAlpha = profileAlpha = weaponsAlpha = shopAlpha = ratingAlpha = settingsAlpha = bestiaryAlpha = 0f;
		mainAlpha = 1f;
		// Also zeroes the pop-up scales and raises hideWpn3D(true); the panels' real alphas fade
		// from their scene values.
		SetState(States.MAIN);
	}

	private void OnEnable()
	{
		GlobalEventManager.click += ReceiveClick;
	}

	private void OnDisable()
	{
		GlobalEventManager.click -= ReceiveClick;
	}

	/// <summary>
	/// Ids not listed are ignored. Most return buttons first re-enter their section's state, then
	/// MAIN, so each SetState raises hideWpn3D(true). The first call's side effects still run, e.g.
	/// leaving profile retints the gold sprite and requests an interstitial.
	/// </summary>
	private void ReceiveClick(int buttonId)
	{
		switch (buttonId)
		{
			case Buttons.comeBackFromRadar:
				SetState(States.MAIN);
				break;
			// Holding the radar button shows the radar and requests an interstitial; release hides
			// it again through MAIN.
			case Buttons.radarPress:
				SetState(States.RADAR);
				break;
			case Buttons.radarReleased:
				SetState(States.MAIN);
				break;
			case Buttons.plazmaGhostCountPush:
				SetState(States.CANT_CATCH);
				break;
			case Buttons.cantCatchComeBack:
				SetState(States.MAIN);
				break;
			case Buttons.plasmaCountPush:
				SetState(States.PLASMA_COUNT);
				break;
			case Buttons.powerCountComeBack:
				SetState(States.MAIN);
				break;
			case Buttons.profileButton:
				SetState(States.PROFILE);
				break;
			case Buttons.profileComeBack:
				SetState(States.PROFILE);
				SetState(States.MAIN);
				break;
			case Buttons.profileGoldButton:
				SetState(States.PROFILE_GOLD);
				break;
			case Buttons.profileStatsButton:
				SetState(States.PROFILE_STATS);
				break;
			case Buttons.profileBestiaryButton:
				SetState(States.PROFILE_BESTIARY_BUTTON);
				break;
			case Buttons.weaponsButton:
				SetState(States.WEAPONS);
				break;
			// WEAPONS raises hideWpn3D(false) and tints the weapons sprite, then MAIN raises true,
			// so listeners end with the weapon hidden.
			case Buttons.weaponsComeBack:
				SetState(States.WEAPONS);
				SetState(States.MAIN);
				// After leaving weapons, sends a change-left event while Weapon1 is not bought.
				if (PlayerPrefs.GetInt("Weapon1") == 0)
					GlobalEventManager.SendWpnChangeLeft();
				break;
			// WEAPONS_GOLD shows the upgrade pop-up but sends no hideWpn3D(false), so the 3D
			// weapon stays hidden.
			case Buttons.weaponsGoldButton:
				SetState(States.WEAPONS_GOLD);
				break;
			// Returns from WEAPONS_GOLD to WEAPONS, hiding the upgrade pop-up and raising
			// hideWpn3D(false) again.
			case Buttons.weaponsWeaponComeBack:
				SetState(States.WEAPONS);
				break;
			case Buttons.shopButton:
				SetState(States.SHOP);
				break;
			case Buttons.shopComeBack:
				SetState(States.SHOP);
				SetState(States.MAIN);
				break;
			case Buttons.ratingButton:
				SetState(States.RATING);
				break;
			case Buttons.ratingComeBack:
				SetState(States.RATING);
				SetState(States.MAIN);
				break;
			case Buttons.settingsButton:
				SetState(States.SETTINGS);
				break;
			case Buttons.settingsComeBack:
				SetState(States.SETTINGS);
				SetState(States.MAIN);
				break;
			case Buttons.bestiaryButton:
				SetState(States.BESTIARY);
				break;
			case Buttons.bestiaryComeBack:
				SetState(States.BESTIARY);
				SetState(States.MAIN);
				break;
		}
	}

	private void SendHideWpn3D(bool hide)
	{
		if (hideWpn3D != null)
			hideWpn3D(hide);
	}

	private void SetState(int newState)
	{
		// Always raised first; only the WEAPONS case raises false afterwards, so every other state
		// leaves the weapon hidden.
		SendHideWpn3D(true);

		// An unmatched code changes nothing but the hide event and is still stored in state.
		switch (newState)
		{
			// Codes 100 to 103 keep main opaque and differ only in which pop-up (none, radar,
			// cant-catch, power) has scale one.
			case States.MAIN:
				panelsAlpha = 0f;
				mainAlpha = 1f;
				profileAlpha = 0f;
				weaponsAlpha = 0f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				mainRadar.localScale = Vector3.zero;
				cantCatchPush.localScale = Vector3.zero;
				powerPush.localScale = Vector3.zero;
				weaponUpgradePush.localScale = Vector3.zero;
				break;

			case States.RADAR:
				panelsAlpha = 0f;
				mainAlpha = 1f;
				profileAlpha = 0f;
				weaponsAlpha = 0f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				mainRadar.localScale = Vector3.one;
				cantCatchPush.localScale = Vector3.zero;
				powerPush.localScale = Vector3.zero;
				weaponUpgradePush.localScale = Vector3.zero;
				AMEvents.Ad.Interstitial.ShowInterstitial();
				break;

			case States.CANT_CATCH:
				panelsAlpha = 0f;
				mainAlpha = 1f;
				profileAlpha = 0f;
				weaponsAlpha = 0f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				mainRadar.localScale = Vector3.zero;
				cantCatchPush.localScale = Vector3.one;
				powerPush.localScale = Vector3.zero;
				weaponUpgradePush.localScale = Vector3.zero;
				break;

			case States.PLASMA_COUNT:
				panelsAlpha = 0f;
				mainAlpha = 1f;
				profileAlpha = 0f;
				weaponsAlpha = 0f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				mainRadar.localScale = Vector3.zero;
				cantCatchPush.localScale = Vector3.zero;
				powerPush.localScale = Vector3.one;
				weaponUpgradePush.localScale = Vector3.zero;
				break;

			// Codes 200 to 203 show panels and profile. Only PROFILE tints the gold sprite and
			// requests an interstitial, so its sub-states keep the last tint.
			case States.PROFILE:
				panelsAlpha = 1f;
				mainAlpha = 0f;
				profileAlpha = 1f;
				weaponsAlpha = 0f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				weaponUpgradePush.localScale = Vector3.zero;
				SetSpriteColor(SpriteMode.gold);
				AMEvents.Ad.Interstitial.ShowInterstitial();
				break;

			case States.PROFILE_GOLD:
				panelsAlpha = 1f;
				mainAlpha = 0f;
				profileAlpha = 1f;
				weaponsAlpha = 0f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				weaponUpgradePush.localScale = Vector3.zero;
				break;

			case States.PROFILE_STATS:
				panelsAlpha = 1f;
				mainAlpha = 0f;
				profileAlpha = 1f;
				weaponsAlpha = 0f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				weaponUpgradePush.localScale = Vector3.zero;
				break;

			case States.PROFILE_BESTIARY_BUTTON:
				panelsAlpha = 1f;
				mainAlpha = 0f;
				profileAlpha = 1f;
				weaponsAlpha = 0f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				weaponUpgradePush.localScale = Vector3.zero;
				break;

			case States.WEAPONS:
				panelsAlpha = 1f;
				mainAlpha = 0f;
				profileAlpha = 0f;
				weaponsAlpha = 1f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				SetSpriteColor(SpriteMode.weapons);
				SendHideWpn3D(false);
				weaponUpgradePush.localScale = Vector3.zero;
				break;

			case States.WEAPONS_GOLD:
				panelsAlpha = 1f;
				mainAlpha = 0f;
				profileAlpha = 0f;
				weaponsAlpha = 1f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				weaponUpgradePush.localScale = Vector3.one;
				break;

			case States.SHOP:
				panelsAlpha = 1f;
				mainAlpha = 0f;
				profileAlpha = 0f;
				weaponsAlpha = 0f;
				shopAlpha = 1f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				SetSpriteColor(SpriteMode.shop);
				weaponUpgradePush.localScale = Vector3.zero;
				break;

			case States.RATING:
				panelsAlpha = 1f;
				mainAlpha = 0f;
				profileAlpha = 0f;
				weaponsAlpha = 0f;
				shopAlpha = 0f;
				ratingAlpha = 1f;
				settingsAlpha = 0f;
				bestiaryAlpha = 0f;
				// RATING reuses the shop highlight, and SETTINGS and BESTIARY below both use the
				// ad index.
				SetSpriteColor(SpriteMode.shop);
				weaponUpgradePush.localScale = Vector3.zero;
				break;

			case States.SETTINGS:
				panelsAlpha = 1f;
				mainAlpha = 0f;
				profileAlpha = 0f;
				weaponsAlpha = 0f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 1f;
				bestiaryAlpha = 0f;
				SetSpriteColor(SpriteMode.ad);
				weaponUpgradePush.localScale = Vector3.zero;
				break;

			case States.BESTIARY:
				panelsAlpha = 1f;
				mainAlpha = 0f;
				profileAlpha = 0f;
				weaponsAlpha = 0f;
				shopAlpha = 0f;
				ratingAlpha = 0f;
				settingsAlpha = 0f;
				bestiaryAlpha = 1f;
				SetSpriteColor(SpriteMode.ad);
				weaponUpgradePush.localScale = Vector3.zero;
				break;
		}
		state = newState;
	}

	/// <summary>
	/// The sprite at index mode turns light blue (54, 194, 255) and all others white; an index
	/// outside the array leaves all white.
	/// </summary>
	private void SetSpriteColor(int mode)
	{
		for (int i = 0; i < modeSprites.Length; i++)
		{
			if (i == mode)
			{
				modeSprites[i].color = new Color(54f/255f,194f/255f,1f,1f);
			}
			else
			{
				modeSprites[i].color = Color.white;
			}
		}
	}

	/// <summary>
	/// Runs every frame even when targets are reached, so a panel alpha set elsewhere is pulled
	/// back to its target.
	/// </summary>
	private void Update()
	{
		panels.alpha = Mathf.Lerp(panels.alpha, panelsAlpha, speed * Time.deltaTime);
		main.alpha = Mathf.Lerp(main.alpha, mainAlpha, speed * Time.deltaTime);
		profile.alpha = Mathf.Lerp(profile.alpha, profileAlpha, speed * Time.deltaTime);
		weapons.alpha = Mathf.Lerp(weapons.alpha, weaponsAlpha, speed * Time.deltaTime);
		shop.alpha = Mathf.Lerp(shop.alpha, shopAlpha, speed * Time.deltaTime);
		rating.alpha = Mathf.Lerp(rating.alpha, ratingAlpha, speed * Time.deltaTime);
		settings.alpha = Mathf.Lerp(settings.alpha, settingsAlpha, speed * Time.deltaTime);
		bestiary.alpha = Mathf.Lerp(bestiary.alpha, bestiaryAlpha, speed * Time.deltaTime);
	}

	/// <summary>
	/// Codes grouped by hundreds per screen, with sub-screens in the last digit.
	/// </summary>
	private static class States
	{
		public const int MAIN = 100;

		public const int RADAR = 101;
		public const int CANT_CATCH = 102;
		public const int PLASMA_COUNT = 103;

		public const int PROFILE = 200;
		public const int PROFILE_GOLD = 201;
		public const int PROFILE_STATS = 202;
		public const int PROFILE_BESTIARY_BUTTON = 203;

		public const int WEAPONS = 300;
		public const int WEAPONS_GOLD = 301;

		public const int SHOP = 400;

		public const int RATING = 500;

		public const int SETTINGS = 600;

		public const int BESTIARY = 700;
	}

	/// <summary>
	/// Grouped by the same hundreds as States. Most return ids are one above the matching open id,
	/// e.g. 210 and 211. 120 and 121 must equal RadarPress's constants.
	/// </summary>
	private static class Buttons
	{
		public const int comeBackFromRadar = 100;

		public const int plasmaCountPush = 111;
		public const int powerCountComeBack = 112;
		public const int plazmaGhostCountPush = 113;
		public const int cantCatchComeBack = 114;

		public const int radarPress = 120;
		public const int radarReleased = 121;

		public const int profileButton = 210;
		public const int profileComeBack = 211;
		public const int profileGoldButton = 220;
		public const int profileStatsButton = 230;
		public const int profileBestiaryButton = 240;

		public const int weaponsButton = 310;
		public const int weaponsComeBack = 311;
		public const int weaponsGoldButton = 320;
		public const int weaponsWeaponComeBack = 321;

		public const int shopButton = 410;
		public const int shopComeBack = 411;

		public const int ratingButton = 510;
		public const int ratingComeBack = 511;

		public const int settingsButton = 610;
		public const int settingsComeBack = 611;

		public const int bestiaryButton = 710;
		public const int bestiaryComeBack = 711;
	}

	/// <summary>
	/// Indices into modeSprites for SetSpriteColor.
	/// </summary>
	private static class SpriteMode
	{
		public const int gold = 0;
		public const int weapons = 1;
		public const int shop = 2;
		public const int ad = 3;
	}
}
