using UnityEngine;
/// <summary>
/// Содержит все делегаты/события
/// </summary>
public class GlobalEventManager : MonoBehaviour {

	// Нажатие кнопки (id - индекс купленного оружия. 0 = нет оружия)
	public delegate void Click(int buttonId);
	/// <summary>
	/// Every Send method checks for null first, so raising an event with no subscribers does
	/// nothing.
	/// </summary>
	public static event Click click;
	public static void SendClick(int buttonId) {
		if (click != null) {
			click (buttonId);
		}
	}

	// Нажатие кнопки во время обучения (на главном экране)
	public delegate void TutClick(int buttonId);
	public static event TutClick tutClick;
	public static void SendTutClick(int buttonId) {
		if (tutClick != null) {
			tutClick (buttonId);
		}
	}

	// Проигрывание выстрела
	public delegate void Shoot(int weaponId, bool activate);
	public static event Shoot shoot;
	public static void SendShoot(int weaponId, bool activate) {
		if (shoot != null) {
			shoot (weaponId, activate);
		}
	}

	// Обновление оружия (и выстрелов)
	public delegate void WpnUpgClick();
	public static event WpnUpgClick wpnUpgClick;
	public static void SendWpnUpg() {
		if (wpnUpgClick != null) {
			wpnUpgClick ();
		}
	}

	// призрак появился: vfx вспышка призрака
	public delegate void Flash(Vector3 pos, int weaponId, bool activate);
	public static event Flash flash;
	public static void SendFlash(Vector3 pos, int weaponId, bool activate) {
		if (flash != null) {
			flash (pos, weaponId, activate);
		}
	}

	// призрак ушел: vfx призрака
	public delegate void Hide(Vector3 pos, Color c);
	public static event Hide hide;
	public static void SendHide(Vector3 pos, Color c) {
		if (hide != null ) {
			hide (pos, c);
		}
	}

	// Отправлени скриншота
	public delegate void TexSender(Texture2D tex);
	public static event TexSender sendTexture;
	public static void SendTexture(Texture2D tex) {
		if (sendTexture != null) {
			sendTexture (tex);
		}
	}

	// Поймали призрака (id - id призрака)
	public delegate void CatchedObj(int id);
	/// <summary>
	/// Listeners receive the ghost id. GhostOperator uses it as an index into _ghosts.
	/// </summary>
	public static event CatchedObj catchedObj;
	public static void SendCatched(int ghostId) {
		if (catchedObj != null) {
			catchedObj (ghostId);
		}
	}

	// Кнопка преключения оружия -->
	public delegate void WpnChange();
	public static event WpnChange wpnLeft;
	public static void SendWpnChangeLeft() {
		if (wpnLeft != null) {
			wpnLeft ();
		}
	}

	// Кнопка преключения оружия <--
	public static event WpnChange wpnRight;
	public static void SendWpnChangeRight() {
		if (wpnRight != null) {
			wpnRight ();
		}
	}

	// Обновить JSON информацию об оружии
	public delegate void WpnDataUpdate();
	public static event WpnDataUpdate wpnDataUpdate;
	public static void SendDataUpdate() {
		if (wpnDataUpdate != null) {
			wpnDataUpdate ();
		}
	}

	// Обновить цену и т.п. у оружия
	public delegate void WpnSet();
	public static event WpnSet wpnSet;
	public static void SendWpnSet() {
		if (wpnSet != null) {
			wpnSet ();
		}
	}

	// Показать окошечко с рукой
	public delegate void CantCatchAlert(bool show);
	public static event CantCatchAlert cantCatchAlert;
	public static void SendCantCatchAlert(bool show) {
		if (cantCatchAlert != null) {
			cantCatchAlert (show);
		}
	}

	// id класса призрака (нужно для того, чтобы посмотреть у какого призрака какое оружие выбрано для него)
	public delegate void GhostId(int id);
	public static event GhostId ghostId;
	public static void SendGhostId(int id) {
		if (ghostId != null) {
			ghostId (id);
		}
	}

	// class (ну да класс)
	public delegate void GhostClass(int clss);
	public static event GhostClass ghostClass;
	public static void SendGhostClass(int clss) {
		if (ghostClass != null) {
			ghostClass (clss);
		}
	}

	// Информация об уровне пользователя
	public delegate void UserLevel(int level);
	public static event UserLevel userLevel;
	public static void SendUserLevel(int level) {
		if (userLevel != null) {
			userLevel (level);
		}
	}

	// Обновить золото
	public delegate void UpdateGold(int count);
	/// <summary>
	/// The count is passed to subscribers as is. The in-app handlers send 10, 25 or 50.
	/// </summary>
	public static event UpdateGold updateGold;
	public static void SendUpdateGold(int count) {
		if (updateGold != null) {
			updateGold (count);
		}
	}

	// Обновить плазму
	public delegate void UpdatePlasma(int count);
	public static event UpdatePlasma updatePlasma;
	public static void SendUpdatePlasma(int count) {
		if (updatePlasma != null) {
			updatePlasma (count);
		}
	}

	// Если не хватает ресурсов для покупки
	public delegate void NotEnough();
	public static event NotEnough notEnough;
	public static void SendNotEnough() {
		if (notEnough != null) {
			notEnough ();
		}
	}
}
