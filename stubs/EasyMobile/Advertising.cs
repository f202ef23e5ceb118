// Stand-in for EasyMobile's Advertising: no ad network here, so no ad is ever ready and none is shown (banners neither).
using System;
using UnityEngine;

namespace EasyMobile {
	public enum InterstitialAdNetwork { UnityAds }
	public enum RewardedAdNetwork { UnityAds }
	public enum BannerAdPosition { Top }
	public enum BannerAdSize { SmartBanner }

	public class AdLocation {
		internal readonly string Name;

		AdLocation(string name) { Name = name; }

		public static AdLocation LocationFromName(string name) { return new AdLocation(name); }

		public override string ToString() { return Name; }
	}

	public static class Advertising {
#pragma warning disable 67
		public static event Action<InterstitialAdNetwork, AdLocation> InterstitialAdCompleted;
		public static event Action<RewardedAdNetwork, AdLocation> RewardedAdCompleted;
		public static event Action<RewardedAdNetwork, AdLocation> RewardedAdSkipped;
#pragma warning restore 67

		public static bool IsRewardedAdReady(RewardedAdNetwork network, AdLocation location) { return false; }

		public static bool IsInterstitialAdReady(InterstitialAdNetwork network, AdLocation location) { return false; }

		// A load request goes out and no ad ever comes back.
		public static void LoadRewardedAd(RewardedAdNetwork network, AdLocation location) { }

		public static void LoadInterstitialAd(InterstitialAdNetwork network, AdLocation location) { }

		public static void ShowRewardedAd(RewardedAdNetwork network, AdLocation location) {
			Debug.Log("Ad: no rewarded ad to show (" + location + ")");
		}

		public static void ShowInterstitialAd(InterstitialAdNetwork network, AdLocation location) {
			Debug.Log("Ad: no interstitial ad to show (" + location + ")");
		}

		public static void ShowBannerAd(BannerAdPosition position, BannerAdSize size) { }

		public static void HideBannerAd() { }

		// Test hook: only a test's own call may raise it (no start, setting or host command does).
		public static void RaiseRewardedAdCompleted(RewardedAdNetwork network, AdLocation location) {
			if (RewardedAdCompleted != null) RewardedAdCompleted(network, location);
		}
	}
}
