/*
 * At Start, the label reads cost, then a space, then Words.gold_coins.
 */
using UnityEngine;

public class CostGoldCoins : MonoBehaviour
{

	public int cost = 10;

	void Start ()
	{
		GetComponent < UILabel > ().text = cost.ToString () + " " + Words.gold_coins;
	}
}
