using UnityEngine;
using System.Collections;

/// <summary>
/// Single-weapon form of the charge-and-fire logic, always using index 0: it keeps charges in
/// "Charges0", reads its maximum from "Weapon0UpgradeLevel" and sends shoot events for weapon 0. A
/// click with code 110 spends a charge and starts a 1.4 s shot with sound and gun shake. Update
/// adds a charge about every 101 frames while not firing and recolors the three display segments.
/// </summary>
public class WeaponShoot1 : MonoBehaviour {
	public Animation gunAnimation;
	public Transform gunModel;
	public MeshRenderer dispsGun;
	private Vector3 gunModelDefaultPosition;
	private Vector3 gunModelDefaultRotation;
	private int cntr;
	private Coroutine cor;
	private bool locked;
	/// <summary>
	/// The first color marks a lit segment and the second an unlit one.
	/// </summary>
	private Color[] weaponDispColors = new Color[]{new Color (216f/255f, 1f, 34f/255f), new Color (45f/255f, 53f/255f, 8f/255f)};
	// Use this for initialization
	void Start () {
		cntr = 0;

		// Charges are filled only when the shared PlayFirst key is still 0, so this run does not
		// refill if WeaponShoot already set it.
		if (PlayerPrefs.GetInt ("PlayFirst", 0) == 0) {
			SetCharges (MaxCharges ());
			PlayerPrefs.SetInt ("PlayFirst", 1);
		}
		locked = false;
		gunModelDefaultPosition = gunModel.localPosition;
		gunModelDefaultRotation = gunModel.localEulerAngles;
		cor = null;
	}
	void OnEnable() {
		GlobalEventManager.click += ClickReceiver;
	}
	void OnDisable() {
		GlobalEventManager.click -= ClickReceiver;
		// A shot cut short by disabling ends as Shot would end it, so the weapon fires and
		// recharges again.
		if (cor != null) {
			StopCoroutine (cor);
			GlobalEventManager.SendShoot (0, false);
			BlasterSoundPlay.instance.PlayEnd ();
			cor = null;
			locked = false;
		}
	}
	void ClickReceiver (int n) {
		if (n == 110) {
			if (GetCharges () > 0) {
				// cor stays non-null for the whole shot, so repeat clicks during a burst are
				// ignored and spend no charge.
				if (cor == null) {
					SetCharges (GetCharges () - 1);
					cntr = 0;
					cor = StartCoroutine (Shot ());
					gunAnimation.Play ();
					StartCoroutine (GunShake());
				}
			} else {
				GlobalEventManager.SendClick (111);
			}
		}
	}
	private IEnumerator GunShake() {
		float range = 0.0005f;
		// The jitter stops as soon as Shot or OnDisable clears cor, and the model then returns to
		// its saved pose.
		while (cor != null) {
			float x = Random.Range (-range, range);
			float y = Random.Range (-range, range);
			float z = Random.Range (-range, range);

			gunModel.localPosition = gunModelDefaultPosition + new Vector3 (x, y, z);
			// The rotation offset is the position offset times 1000, at most 0.5 degrees on each
			// axis.
			gunModel.localRotation = Quaternion.Euler (gunModelDefaultRotation + new Vector3 (x, y, z) * 1000);

			yield return new WaitForSeconds (0.02f);
		}
		gunModel.localPosition = gunModelDefaultPosition;
		gunModel.localRotation = Quaternion.Euler (gunModelDefaultRotation);
	}
	/// <summary>
	/// The order matters: locked is set before the waits so Update holds the recharge count at 0
	/// until the burst ends 1.4 s later.
	/// </summary>
	private IEnumerator Shot() {
		BlasterSoundPlay.instance.PlayBegin ();
		locked = true;
		GlobalEventManager.SendShoot (0, true);
		yield return new WaitForSeconds(0.1f);
		BlasterSoundPlay.instance.PlayLoop ();
		yield return new WaitForSeconds (1.3f);
		GlobalEventManager.SendShoot (0, false);
		BlasterSoundPlay.instance.PlayEnd ();
		cor = null;
		locked = false;
	}

	// Update is called once per frame
	void Update () {
		if (!locked) {
			// The first charge comes 102 frames after a reset, then one every 101 frames, so the
			// rate follows the frame rate.
			if (cntr > 100) {
				cntr = 0;
				if (GetCharges () < MaxCharges ()) {
					SetCharges (GetCharges () + 1);
				}
			}
			cntr++;
		} else {
			cntr = 0;
		}
		SetDispsColor ();
	}

	private void SetDispsColor () {
		dispsGun.materials [0].SetColor ("_Color", GetCharges () > 0 ? weaponDispColors [0] : weaponDispColors [1]);
		// Integer division: with a maximum of 5 the middle segment needs 3 or more charges, and
		// the last needs the full 5.
		dispsGun.materials [1].SetColor ("_Color", GetCharges () > MaxCharges() / 2 ? weaponDispColors [0] : weaponDispColors [1]);
		dispsGun.materials [2].SetColor ("_Color", GetCharges () > MaxCharges() - 1 ? weaponDispColors [0] : weaponDispColors [1]);
	}
	private int GetWpnId() {
		return PlayerPrefs.GetInt ("CurrentWeapon", 0);
	}
	private void SetCharges(int charges) {
		PlayerPrefs.SetInt ("Charges0", charges);
	}
	private int GetCharges() {
		return PlayerPrefs.GetInt ("Charges0", 0);
	}
	private int MaxCharges() {
		int upgradeLevel = PlayerPrefs.GetInt ("Weapon0UpgradeLevel", 0);
		// Takes row 0 of chargesLevels at the saved upgrade level, which must be a valid column.
		return WeaponsDataSetted.chargesLevels [0, upgradeLevel];
	}
}
