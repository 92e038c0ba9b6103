using UnityEngine;

/// <summary>
/// Shows weapon objects in response to GlobalEventManager.shoot. An activate event turns on the
/// object at the given index, a deactivate event turns every weapon off, and Start hides them all
/// at first.
/// </summary>
public class WeaponActivator : MonoBehaviour {

	public GameObject[] weapons;

	// Use this for initialization
	void Start () {
		DisableWeapons ();
	}

	void OnEnable() {
		// Subscribing in OnEnable and removing in OnDisable means only enabled activators react to
		// shoot events.
		GlobalEventManager.shoot += Shoot;
	}
	void OnDisable() {
		GlobalEventManager.shoot -= Shoot;
	}
	void Shoot(int weaponId, bool activate) {
		if (activate) {
			weapons [weaponId].SetActive (true);
		} else {
			DisableWeapons ();
		}
	}
	private void DisableWeapons() {
		for (int i = 0; i < weapons.Length; i++) {
			// Only weapons that are active get SetActive(false).
			if (weapons [i].activeSelf) {
				weapons [i].SetActive (false);	
			}
		}
	}
}
