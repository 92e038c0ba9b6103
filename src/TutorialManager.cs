/*
 * Runs a tutorial as a chain of numbered steps. SetStep(n) sets the targets for the mask clipper's
 * size and position, the hole position, the description text, which buttons are shown, and the
 * TutorClick components on buttons. ReceiveTutorClick maps each tutClick id to the next step. Some
 * ids instead hide the UI with step 0 and set a flag that Update polls: ghost catches counted from
 * flash events, the Charges0 preference, or weapon-upgrade clicks. When the condition is met,
 * Update advances the step. The order is 10→20→one ghost→30→40→five ghosts→50→51→60→no
 * charges→70→five ghosts→80→81→an upgrade→90.
 */
using UnityEngine;
using System.Collections;


public class TutorialManager : MonoBehaviour
{

	public int step0;

	public Transform startBut;
	public Transform wpnBut;
	public Transform radarBut;
	public Transform proceedBut;
	public Transform profileBut;
	public Transform wpnShopBut;
	public Transform wpnUpgradeBut;
	public Transform bestiaryBut;
	public Transform hole;

	public Transform descrRoot;
	public UILabel descrLabel;

	/// <summary>
	/// Update eases this clipper toward clipperSize and pos every frame.
	/// </summary>
	public TextureMaskClipper clipper;

	/// <summary>
	/// Holds the last value given to SetStep.
	/// </summary>
	private int step;

	/// <summary>
	/// These are easing targets for the clipper. holePos, in contrast, is copied onto hole each
	/// frame without easing.
	/// </summary>
	private float clipperSize;
	private Vector2 pos;

	private Vector2 holePos;

	// flags
	private bool catch1ghost;
	/// <summary>
	/// Each flag sets up one wait in Update. They are checked in an else-if chain in this order.
	/// </summary>
	private bool catch5Ghosts1;
	private bool catch5Ghosts2;
	private bool checkEnergy;
	private bool checkUserUpgrade;

	/// <summary>
	/// These counters grow on every flash and wpnUpgClick event while the component is enabled,
	/// whether or not a flag is set. Update zeroes catchedGhostCount after each completed wait.
	/// </summary>
	private int catchedGhostCount;
	private int userUpgradeCount;

	void Start()
	{
		holePos = Vector3.zero;

		catchedGhostCount = 0;
		userUpgradeCount = 0;

		catch5Ghosts1 = false;

		catch5Ghosts2 = false;

		catch1ghost = false;

		checkEnergy = false;

		checkUserUpgrade = false;

		// The tutorial opens at step 10, with startBut shown.
		SetStep ( 10 );


	}


	void OnEnable ()
	{
		GlobalEventManager.tutClick += ReceiveTutorClick;
		GlobalEventManager.flash += AddGhost;
		GlobalEventManager.wpnUpgClick += AddUpgrade;
	}


	void OnDisable ()
	{
		GlobalEventManager.tutClick -= ReceiveTutorClick;
		GlobalEventManager.flash -= AddGhost;
		GlobalEventManager.wpnUpgClick -= AddUpgrade;
	}

	/// <summary>
	/// Each flash event adds one, whatever its arguments.
	/// </summary>
	void AddGhost ( Vector3 pos, int weaponId, bool activate )
	{
		catchedGhostCount++;
	}

	void AddUpgrade ()
	{
		userUpgradeCount++;
	}


	/// <summary>
	/// Id 0 and ids not listed do nothing.
	/// </summary>
	void ReceiveTutorClick ( int id )
	{
		switch ( id )
		{
			case 0:

				break;

			case 10:

				SetStep ( 20 );

				break;

			case 20:

				SetStep ( 0 );

				// Waits for one ghost; Update then shows step 30 after 2 seconds.
				catch1ghost = true;

				// remove click from wpnBut
				RemoveTutorClick ( wpnBut.gameObject, -1 );
				// SetStep(0) leaves holePos untouched, so the hole stays on the weapon button
				// while the rest is hidden.
				holePos = wpnBut.parent.parent.localPosition;


				break;

			case 30:

				// Hides everything now and shows step 40 two seconds later.
				StartCoroutine ( DelayAndSetStep ( 40, 2f ) );

				break;

			case 40:

				SetStep ( 0 );

				catch5Ghosts1 = true;

				break;

			case 50:

				SetStep ( 51 );

				break;

			case 51:

				SetStep ( 60 );

				break;

			case 60:

				SetStep ( 0 );

				checkEnergy = true;

				break;

			case 70:

				SetStep ( 0 );

				// Refills Charges0 to 16 before the second five-ghost wait.
				SetCharges ( 16 );

				catch5Ghosts2 = true;

				break;

			case 80:

				SetStep ( 81 );

				break;

			case 81:

				SetStep ( 0 );

				// Zeroed so that only upgrades made after this click lead to step 90.
				userUpgradeCount = 0;

				checkUserUpgrade = true;

				break;

			case 90:

				SetStep ( 0 );

				break;
		}
	}

