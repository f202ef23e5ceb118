using UnityEngine;

/// <summary>
/// Daily login bonus. coinsBonus and diamondsBonus are indexed by day, and a coin value of 0 means
/// that day pays diamonds. Both arrays must be the same length.
/// </summary>
public class BonusManager : MonoBehaviour 
{
	public GameObject tutoBonusMenu;
	public GameObject bonusMenu;
	public Animation bonusAnimation;
	public Animation rewardAnimation;
	public GameObject coins;
	public GameObject diamonds;
	public UILabel bonus;
	public GameObject coinsTommorow;
	public GameObject diamondsTommorow;
	public GameObject bonusTommorowMenu;
	public UILabel bonusTommorowLabel;
	public int[] coinsBonus;
	public int[] diamondsBonus;
	static public int bonusDay;

	void Awake ()
	{
		// Read once in Awake. Start writes the increment to PlayerPrefs but does not update
		// bonusDay, so the bonus uses the day index from before the increment.
		bonusDay = PlayerPrefs.GetInt ("Bonus");
	}

	public void Start() 
	{
		// If Tuto is on, don't trigger
		if (!TutoManager.isTutoEnable)
		{
			// Increment day
			if (TimeCompare.newDay)
			{
				PlayerPrefs.SetInt ("Bonus", bonusDay + 1);
			}

			// Random diamond bonus
			if (Random.Range (0, 4) == 1 && LevelManager.levelBonusDiamond == 0)
			{
				Invoke ("RewardDiamond", 2f);
			}

			// If it's for longer than 3 day, reset
			if (TimeCompare.timeDiff > 259200f && bonusDay >= coinsBonus.Length)
			{
				// To keep the bonus and give the same day, bonusDay five and six are the same bonus
				PlayerPrefs.SetInt ("Bonus", coinsBonus.Length-2);
				bonusDay = coinsBonus.Length - 2;
				Invoke ("Bonus", 1f);
			}

			// Give Bonus
			else if (TimeCompare.newDay && bonusDay < coinsBonus.Length)
			{
				Invoke ("Bonus", 1f);
			}
		}

		// Check the next bonus
		if (bonusDay < coinsBonus.Length -1)
		{
			if (coinsBonus [bonusDay + 1] != 0)
			{
				NGUITools.SetActive (diamondsTommorow, false);
				NGUITools.SetActive (coinsTommorow, true);
				bonusTommorowLabel.text = "+"+coinsBonus [bonusDay + 1].ToString ();
			} 
			else
			{
				NGUITools.SetActive (diamondsTommorow, true);
				NGUITools.SetActive (coinsTommorow, false);
				bonusTommorowLabel.text = "+" + diamondsBonus [bonusDay + 1].ToString ();
			}
		}
		else
		{
			// If there is not more bonus next the same bonus, close TP
			NGUITools.SetActive (bonusTommorowMenu, false);
		}
	}

	void OnNotificationIdLoaded (int notificationid)
	{
		if (notificationid == 9)
		{
			Loader.diamondsAdd = 20;
			Loader.DiamondsImmediate ();
		}
	}

	void OnApplicationPause (bool paused)
	{
		if (!paused)
		{
			// Start is called again on resume. That can trigger the daily bonus and the diamond
			// roll again when TimeCompare reports a new day, from the day index Start saved last.
			bonusDay = PlayerPrefs.GetInt ("Bonus");
			Start ();
		}
	}

	void RewardDiamond ()
	{
		Sound.sound.Gift ();
		ActiveAnimation.Play (rewardAnimation, "Gift", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
	}

	void Bonus ()
	{
		IDManager.HideStaticBanner ();
		// Bonus animation
		ActiveAnimation.Play (bonusAnimation, "Screen_Visibility", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
		NGUITools.SetActive (bonusMenu, true);

		// Give Reward
		if (coinsBonus[bonusDay] != 0)
		{
			Loader.coinsAdd = coinsBonus[bonusDay];
			Loader.CoinsImmediate ();
			NGUITools.SetActive (diamonds, false);
			NGUITools.SetActive (coins, true);
			bonus.text = "+"+coinsBonus[bonusDay].ToString ();
		}
		else
		{
			Loader.diamondsAdd = diamondsBonus[bonusDay];
			Loader.DiamondsImmediate ();
			NGUITools.SetActive (diamonds, true);
			NGUITools.SetActive (coins, false);
			bonus.text = "+"+diamondsBonus[bonusDay].ToString ();
		}
	}
}
