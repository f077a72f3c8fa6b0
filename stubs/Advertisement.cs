// Stand-in for Unity Ads, an ad service that is not rebuilt here: it only keeps whether it was initialized.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool isInitialized;

		public static void Initialize(string appId, bool testMode) { isInitialized = true; }
	}
}
