// Stand-in for the device's share sheet: prints what would be shared.
using UnityEngine;

public static class SocialNetworks {
	public static void ShareURL (string title, string url) {
		Debug.Log ("share: " + title + " " + url);
	}
}
