// Stand-in for the Unity Ads service: no ad is fetched or shown. Show() prints a line for each ad
// that would be shown, and none shows before Initialize.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId, bool testMode) {
			isInitialized = true;
			Console.WriteLine("ads: initialized for " + gameId + (testMode ? " in test mode" : ""));
		}

		public static void Show() {
			if (isInitialized) Console.WriteLine("ads: ad shown");
		}
	}
}
