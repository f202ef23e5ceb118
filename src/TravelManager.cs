/*
 * Runs the travel screen. A travel costs diamonds, and the price rises by one with each trip. A
 * countdown makes travel free again when it runs out, and the like count grows on each new day.
 * Start loads the stored likes and timer, subtracts the time spent away and ticks TravelTimer once
 * a second; on resume, OnApplicationPause runs Start again. Init refreshes the menus and labels
 * and shows a stored like bonus once. The leaderboard button reports the like count, connecting to
 * game services first if they are not yet initialized.
 */
using UnityEngine;
using EasyMobile;
using UnityEngine.Advertisements;

public class TravelManager : MonoBehaviour {

public static int travelCount = 0;
public static int likeGet;
public static int likeBonus;
public GameObject noDiamonds;
public GameObject noInternet;
public GameObject missionDoneMenu;
public GameObject bonusQuitMenu;
public UILabel travelPrice;
public UILabel likeLabel;
public UILabel likeBonusLabel;
public UILabel travelTimer;
public Animation bonusMenu;
/// <summary>
/// Seconds left before the travel price resets. It is written to PlayerPrefs every 20 seconds and
/// on reset.
/// </summary>
int timer;

// Use this for initialization
void Start () {
likeGet = PlayerPrefs.GetInt("Travel_Like_Get");
    if (TimeCompare.newDay && !TutoManager.isTutoEnable) {
    LikeAlgorythm();
    }
    // Carries the countdown across sessions. The result can reach zero or below, and the next tick
    // treats that as expired.
    timer = PlayerPrefs.GetInt("Travel_Timer") - (int)TimeCompare.timeDiff;
    MissionsManager.missionsManager.Travel();
    // Cancelling first means a Start that runs again on resume does not add a second once-a-second
    // tick.
    CancelInvoke("TravelTimer");
    InvokeRepeating("TravelTimer", 0, 1);
}

public void Init ()
{
    // The mission-done menu appears once likes reach 50 while Mission13 is still 0.
    if (PlayerPrefs.GetInt("Travel_Like_Get") >= 50 && PlayerPrefs.GetInt("Mission13") == 0) {
    NGUITools.SetActive(missionDoneMenu, true);
    NGUITools.SetActive(bonusQuitMenu, false);
    } else {
    NGUITools.SetActive(missionDoneMenu, false);
    NGUITools.SetActive(bonusQuitMenu, true);
    }
    if (Application.internetReachability == NetworkReachability.NotReachable) {
    NGUITools.SetActive(noInternet, true);
    } else {
    NGUITools.SetActive(noInternet, false);
    }
    // A stored count of 0 means the next travel is free. Otherwise the count is the price in
    // diamonds, e.g. after three trips the price is 3.
    if (PlayerPrefs.GetInt("TravelCount") != 0) {
    travelCount = PlayerPrefs.GetInt("TravelCount");
    travelPrice.text = travelCount.ToString();
        if (Loader.diamonds < travelCount) {
            NGUITools.SetActive(noDiamonds, true);
        } else {
            NGUITools.SetActive(noDiamonds, false);
        }
    } else {
     travelCount = 0;
     travelPrice.text = Localization.Get("Free");
    }
likeBonus = PlayerPrefs.GetInt("Travel_Like_Bonus");
// LikeAlgorythm stores the bonus and this block clears it, so it is played and shown only once.
if (likeBonus > 0) {
    PlayerPrefs.SetInt("Travel_Like_Bonus", 0);
    Sound.sound.Bonus();
    likeBonusLabel.text = likeBonus.ToString();
    likeBonus = 0;
    ActiveAnimation.Play(bonusMenu, "Screen_Visibility", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
}
likeLabel.text = likeGet.ToString();
}

public void Travel ()
{
        // Charges the current price and then raises it: the first trip costs 0, the next costs 1,
        // then 2, until the timer resets the count. The four room flags in Custom are cleared.
        PlayerPrefs.SetInt("traveler", PlayerPrefs.GetInt("traveler") + 1);
        Custom.isBathroomCreated = false;
        Custom.isKitchenCreated = false;
        Custom.isLivingCreated = false;
        Custom.isRoomCreated = false;
        PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") - travelCount);
        travelCount++;
        PlayerPrefs.SetInt("TravelCount", travelCount);
}

void TravelTimer ()
{
    if (timer > 0) {
        timer--;
        // After a restart the countdown resumes from the last saved multiple of 20, not from the
        // exact second.
        if (timer % 20 == 0) {
            PlayerPrefs.SetInt("Travel_Timer", timer);
        }
        System.TimeSpan ts = System.TimeSpan.FromSeconds(timer);
        // For example, 3725 seconds shows 01:02:05, and the 18000 reset shows 05:00:00.
        string textTimer = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
        travelTimer.text = textTimer;
    } else {
        // On expiry: schedules the travel notifications, makes travel free again and restarts the
        // 18000 countdown.
        NotifsManager.notifs.InitTravelNotifs();
        PlayerPrefs.SetInt("TravelCount", 0);
        travelCount = 0;
        travelPrice.text = Localization.Get("Free");
        NGUITools.SetActive(noDiamonds, false);
        timer = 18000;
        PlayerPrefs.SetInt("Travel_Timer", 18000);
    }
}

void LikeAlgorythm ()
{
likeBonus = likeGet;
// New likes combine several parts. Hours away divided by 3 is divided by a random share of itself.
// To that is added the saved given likes times a random factor below them. The sum is divided by a
// random 1 to 3, and a random value below the level boost is added.
likeGet += (int)((((TimeCompare.timeDiff/3600/3)/Random.Range(0,TimeCompare.timeDiff/3600/3)) + (PlayerPrefs.GetInt("Travel_Like_Give") * Random.Range(0, PlayerPrefs.GetInt("Travel_Like_Give")))) / Random.Range(1,4)) + Random.Range(0,(int)LevelManager.boost);
// Only a gain is stored as a bonus, e.g. 40 likes rising to 55 stores 15.
if (likeGet > likeBonus) {
    likeBonus = likeGet - likeBonus;
    PlayerPrefs.SetInt("Travel_Like_Bonus", likeBonus);
} else {
    likeBonus = 0;
}
// Given likes are used up by each daily calculation.
PlayerPrefs.SetInt("Travel_Like_Give", 0);
PlayerPrefs.SetInt("Travel_Like_Get", likeGet);
}

public void ShowLeaderBoars()
{
if (!GameServices.IsInitialized()) {
Controller.Connect();
// The handler is added after Connect is called (once, however often the button is pressed) and is
// removed again once it fires, which reopens the leaderboard after login.
GameServices.UserLoginSucceeded -= LoginSucceeded;
GameServices.UserLoginSucceeded += LoginSucceeded;
} else {
GameServices.ReportScore(likeGet, "leaderboard_bunny_like");
GameServices.ShowLeaderboardUI("leaderboard_bunny_like");
}
}

void LoginSucceeded()
{
ShowLeaderBoars();
GameServices.UserLoginSucceeded -= LoginSucceeded;
}

void OnDestroy()
{
// A login that ends after the scene is left does not reach this destroyed object.
GameServices.UserLoginSucceeded -= LoginSucceeded;
}

/// <summary>
/// On resume, Start runs again: it re-reads the stored values, reapplies TimeCompare.timeDiff and
/// repeats the new-day like check.
/// </summary>
void OnApplicationPause(bool paused)
{
if (paused == false) {
Start();
}
}

}