	/// <summary>
	/// Calls SetStep(0) at once, then SetStep(step) after delay seconds of scaled time. The
	/// parameter step hides the field of the same name.
	/// </summary>
	IEnumerator DelayAndSetStep ( int step, float delay )
	{
		SetStep ( 0 );

		yield return new WaitForSeconds ( delay );

		SetStep ( step );

		yield return null;
	}


	/// <summary>
	/// Full-view steps use TextureMaskClipper.maxSize; focus steps use 30 or 19 around a button.
	/// Buttons are shown with scale one and hidden with scale zero. Values without a case still
	/// update step.
	/// </summary>
	void SetStep ( int newVal )
	{
		switch ( newVal )
		{
			// full hide
			case 0:

				// holePos is deliberately left where it is.
				clipperSize = TextureMaskClipper.maxSize;
				pos = Vector2.zero;

				descrLabel.text = "" ;

				startBut.localScale = Vector3.zero;
				proceedBut.localScale = Vector3.zero;

				descrRoot.localScale = Vector3.zero;

				break;

			// step 1
			case 10:

				clipperSize = TextureMaskClipper.maxSize;
				pos = Vector2.zero;

				descrLabel.text = Words.tutorialDescr[ 0 ];

				startBut.localScale = Vector3.one;

				holePos = startBut.localPosition;

				proceedBut.localScale = Vector3.zero;

				descrRoot.localScale = Vector3.one;
				descrRoot.localPosition = new Vector3 ( 0f, 0f, 0f );

				break;

			// shooting
			case 20:

				clipperSize = 30;
				// The button's grandparent holds the position used for the focus.
				pos = wpnBut.parent.parent.localPosition;

				holePos = pos;

				descrLabel.text = Words.tutorialDescr[ 1 ];

				startBut.localScale = Vector3.zero;

				proceedBut.localScale = Vector3.zero;

				descrRoot.localScale = Vector3.one;
				descrRoot.localPosition = new Vector3 ( 0f, 0f, 0f );

				// remove click from startBut
				RemoveTutorClick ( startBut.gameObject, -1 );

				break;

			// radar
			case 30:

				clipperSize = 30;
				pos = radarBut.parent.localPosition;
				holePos = pos;

			
				descrLabel.text = Words.tutorialDescr[ 2 ];


				startBut.localScale = Vector3.zero;

				proceedBut.localScale = Vector3.zero;

				descrRoot.localScale = Vector3.one;
				descrRoot.localPosition = new Vector3 ( 0f, 0f, 0f );

				// remove click from wpnBut
				RemoveTutorClick ( wpnBut.gameObject, -1 );

				break;

			// infomation
			case 40:

				clipperSize = TextureMaskClipper.maxSize;
				pos = Vector2.zero;

				descrLabel.text = Words.tutorialDescr[ 3 ];


				startBut.localScale = Vector3.zero;

				proceedBut.localScale = Vector3.one;

				holePos = proceedBut.localPosition;

				descrRoot.localScale = Vector3.one;
				descrRoot.localPosition = new Vector3 ( 0f, 0f, 0f );


				// remove click from radarBut
				RemoveTutorClick ( radarBut.gameObject, -1 );

				break;

			// UI
			case 50:

				clipperSize = 30;
				pos = profileBut.localPosition;

				holePos = pos;

				descrLabel.text = Words.tutorialDescr[ 4 ];


				startBut.localScale = Vector3.zero;

				proceedBut.localScale = Vector3.zero;

				descrRoot.localScale = Vector3.one;
				descrRoot.localPosition = new Vector3 ( 0f, 0f, 0f );

				// reassign click on proceedBut
				RemoveTutorClick ( proceedBut.gameObject, 70 );

				break;

			// UI shop
			case 51:

				clipperSize = 19;
				// Adds child and parent local positions to place the hole in the grandparent's
				// space.
				pos = wpnShopBut.localPosition + wpnShopBut.parent.localPosition;

				holePos = pos;

				descrLabel.text = Words.tutorialDescr[ 4 ];


				startBut.localScale = Vector3.zero;

				proceedBut.localScale = Vector3.zero;

				descrRoot.localScale = Vector3.one;
				descrRoot.localPosition = new Vector3 ( 0f, 0f, 0f );

				// reassign click on profileBut
				RemoveTutorClick ( profileBut.gameObject, 80 );

				break;

			// UI wpn
			case 60:

				clipperSize = 30;
				pos = wpnUpgradeBut.localPosition;

				holePos = pos;

				descrLabel.text = Words.tutorialDescr[ 5 ];


				startBut.localScale = Vector3.zero;

				proceedBut.localScale = Vector3.zero;

				descrRoot.localScale = Vector3.one;
				// This is the only step that lifts the description, by 380 units.
				descrRoot.localPosition = new Vector3 ( 0f, 380f, 0f );

				// remove click from wpnShopBut
				RemoveTutorClick ( wpnShopBut.gameObject, -1 );

				break;

			// wpn
			case 70:

				clipperSize = 30;
				// holePos is not set here, so it stays at the step 60 position.
				pos = wpnBut.parent.localPosition;

				descrLabel.text = Words.tutorialDescr[ 6 ];

				startBut.localScale = Vector3.zero;

				proceedBut.localScale = Vector3.one;

				descrRoot.localScale = Vector3.one;
				descrRoot.localPosition = new Vector3 ( 0f, 0f, 0f );

				// remove click from wpnUpgradeBut
				RemoveTutorClick ( wpnUpgradeBut.gameObject, -1 );

				break;

			// bestiary
			case 80:

				// reassign click on proceedBut
				RemoveTutorClick ( proceedBut.gameObject, 90 );
			
				clipperSize = 30;
				pos = profileBut.localPosition;

				holePos = pos;

				descrLabel.text = Words.tutorialDescr[ 7 ];


				startBut.localScale = Vector3.zero;

				proceedBut.localScale = Vector3.zero;

				descrRoot.localScale = Vector3.one;
				descrRoot.localPosition = new Vector3 ( 0f, 0f, 0f );

				break;

			// UI shop bestiary
			case 81:

				clipperSize = 19;
				pos = bestiaryBut.localPosition + bestiaryBut.parent.localPosition;

				holePos = pos;

				descrLabel.text = Words.tutorialDescr[ 7 ];


				startBut.localScale = Vector3.zero;

				proceedBut.localScale = Vector3.zero;

				descrRoot.localScale = Vector3.one;
				descrRoot.localPosition = new Vector3 ( 0f, 0f, 0f );

				// remove click from profileBut
				RemoveTutorClick ( profileBut.gameObject, -1 );

				break;

			// bestiary
			case 90:

				clipperSize = TextureMaskClipper.maxSize;
				pos = bestiaryBut.localPosition;

				holePos = pos;

				descrLabel.text = Words.tutorialDescr[ 8 ];


				startBut.localScale = Vector3.zero;

				proceedBut.localScale = Vector3.one;

				descrRoot.localScale = Vector3.one;
				descrRoot.localPosition = new Vector3 ( 0f, 0f, 0f );

				// remove click from bestiaryBut
				RemoveTutorClick ( bestiaryBut.gameObject, -1 );

				break;
		}

		step = newVal;
	}


