// Stand-in for the app store's billing: every purchase answers unpaid and grants nothing. Only a
// test may set it to paid.
using System;
using UnityEngine;

public static class Billing {
	internal static bool paid;

	public static void purchase (string product, Action granted) {
		if (!paid) {
			Debug.Log ("purchase refused: " + product);
			return;
		}
		Debug.Log ("purchase: " + product);
		granted ();
	}
}
