// Stand-in for EasyMobile's GameServices (sign-in, leaderboards, achievements): sign-in always fails, so nothing is reported.
using System;
using DG.Tweening;
using UnityEngine;

namespace EasyMobile {
	public static class GameServices {
#pragma warning disable 67
		/// <summary>
		/// Never raised in this stub, since every sign-in fails.
		/// </summary>
		public static event Action UserLoginSucceeded;
#pragma warning restore 67
		public static event Action UserLoginFailed;

		// The sign-in attempt fails on the next frame.
		public static void Init() {
			Debug.Log("Game services: signing in");
			DOTween.Sequence().OnComplete(() => {
				Debug.Log("Game services: sign-in failed");
				if (UserLoginFailed != null) UserLoginFailed();
			});
		}

		/// <summary>
		/// Always false in this stub; in EasyMobile it turns true once sign-in has succeeded.
		/// </summary>
		public static bool IsInitialized() { return false; }

		public static void SignOut() { NotSignedIn("sign out"); }

		public static void ReportScore(long score, string leaderboardName, Action<bool> callback = null) {
			NotSignedIn("score " + score + " for " + leaderboardName);
			if (callback != null) callback(false);
		}

		public static void ShowLeaderboardUI(string leaderboardName) { NotSignedIn("leaderboard " + leaderboardName); }

		public static void ShowAchievementsUI() { NotSignedIn("achievements"); }

		public static void ReportAchievementProgress(string achievementName, double progress) {
			NotSignedIn("achievement " + achievementName + " at " + progress);
		}

		public static void UnlockAchievement(string achievementName) { NotSignedIn("achievement " + achievementName); }

		static void NotSignedIn(string what) { Debug.Log("Game services: not signed in (" + what + ")"); }
	}
}
