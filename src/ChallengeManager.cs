/*
 * Runs a rotating score challenge on one mini-game at a time and keeps all its state in
 * PlayerPrefs: the chosen index, a countdown in seconds, a done flag, and per-game keys built from
 * the icon GameObject's name. Start reloads the countdown, then Check and Init set up the display,
 * and ChallengeTimer ticks once a second. When the countdown reaches zero with the target unmet,
 * ReactiveChallenge picks another game and restarts at 36000 seconds. GetReward pays diamonds once
 * the target is met and restarts at 10800.
 */
using System;
using UnityEngine;
using AnimationOrTween;

public class ChallengeManager : MonoBehaviour {
	/// <summary>
	/// icone, reward and scoreToReach are parallel arrays indexed by challengeCurrentIndex, and
	/// loops over reward.Length index icone, so icone needs at least that many entries.
	/// </summary>
	public GameObject[] icone;
	public GameObject challengeDone;
	public int[] reward; 
	public int[] scoreToReach;
	public GameObject wait;
	public UILabel challengeDoneLabel;
	public UILabel rewardLabel;
	public UILabel scoreToReachLabel;
	public UILabel challengeTimer;
	public Animation rewardAnimation;

	public int challengeCurrentIndex;
	public int challengeIndex;
	/// <summary>
	/// Seconds left on the countdown, shared by every instance because it is static.
	/// </summary>
	public static int timer;
	int[] baseReward;

	// Use this for initialization
	void Start () {
		
		// The rewards as set, which Init and GetReward scale from (Start runs again on resume).
		if (baseReward == null) baseReward = (int[])reward.Clone ();
		// TimeCompare.timeDiff is truncated to int and subtracted, and the result is saved at
		// once, so later reads of the key start from the reduced value.
		timer = PlayerPrefs.GetInt ("Challenge_Timer") - (int)TimeCompare.timeDiff;
		PlayerPrefs.SetInt ("Challenge_Timer", timer);

		challengeCurrentIndex = PlayerPrefs.GetInt ("Challenge_Index");

		// Pulls a stored index that falls outside the array back to a fixed slot or to zero.
		if (challengeCurrentIndex >= reward.Length)
		{
			challengeCurrentIndex = 7;
		}
		else if (challengeCurrentIndex < 0)
		{
			challengeCurrentIndex = 0;
		}

		Check ();
		Init ();

		// Start runs again on resume, and cancelling first keeps a second once-per-second tick
		// from being stacked.
		CancelInvoke ("ChallengeTimer");
		InvokeRepeating ("ChallengeTimer", 0f, 1f);
	}

	void Init()
	{
		for (int i = 0; i < reward.Length; i++)
		{
			NGUITools.SetActive (icone [i], false);
		}

		// When the best score already beats the target and the game has no stored challenge value,
		// the reward becomes baseReward times the largest j from 5 down to 1 with best > target *
		// j, and the target rises to the best. Example: target 100 and best 350 give j = 3.
		if ((PlayerPrefs.GetInt ("Game_" + icone[challengeCurrentIndex].name + "_BestScore") > scoreToReach [challengeCurrentIndex]) && (PlayerPrefs.GetInt ("Game_" + icone[challengeCurrentIndex].name + "_Challenge") == 0))
		{
			for (int j = 5; j > 0; j--)
			{
				if (PlayerPrefs.GetInt ("Game_" + icone [challengeCurrentIndex].name + "_BestScore") > scoreToReach [challengeCurrentIndex] * j)
				{
					reward [challengeCurrentIndex] = baseReward [challengeCurrentIndex] * j;
					break;
				}
			}

			scoreToReach [challengeCurrentIndex] = PlayerPrefs.GetInt ("Game_" + icone [challengeCurrentIndex].name + "_BestScore");
		}

		// While the challenge is open, the target is never below the best score. Storing it under
		// _Challenge makes that key non-zero, so the scaling branch above is skipped on the next
		// Init.
		if(PlayerPrefs.GetInt("Challenge_Done") == 0)
		{
			if (scoreToReach [challengeCurrentIndex] < PlayerPrefs.GetInt ("Game_" + icone [challengeCurrentIndex].name + "_BestScore"))
			{
				scoreToReach [challengeCurrentIndex] = PlayerPrefs.GetInt ("Game_" + icone [challengeCurrentIndex].name + "_BestScore");
			}

			NGUITools.SetActive (icone [challengeCurrentIndex], true);
			PlayerPrefs.SetInt ("Game_" + icone[challengeCurrentIndex].name + "_Challenge", scoreToReach[challengeCurrentIndex]);
		}

		rewardLabel.text = "+" + reward [challengeCurrentIndex].ToString ();
		scoreToReachLabel.text = scoreToReach [challengeCurrentIndex].ToString ();
	}

