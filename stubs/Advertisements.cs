// Stand-in for the Unity Ads network (UnityEngine.Advertisements): a video is always ready and is
// watched to the end (Finished), unless a test sets another result.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		internal static ShowResult result = ShowResult.Finished;
		public static bool isShowing { get; private set; }
		public static bool IsReady (string placement) { return true; }
		public static void Show (string placement, ShowOptions options) {
			Debug.Log ("video: " + result);
			options.resultCallback?.Invoke (result);
		}
	}
}
