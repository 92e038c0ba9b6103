/*
 * Builds the static list of ghost instances that other components read directly. On enable it
 * constructs fifteen ghost types, each taking level, chance and class from its row in p plus the
 * matching scene object, then deactivates them all. On disable it empties the list. A ghost's
 * position in the list follows the order of the Add calls.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Хранит в себе всех призраков и создает их
/// </summary>
public class GhostGenerator : MonoBehaviour {
	
	/// <summary>
	/// Indexed by ghost number minus one; OnEnable reads up to index 23, so at least 24 entries are
	/// needed.
	/// </summary>
	public GameObject[] ghostObjs;
	public static List<Ghost> _ghosts = new List<Ghost> (); // Список призраков

	/// <summary>
	/// One row per ghost number 1 to 25: column 0 is cast to int as level, column 1 is the chance
	/// argument, column 2 is cast to int as class. OnEnable skips every all-zero row; e.g. row {2f,
	/// 0.01f, 20f} gives Earl level 2, chance 0.01, class 20.
	/// </summary>
	public static float[,] p = {
		{1f, 0.45f, 3f},   // 1 Girlbook
		{2f, 0.07f, 8f},   // 2 Deadbride
		{1f, 0.15f, 5f},   // 3 Monk
		{2f, 0.07f, 8f},   // 4 Prisoner
		{1f, 0.45f, 3f},   // 5 Boycry
		{1f, 0.45f, 3f},   // 6 Girllaugh
		{2f, 0.22f, 5f},   // 7 Clown
		{0f, 0f, 0f},  // 8 Skeleton
		{2f, 0.01f, 20f},  // 9 Earl
		{0f, 0f, 0}, // 10 Fur
		{1f, 0.06f, 10f},  // 11 Beauty
		{0f, 0f, 0},   // 12 Photograph
		{0f, 0f, 0},   // 13 ManFear
		{2f, 0.03f, 12f},  // 14 Crazyman
		{2f, 0.22f, 5f},   // 15 Womanchild
		{0f, 0, 0},  //16 Maidservant
		{0f, 0, 0},   //17 Oldman
		{0f, 0, 0},   //18 Pregnant
		{0f, 0, 0},   //19 Lynx
		{2f, 0.22f, 5f},   //20 Goat
		{1f, 0.45f, 3f},   //21 Cat
		{1f, 0.15f, 5f},   //22 Zombie
		{0f, 0, 0},   //23 Samurai
		{1f, 0.01f, 15f},  //24 Corpse
		{0f, 0, 0}    //25 Flyingdutchman
	};

	/// <summary>
	/// Ghost n always gets row p[n-1], the literal id n and ghostObjs[n-1]; Earl takes row 8 and id
	/// 9.
	/// </summary>
	void OnEnable () {
		_ghosts.Add (new Ghost1_Girlbook (
			(int)p[0,0],
			p[0,1],
			1,
			(int)p[0,2],
			ghostObjs[0]));
		//						lvl				-		id	-	class		-				obj
		_ghosts.Add (new Ghost2_Deadbride (
			(int)p[1,0],
			p[1,1],
			2,
			(int)p[1,2],
			ghostObjs[1]));
		_ghosts.Add (new Ghost3_Monk (
			(int)p[2,0],
			p[2,1],
			3,
			(int)p[2,2],
			ghostObjs[2]));
		_ghosts.Add (new Ghost4_Prisoner (
			(int)p[3,0],
			p[3,1],
			4,
			(int)p[3,2],
			ghostObjs[3]));
		_ghosts.Add (new Ghost5_Boycry (
			(int)p[4,0],
			p[4,1],
			5,
			(int)p[4,2],
			ghostObjs[4]));
		_ghosts.Add (new Ghost6_Girllaugh (
			(int)p[5,0],
			p[5,1],
			6,
			(int)p[5,2],
			ghostObjs[5]));
		_ghosts.Add (new Ghost7_Clown (
			(int)p[6,0],
			p[6,1],
			7,
			(int)p[6,2],
			ghostObjs[6]));
		_ghosts.Add (new Ghost9_Earl (
			(int)p[8,0],
			p[8,1],
			9,
			(int)p[8,2],
			ghostObjs[8]));
		_ghosts.Add (new Ghost11_Beauty (
			(int)p[10,0],
			p[10,1],
			11,
			(int)p[10,2],
			ghostObjs[10]));
		_ghosts.Add (new Ghost14_Crazyman (
			(int)p[13,0],
			p[13,1],
			14,
			(int)p[13,2],
			ghostObjs[13]));
		_ghosts.Add (new Ghost15_Womanchild (
			(int)p[14,0],
			p[14,1],
			15,
			(int)p[14,2],
			ghostObjs[14]));
		_ghosts.Add (new Ghost20_Goat (
			(int)p[19,0],
			p[19,1],
			20,
			(int)p[19,2],
			ghostObjs[19]));
		_ghosts.Add (new Ghost21_Cat (
			(int)p[20,0],
			p[20,1],
			21,
			(int)p[20,2],
			ghostObjs[20]));
		_ghosts.Add (new Ghost22_Zombie (
			(int)p[21,0],
			p[21,1],
			22,
			(int)p[21,2],
			ghostObjs[21]));
		_ghosts.Add (new Ghost24_Corpse (
			(int)p[23,0],
			p[23,1],
			24,
			(int)p[23,2],
			ghostObjs[23]));
		// Everything starts inactive, so the per-frame ghost updates skip them until activation.
		for (int i = 0; i < _ghosts.Count; i++) {
			_ghosts[i].Deactivate();
		}
	}

	/// <summary>
	/// Inclusive random integer in [a, b]: the int Random.Range excludes its upper bound, hence b +
	/// 1. Returns a when a equals b, and logs and returns a when a exceeds b.
	/// </summary>
	int R(int a, int b) {
		if (a > b) {
			Debug.Log("a must be smaller than b");
			return a;
		}
		else if (a == b) {
			return a;
		}
		return Random.Range (a, b + 1);
	}
	void OnDisable() {
		_ghosts.Clear ();
	}
}
