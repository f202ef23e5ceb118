// Stand-in for UnityEngine.Analytics (events are printed), UnityEngine.Advertisements (no ads, never initialised),
// UnityEngine.Purchasing's ProductMetadata and the UnityEngine.UI namespace (its API is not used).
namespace UnityEngine.Analytics {
	public static class Analytics {
		public static void CustomEvent(string customEventName) { Debug.Log("Analytics: " + customEventName); }
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool isSupported { get { return false; } }
		public static bool isInitialized { get { return false; } }
		public static void Initialize(string gameId) { Debug.Log("Ads: not initialised (no ad service)"); }
	}
}

namespace UnityEngine.Purchasing {
	public class ProductMetadata {
		public string localizedPriceString { get; private set; }
		public string isoCurrencyCode { get; private set; }
		public decimal localizedPrice { get; private set; }

		// The store sends none.
		ProductMetadata() { }
	}
}

namespace UnityEngine.UI {
	internal static class Unused { }
}