	/// <summary>
	/// With -1, the TutorClick component is destroyed. Any other value overwrites its id.
	/// </summary>
	void RemoveTutorClick ( GameObject obj, int newId = -1 )
	{
		if ( newId == -1 )
		{
			Destroy ( obj.GetComponent < TutorClick > () );
		}
		else
		{
			obj.GetComponent < TutorClick > ().id = newId;
		}
	}


	void Update ()
	{
		if ( catch1ghost )
		{
			// One catch is enough here; step 30 follows after a 2-second delay.
			if ( catchedGhostCount > 0 )
			{
				catchedGhostCount = 0;

				StartCoroutine ( DelayAndSetStep ( 30, 2f ) );

				catch1ghost = false;
			}
		}
		else if ( catch5Ghosts1 )
		{
			// More than 4 means five catches.
			if ( catchedGhostCount > 4 )
			{
				catchedGhostCount = 0;

				SetStep ( 50 );

				catch5Ghosts1 = false;
			}
		}
		else if ( checkEnergy )
		{
			// Reads the first weapon's charges, the weapon a new player has.
			if ( GetCharges () < 1 )
			{
				// Zeroes the ghost count so the five-ghost wait armed by click 70 starts fresh.
				checkEnergy = false;

				catchedGhostCount = 0;

				SetStep ( 70 );
			}
		}
		else if ( catch5Ghosts2 )
		{
			if ( catchedGhostCount > 4 )
			{
				catchedGhostCount = 0;

				SetStep ( 80 );

				catch5Ghosts2 = false;
			}
		}
		else if ( checkUserUpgrade )
		{
			if ( userUpgradeCount > 0 )
			{
				SetStep ( 90 );
				checkUserUpgrade = false;
			}
		}
			

		// The factor is 5 × deltaTime, about 0.083 at 60 fps, so about 8% of the gap is covered
		// each frame.
		clipper.size = Mathf.Lerp ( clipper.size, clipperSize, Time.deltaTime * 5 );
		clipper.position = Vector2.Lerp ( clipper.position, pos, Time.deltaTime * 5 );

		// The hole snaps to its target rather than easing.
		hole.localPosition = holePos;
	}


	void SetCharges ( int charges )
	{
		PlayerPrefs.SetInt ( "Charges0", charges );
	}

	/// <summary>
	/// GetInt returns 0 when Charges0 has never been set, which also counts as empty.
	/// </summary>
	int GetCharges ()
	{
		return PlayerPrefs.GetInt ( "Charges0" );
	}
}
