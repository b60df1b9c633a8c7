// Stand-in for the Heyzap ad network (Heyzap): an incentivized video reports
// "incentivized_result_complete" to the display listener, unless a test sets another state.
namespace Heyzap {
	public static class HZIncentivizedAd {
		public delegate void AdDisplayListener (string adState, string adTag);
		static AdDisplayListener listener;
		internal static string state = "incentivized_result_complete";
		public static void Fetch () { }
		public static void SetDisplayListener (AdDisplayListener display_listener) { listener = display_listener; }
		public static void Show () {
			UnityEngine.Debug.Log ("video: " + state);
			listener?.Invoke (state, "");
		}
	}
}
