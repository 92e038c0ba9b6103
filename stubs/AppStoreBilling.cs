// Stand-in for the app store's billing service, which is not rebuilt: it answers every purchase
// unpaid. Only a test's own call sets answerPaid. With no paid purchase on record, a restore
// answers nothing.
using System;
using UnityEngine;

public static class AppStoreBilling {
	public static bool answerPaid;

	public static void Purchase (string sku, Action<string, bool> answer) {
		Debug.Log ("App store: " + sku + (answerPaid ? " paid" : " unpaid"));
		answer (sku, answerPaid);
	}

	public static void Restore (Action<string, bool> answer) {
		Debug.Log ("App store: nothing to restore");
	}
}
