// Stand-in for Unity Ads (UnityEngine.Advertisements). There is no ad network here: whether an ad is
// ready and how the viewer ends it are two settings, and Show hands that result on at once.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult {
		Finished,
		Skipped,
		Failed,
	}

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool ready = true;
		public static ShowResult result = ShowResult.Finished;

		public static bool IsReady() {
			return ready;
		}

		public static void Show(string placementId, ShowOptions options) {
			options.resultCallback(result);
		}
	}
}
