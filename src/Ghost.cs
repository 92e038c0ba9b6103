/*
 * Wraps one scene GameObject as a ghost that holds an id, class, level and spawn chance. Activate
 * places and shows the object, stores its target, and decides whether it can be caught by
 * comparing its level with the current weapon in PlayerPrefs. SetObjectColor tints every renderer
 * material bluish when the ghost is catchable and reddish when not. Subclasses supply the
 * per-frame Update, and Pos averages the positions of the object and its child transforms.
 */
using UnityEngine;

public abstract class Ghost {
	/// <summary>
	/// Multiplied through V3Mult, this clears the Y part of a vector and keeps X and Z.
	/// </summary>
	protected readonly Vector3 noY = new Vector3(1f, 0f, 1f);
	protected int _id;
	protected int _class;
	protected int _level;
	protected bool _catchable;
	protected Color _color;
	protected float _chance;
	protected bool _active;
	protected Vector3 _targetPos;
	protected static readonly Vector3 zeroVector = Vector3.zero;
	protected GameObject _obj;
	protected Transform _tr;
	protected Animator _a;

	public Ghost(int level, float chance, int id, int clss, GameObject obj) {
		_id = id;
		_class = clss;
		_level = level;
		_chance = chance;
		_active = false;
		// Starting as catchable lets the call to SetObjectColor(false) below see a change and
		// paint the not-catchable color at once.
		_catchable = true;
		_obj = obj;
		_tr = obj.transform;
		_a = _tr.GetComponent<Animator> ();

		SetObjectColor (false);
	}
	public float Chance {
		get {
			return _chance;
		}
	}
	public int Level {
		get {
			return _level;
		}
	}
	public int Id {
		get {
			return _id;
		}
	}
	public int Clss {
		get {
			return _class;
		}
	}
	public bool isCatchable {
		get {
			return _catchable;
		}
	}
	public Color ObjectColor {
		get {
			return _color;
		}
	}
	public bool Active {
		get {
			return _active;
		}
	}
	public GameObject Obj {
		get {
			return _obj;
		}
	}
	public Transform Tr {
		get {
			return _tr;
		}
	}
	public Vector3 Pos {
		get {
			return TruePos (_tr);
		}
	}

	public virtual void SetAnimation (int state) {
		_a.SetInteger ("Action", state);
	}
	public virtual void Activate(Vector3 newPos, Vector3 targetPos) {
		_tr.position = newPos;
		_targetPos = targetPos;
		_obj.SetActive (true);
		// A ghost is catchable when its level is at most the current weapon plus one. With weapon
		// 0, levels 0 and 1 can be caught and level 2 cannot.
		SetObjectColor (_level > PlayerPrefs.GetInt ("CurrentWeapon", 0) + 1 ? false : true);
		_active = true;
	}
	public virtual void Deactivate() {
		_obj.SetActive (false);
		_active = false;
	}
	public abstract void Update();

	protected virtual Vector3 TruePos(Transform obj) {
		Vector3 pos = Vector3.zero;
		int cnt = 0;
		// GetComponentsInChildren includes the object's own transform, so the result is the mean
		// world position of the root and its children.
		foreach (Transform t in obj.GetComponentsInChildren<Transform>()) {
			cnt++;
			pos += t.position;
		}
		return pos / cnt;
	}
	protected virtual void SetObjectColor(bool type) {
		// Materials are repainted only when catchability actually changes, not on every call.
		if (_catchable != type) {
			_catchable = type;
			_color = GetColor (type);
			foreach (Transform t in _obj.GetComponentsInChildren<Transform>()) {
				if (t.GetComponent<Renderer> () != null) {
					Renderer r = t.GetComponent<Renderer> ();
					for (int i = 0; i < r.materials.Length; i++) {
						t.GetComponent<Renderer> ().materials [i].color = _color;
					}
				}
			}
		}
	}
	protected Color GetColor(bool type) {
		// True gives a light blue of (0.5, 0.5, 1) and false a light red of (1, 0.5, 0.5).
		return type ? new Color(128f/255f, 128f / 255f, 1f, 1f) : new Color(1f, 128f/255f, 128f / 255f, 1f);
	}
	protected Vector3 V3Mult (Vector3 v1, Vector3 v2) {
		return new Vector3 (v1.x*v2.x, v1.y* v2.y, v1.z*v2.z);
	}
}
public class Ghost10_Mummy : Ghost {
	public Ghost10_Mummy(int level, float chance, int id, int clss, GameObject obj) : base (level, chance, id, clss, obj) {}

	override
	public void Update() {
		// Each frame the mummy flattens its target onto the plane Y = 0.
		_targetPos = V3Mult (_targetPos, noY);
	}
}
