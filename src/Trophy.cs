/*
 * Sends achievement progress from PlayerPrefs counters to game services and opens the achievements
 * screen. If the services are not initialized, Reussites calls Controller.Connect and subscribes
 * LoginSucceeded, which reruns Reussites after login and then unsubscribes itself.
 */
using EasyMobile;
using UnityEngine;

public class Trophy : MonoBehaviour {

	void LoginSucceeded() {
		Reussites();
		// Unsubscribing keeps later logins from reporting and opening the screen again.
		EasyMobile.GameServices.UserLoginSucceeded -= LoginSucceeded;
	}

	public void Reussites () {

		if (!GameServices.IsInitialized ())
		{
			Controller.Connect ();
			GameServices.UserLoginSucceeded += LoginSucceeded;
		}
		else
		{
			// Each counter is divided by a float goal, which keeps the fraction instead of
			// truncating to zero. Example: 30 fashion over 75 reports 0.4.
			EasyMobile.GameServices.ReportAchievementProgress ("fashion", PlayerPrefs.GetInt ("fashion") / 75f);
			EasyMobile.GameServices.ReportAchievementProgress ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") / 50f);
			EasyMobile.GameServices.ReportAchievementProgress ("feeder", PlayerPrefs.GetInt ("feeder") / 150f);
			EasyMobile.GameServices.ReportAchievementProgress ("washBunny", PlayerPrefs.GetInt ("washBunny") / 100f);
			EasyMobile.GameServices.ReportAchievementProgress ("sleeper", PlayerPrefs.GetInt ("sleeper") / 100f);
			EasyMobile.GameServices.ReportAchievementProgress ("gamer", PlayerPrefs.GetInt ("gamer") / 100f);
			EasyMobile.GameServices.ReportAchievementProgress ("traveler", PlayerPrefs.GetInt ("traveler") / 50f);
			EasyMobile.GameServices.ReportAchievementProgress ("challenger", PlayerPrefs.GetInt ("challenger") / 25f);
			EasyMobile.GameServices.ReportAchievementProgress ("wheelOfFortune", PlayerPrefs.GetInt ("wheelOfFortune") / 50f);
			EasyMobile.GameServices.ReportAchievementProgress ("teethWash", PlayerPrefs.GetInt ("teethWash") / 50f);
			EasyMobile.GameServices.ReportAchievementProgress ("buyer", PlayerPrefs.GetInt ("buyer") / 200f);
			// The achievements screen opens before the one-off unlocks below are sent.
			EasyMobile.GameServices.ShowAchievementsUI ();

            // Each of these achievements is unlocked only when its PlayerPrefs flag is exactly 1.
            if (PlayerPrefs.GetInt ("diamondsCollector") == 1)
			{
				EasyMobile.GameServices.UnlockAchievement ("diamondsCollector");
			}

			if (PlayerPrefs.GetInt ("coinsCollector") == 1)
			{
				EasyMobile.GameServices.UnlockAchievement ("coinsCollector");
			}

			if (PlayerPrefs.GetInt ("photographer") == 1)
			{
				EasyMobile.GameServices.UnlockAchievement ("photographer");
			}

			if (PlayerPrefs.GetInt ("like") == 1)
			{
				EasyMobile.GameServices.UnlockAchievement ("like");
			}
		}

	}
}
