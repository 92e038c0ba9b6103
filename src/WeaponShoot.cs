using UnityEngine;
using System.Collections;

/// <summary>
/// Runs two weapons whose charges are saved in PlayerPrefs under "Charges" plus the index. A click
/// with code 110 fires the current weapon if it has a charge and is not already firing: one charge
/// is spent, Shot plays the start, loop and end sounds and sends shoot on and off around a 1.4 s
/// burst, and GunShake jitters the gun model while the shot runs. Each frame, any weapon that is
/// not firing recovers one charge about every 101 frames, up to its upgrade maximum, and the
/// current weapon's three display segments are recolored. cor doubles as the "firing" flag that
/// ClickReceiver and GunShake read.
/// </summary>
public class WeaponShoot : MonoBehaviour {
	public Animation[] gunAnimation;
	public Transform[] gunModel;
	public MeshRenderer[] dispsGun;
	private Vector3[] gunModelDefaultPosition;
	private Vector3[] gunModelDefaultRotation;
	public UISprite display;
	private int[] cntr;
	private Coroutine[] cor;
	private bool[] locked;
	private Color[,] weaponDispColors = new Color[,]{{new Color (216f/255f, 1f, 34f/255f), new Color (45f/255f, 53f/255f, 8f/255f)},{new Color (38f/255f, 129f/255f, 129f/255f), new Color (53f/255f, 61f/255f, 79f/255f)}};
	// Use this for initialization
	void Start () {
		// The length of cntr sets the weapon count. Every other per-weapon array is sized from it,
		// so gunModel, gunAnimation and dispsGun need at least two entries.
		cntr = new int[2];
		// Charges are filled only on the very first run. PlayFirst is the same key WeaponShoot1
		// sets, so whichever Start runs first does the filling.
		if (PlayerPrefs.GetInt ("PlayFirst", 0) == 0) {
			for (int i = 0; i < cntr.Length; i++) {
				SetCharges (MaxCharges (i), i);
			}
			PlayerPrefs.SetInt ("PlayFirst", 1);
		}
		locked = new bool[cntr.Length];
		gunModelDefaultPosition = new Vector3[cntr.Length];
		gunModelDefaultRotation = new Vector3[cntr.Length];
		cor = new Coroutine[cntr.Length];
		for (int i = 0; i < cntr.Length; i++) {
			gunModelDefaultPosition [i] = gunModel [i].localPosition;
			gunModelDefaultRotation [i] = gunModel [i].localEulerAngles;
			locked [i] = false;
			cor [i] = null;
		}
	}
	void OnEnable() {
		GlobalEventManager.click += ClickReceiver;
	}
	void OnDisable() {
		GlobalEventManager.click -= ClickReceiver;
		// A shot cut short by disabling ends as Shot would end it, so the weapon fires and
		// recharges again.
		for (int i = 0; cor != null && i < cor.Length; i++) {
			if (cor [i] != null) {
				StopCoroutine (cor [i]);
				GlobalEventManager.SendShoot (i, false);
				BlasterSoundPlay.instance.PlayEnd ();
				cor [i] = null;
				locked [i] = false;
			}
		}
	}
	void ClickReceiver (int n) {
		// Only click code 110 fires. With no charge left, code 111 is sent back through SendClick
		// instead.
		if (n == 110) {
			int id = GetWpnId ();
			if (GetCharges (id) > 0) {
				// A click while a shot is running is ignored and spends no charge.
				if (cor[id] == null) {
					SetCharges (GetCharges (id) - 1, id);
					// Restarts the recharge count, so the next charge comes a full cycle after the
					// shot ends.
					cntr[id] = 0;
					cor[id] = StartCoroutine (Shot (id));
					gunAnimation[id].Play();
					StartCoroutine (GunShake(id));
				}
			} else {
				GlobalEventManager.SendClick (111);
			}
		}
	}
	private IEnumerator GunShake(int id) {
		float range = 0.0005f;
		// The loop ends when Shot or OnDisable clears cor, and the model then snaps back to its
		// saved pose.
		while (cor[id] != null) {
			float x = Random.Range (-range, range);
			float y = Random.Range (-range, range);
			float z = Random.Range (-range, range);

			gunModel[id].localPosition = gunModelDefaultPosition[id] + new Vector3 (x, y, z);
			// The rotation offset is the position offset times 1000, so at most 0.5 degrees on
			// each axis.
			gunModel[id].localRotation = Quaternion.Euler (gunModelDefaultRotation[id] + new Vector3 (x, y, z) * 1000);

			yield return new WaitForSeconds (0.02f);
		}
		gunModel[id].localPosition = gunModelDefaultPosition[id];
		gunModel[id].localRotation = Quaternion.Euler (gunModelDefaultRotation[id]);
	}
	/// <summary>
	/// The burst lasts 0.1 s of start sound plus 1.3 s of loop, and locked stops recharging for
	/// that whole time.
	/// </summary>
	private IEnumerator Shot(int wpnId) {
		BlasterSoundPlay.instance.PlayBegin ();
		locked [wpnId] = true;
		GlobalEventManager.SendShoot (wpnId, true);
		yield return new WaitForSeconds(0.1f);
		BlasterSoundPlay.instance.PlayLoop ();
		yield return new WaitForSeconds (1.3f);
		GlobalEventManager.SendShoot (wpnId, false);
		BlasterSoundPlay.instance.PlayEnd ();
		cor [wpnId] = null;
		locked [wpnId] = false;
	}

	// Update is called once per frame
	void Update () {
		for (int i = 0; i < cntr.Length; i++) {
			if (!locked [i]) {
				// The count is per frame, so recharge speed follows the frame rate. Counting from
				// 0 to 101 gives the first charge after 102 frames, then one every 101 frames.
				if (cntr [i] > 100) {
					cntr [i] = 0;
					if (GetCharges (i) < MaxCharges (i)) {
						SetCharges (GetCharges (i) + 1, i);
					}
				}
				cntr [i]++;
			} else {
				cntr [i] = 0;
			}
		}
		// Only the selected weapon's display is refreshed.
		SetDispsColor (GetWpnId ());
	}

	private void SetDispsColor (int id) {
		// The three segments light at more than 0, more than half, and full charges. With a
		// maximum of 5, 1 charge lights one segment, 3 light two, and 5 light all three.
		dispsGun [id].materials [0].SetColor ("_Color", GetCharges (id) > 0 ? weaponDispColors [id, 0] : weaponDispColors [id, 1]);
		dispsGun [id].materials [1].SetColor ("_Color", GetCharges (id) > MaxCharges(id) / 2 ? weaponDispColors [id, 0] : weaponDispColors [id, 1]);
		dispsGun [id].materials [2].SetColor ("_Color", GetCharges (id) > MaxCharges(id) - 1 ? weaponDispColors [id, 0] : weaponDispColors [id, 1]);
	}
	private int GetWpnId() {
		return PlayerPrefs.GetInt ("CurrentWeapon", 0);
	}
	private void SetCharges(int charges, int id) {
		// Each weapon has its own key, "Charges0" or "Charges1", and a missing key reads as 0.
		PlayerPrefs.SetInt ("Charges" + id, charges);
	}
	private int GetCharges(int id) {
		return PlayerPrefs.GetInt ("Charges" + id, 0);
	}
	private int MaxCharges(int id) {
		int upgradeLevel = PlayerPrefs.GetInt ("Weapon"+id+"UpgradeLevel", 0);
		// Rows of chargesLevels are weapons and columns are upgrade levels, so the upgrade level
		// must be a valid column.
		return WeaponsDataSetted.chargesLevels [id, upgradeLevel];
	}
}