	void ChallengeTimer()
	{
		if (timer > 0)
		{
			timer--;
			// The countdown is saved only every 20 ticks, so the stored value can be up to 19
			// seconds above timer.
			if(timer % 20 == 0)
			{
				PlayerPrefs.SetInt ("Challenge_Timer", timer);
			}

			// For example, 36000 seconds formats as 10:00:00.
			TimeSpan t = TimeSpan.FromSeconds (timer);

			string timerLabel = string.Format ("{0:D2}:{1:D2}:{2:D2}", 
				t.Hours, 
				t.Minutes, 
				t.Seconds);

			challengeTimer.text = timerLabel;
		}
		else if(PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_Score") < scoreToReach[challengeCurrentIndex])
		{
			ReactiveChallenge ();	
		}
	}

	void ReactiveChallenge()
	{
		PlayerPrefs.SetInt ("Game_" + icone [challengeCurrentIndex].name + "_Challenge", 0);
		PlayerPrefs.SetInt ("Challenge_Timer", 36000);
		timer = 36000;

		// The int overload excludes the upper bound. A repeat of the current index moves to the
		// next slot, or to the previous one at the last slot, so with two or more games the pick
		// always changes.
		challengeIndex = UnityEngine.Random.Range (0, reward.Length);

		if (challengeIndex != challengeCurrentIndex)
		{
			PlayerPrefs.SetInt ("Challenge_Index", challengeIndex);
			challengeCurrentIndex = challengeIndex;
		}
		else if (challengeIndex + 1 < reward.Length)
		{
			PlayerPrefs.SetInt ("Challenge_Index", challengeIndex + 1);
			challengeCurrentIndex = challengeIndex + 1;
		}
		else
		{
			PlayerPrefs.SetInt ("Challenge_Index", challengeIndex - 1);
			challengeCurrentIndex = challengeIndex - 1;
		}

		PlayerPrefs.SetInt ("Achievement_Notifs", 0);
		NotifsManager.notifs.InitCasinoNotifs ();

		NGUITools.SetActive (challengeDone, true);

		NGUITools.SetActive (icone [challengeCurrentIndex], true);
		// The score and done flag are cleared before Init so that Init shows the icon and stores
		// the new target.
		PlayerPrefs.SetInt ("Game_" + icone [challengeCurrentIndex].name + "_Score", 0);
		PlayerPrefs.SetInt ("Challenge_Done", 0);
		NGUITools.SetActive (wait, false);

		Init ();
	}

	void Check()
	{
		// If the challenge is done and the score still meets the target, only the notifications
		// refresh. If it is done and the score is below target, the challenge is hidden behind the
		// wait panel.
		if(PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_Score") >= scoreToReach[challengeCurrentIndex] && PlayerPrefs.GetInt("Challenge_Done") == 1)
		{
			PlayerPrefs.SetInt ("Achievement_Notifs", 0);
			NotifsManager.notifs.InitCasinoNotifs ();
		} 
		else if (PlayerPrefs.GetInt ("Challenge_Done") == 1)
		{
			ChallengeDone();
		}
	}

	void ChallengeDone()
	{
		NGUITools.SetActive (challengeDone, false);
		for (int i = 0; i < reward.Length; i++)
		{
			NGUITools.SetActive (icone [i], false);
		}
		NGUITools.SetActive (wait, true);
	}

	public void GetReward()
	{
		// Pays only when the score meets the target and Challenge_Done is 1.
		if ((PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_Score") >= scoreToReach[challengeCurrentIndex]) && (PlayerPrefs.GetInt("Challenge_Done") == 1))
		{
			ChallengeDone ();
			PlayerPrefs.SetInt ("challenger", PlayerPrefs.GetInt ("challenger") + 1);
			AchievementNotif ();

			// Same 5-to-1 multiplier as in Init, applied to the reward as set.
			for (int k = 5; k > 0; k--)
			{
				if(PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_BestScore") > scoreToReach[challengeCurrentIndex] * k)
				{
					reward[challengeCurrentIndex] = baseReward[challengeCurrentIndex] * k;
					break;
				}
			}

			// Clearing these keys leaves the challenge hidden and the score at zero until
			// ReactiveChallenge runs.
			PlayerPrefs.SetInt ("Game_" + icone[challengeCurrentIndex].name + "_Challenge", 0);
			PlayerPrefs.SetInt ("Game_" + icone[challengeCurrentIndex].name + "_Score", 0);
			PlayerPrefs.SetInt ("Challenge_Done", 1);

			Loader.diamondsAdd = reward[challengeCurrentIndex];
			Loader.DiamondsImmediate ();

			challengeDoneLabel.text = "+" + reward[challengeCurrentIndex].ToString ();
			// A 10800-second (3-hour) countdown has to run out before the next challenge is
			// assigned.
			PlayerPrefs.SetInt ("Challenge_Timer", 10800);
			timer = 10800;

			Sound.sound.Bonus();
			ActiveAnimation.Play (rewardAnimation, "Screen_Visibility", Direction.Forward, EnableCondition.EnableThenPlay, DisableCondition.DoNotDisable);

		}
	}

	public void AchievementNotif()
	{
		PlayerPrefs.SetInt ("Achievement_Notifs", 1);
		NotifsManager.notifs.InitCasinoNotifs ();
	}

	/// <summary>
	/// Unity passes false when the app resumes. Rerunning Start then reapplies the time offset and
	/// restarts the tick.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if (!paused)
		{
			Start ();
		}
	}
}
