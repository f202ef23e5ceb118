// Stand-in for EasyMobile's EM_Settings: the product list and ad settings that the game reads and sets.
using System;

namespace EasyMobile {
	public static class EM_Settings {
		public static readonly IAPSettings InAppPurchasing = new IAPSettings();
		public static readonly AdSettings Advertising = new AdSettings();
	}

	public class IAPSettings {
		// The product ids are project settings: the host fills them from the game's own ids.
		public IAPProduct[] Products = new IAPProduct[0];
	}

	public class AdSettings {
		public enum ChildDirectedTreatmentOption { Unspecified, Yes, No }

		public enum Gender { Unspecified, Male, Female }

		public class AdMobIdSettings {
			public string BannerAdId = "";
		}

		public class ExtraParam {
			public string key, value;
		}

		public class AdMobTargetingSettings {
			public ChildDirectedTreatmentOption tagForChildDirectedTreatment;
			public Gender gender;
			public ExtraParam[] extras = {
				new ExtraParam { key = "is_designed_for_families", value = "true" },
				new ExtraParam { key = "max_ad_content_rating", value = "G" }
			};
		}

		public readonly AdMobIdSettings AdMobIds = new AdMobIdSettings();
		public readonly AdMobTargetingSettings AdMobTargeting = new AdMobTargetingSettings();
	}
}
