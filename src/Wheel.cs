/*
 * Runs a timed prize wheel. Spin starts a coroutine that turns the wheel along an animation curve,
 * and then Reward acts on the name the trigger script last stored. Spin state is kept in
 * PlayerPrefs: WheelCount marks a used spin and Wheel_Timer holds the remaining cooldown in
 * seconds. A once-per-second WheelTimer invoke counts down and updates the label. When it reaches
 * zero, it clears WheelCount and calls Init so the price menu shows again.
 */
using UnityEngine;
using System.Collections;

public class Wheel : MonoBehaviour {

    public AnimationCurve AnimationCurve;
    /// <summary>
    /// Stays true while DoSpin runs, so Spin ignores repeated presses.
    /// </summary>
    bool isSpin;
    public Transform wheel;

    public GameObject backMenu;
    public GameObject priceMenu;
    public GameObject timerMenu;
    public GameObject freeSpin;

    public UILabel wheelTimer;
    /// <summary>
    /// Remaining cooldown seconds, decremented by WheelTimer and persisted under Wheel_Timer.
    /// </summary>
    public static int timer;
    /// <summary>
    /// Written by TriggerWheel on each trigger entry; Reward reads whatever value it holds when the
    /// spin ends.
    /// </summary>
    public static string rewardName;

    float maxAngle,angle;
    float timerSpin,timeSpin;
    float startAngle;
    public Animation[] rewardAnimation;
    public Wheel wheelSpinGO;
    public static Wheel wheelSpin;
    void Awake () {
        // Copies the inspector-assigned reference into the static field so other code can reach
        // it.
        wheelSpin = wheelSpinGO;
    }
    // Use this for initialization
    void Start () {
        Init ();
    }

    public void Init () {
        // A nonzero WheelCount means the spin is used, so the saved countdown resumes minus
        // TimeCompare.timeDiff.
        if (PlayerPrefs.GetInt ("WheelCount") != 0) {
            timer = PlayerPrefs.GetInt ("Wheel_Timer")-(int)TimeCompare.timeDiff;
            // Cancelling first keeps repeated Init calls from stacking several invokes; the zero
            // delay makes the first tick run at once.
            CancelInvoke ("WheelTimer");
            InvokeRepeating ("WheelTimer", 0, 1);
            NGUITools.SetActive (freeSpin, true);
            NGUITools.SetActive (timerMenu, true);
            NGUITools.SetActive (priceMenu, false);

        } else {
            NGUITools.SetActive (freeSpin, false);
            NGUITools.SetActive (timerMenu, false);
            NGUITools.SetActive (priceMenu, true);
        }
    }

    public void Spin () {
        if (!isSpin) {
            StartCoroutine (DoSpin ());
            NGUITools.SetActive (freeSpin, false);
            NGUITools.SetActive (priceMenu, false);
            NGUITools.SetActive (backMenu, false);
        }
    }

    IEnumerator DoSpin () {

        Sound.sound.SpinWheel ();
        isSpin = true;
        timerSpin = 0;
        startAngle = wheel.eulerAngles.z;
        timeSpin = 3;
        // Integer Random.Range excludes 9, so the extra turn is 0 to 8 steps of 45 degrees; a roll
        // of 3 gives 270 + 135 = 405 degrees.
        maxAngle = 270 + Random.Range (0, 9) * 45;

        while (timerSpin < timeSpin) {
            // Progress runs from 0 toward 1 over three seconds, and the curve value scales the
            // total turn.
            angle = AnimationCurve.Evaluate (timerSpin / timeSpin) * maxAngle;
            wheel.eulerAngles = new Vector3 (0, 0, angle + startAngle);
            timerSpin += Time.deltaTime;
            yield return new WaitForEndOfFrame ();
        }
        // Snaps to the exact target because the loop exits before progress reaches 1.
        wheel.eulerAngles = new Vector3 (0, 0, maxAngle + startAngle);
        isSpin = false;
        Reward ();
    }

    void Reward () {
        NGUITools.SetActive (backMenu, true);
        NGUITools.SetActive (freeSpin, true);
        NGUITools.SetActive (timerMenu, true);
        // Each branch plays the animation at a fixed index, so rewardAnimation needs eight
        // entries; an unmatched name grants nothing.
        if (rewardName == "Gems") {
            ActiveAnimation.Play (rewardAnimation[0], AnimationOrTween.Direction.Forward);
            Loader.diamondsAdd = 1;
            Loader.DiamondsImmediate();
            Sound.sound.Bonus ();
        } else if (rewardName == "Gems pack") {
            ActiveAnimation.Play (rewardAnimation[1], AnimationOrTween.Direction.Forward);
            Loader.diamondsAdd = 5;
            Loader.DiamondsImmediate();
            Sound.sound.Bonus ();
        } else if (rewardName == "Coins") {
            ActiveAnimation.Play (rewardAnimation[2], AnimationOrTween.Direction.Forward);
            Loader.coinsAdd = 5;
            Loader.CoinsImmediate();
            Sound.sound.Bonus ();
        } else if (rewardName == "Coins pack") {
            ActiveAnimation.Play (rewardAnimation[3], AnimationOrTween.Direction.Forward);
            Loader.coinsAdd = 25;
            Loader.CoinsImmediate();
            Sound.sound.Bonus ();
        } else if (rewardName == "Potion Energy") {
            ActiveAnimation.Play (rewardAnimation[4], AnimationOrTween.Direction.Forward);
            PlayerPrefs.SetInt ("PotionEnergy", PlayerPrefs.GetInt ("PotionEnergy") + 1);
            Sound.sound.Bonus ();
        } else if (rewardName == "Sticker") {
            ActiveAnimation.Play (rewardAnimation[5], AnimationOrTween.Direction.Forward);
            PlayerPrefs.SetInt ("Stickers_Won", PlayerPrefs.GetInt ("Stickers_Won") +5);
            NotifsManager.notifs.InitShopNotifs ();
            Sound.sound.Bonus ();
        } else if (rewardName == "Replay") {
            ActiveAnimation.Play (rewardAnimation[6], AnimationOrTween.Direction.Forward);
            NGUITools.SetActive (freeSpin, false);
            NGUITools.SetActive (priceMenu, true);
            NGUITools.SetActive (timerMenu, false);
            // Resetting WheelCount to 0 keeps the spin available, and the cooldown block below is
            // skipped for Replay.
            PlayerPrefs.SetInt ("WheelCount", 0);
            Sound.sound.Bonus ();
        } else if (rewardName == "Stop") {
            ActiveAnimation.Play (rewardAnimation[7], AnimationOrTween.Direction.Forward);
            Sound.sound.IAPCancel ();
        }
        if (rewardName != "Replay") {
            // Only a spin made while WheelCount is 0 starts the 86400-second cooldown; later spins
            // leave the running timer alone.
            if (PlayerPrefs.GetInt ("WheelCount") == 0) {
                timer = 86400;
                PlayerPrefs.SetInt ("Wheel_Timer", 86400);
                CancelInvoke ("WheelTimer");
                InvokeRepeating ("WheelTimer", 0, 1);
            }
            PlayerPrefs.SetInt ("WheelCount", 1);
            NotifsManager.notifs.InitCasinoNotifs ();
        }
        // Counts every completed spin, including Replay and Stop.
        PlayerPrefs.SetInt ("wheelOfFortune",PlayerPrefs.GetInt ("wheelOfFortune")+1);
    }

    void WheelTimer () {
        if (timer > 0) {
            timer--;
            // Saving only every 20 ticks means a restart can resume with up to 19 more seconds
            // than were actually left.
            if (timer % 20 == 0) {
                PlayerPrefs.SetInt ("Wheel_Timer", timer);
            }
            // For example, 86399 seconds formats as 23:59:59.
            System.TimeSpan t = System.TimeSpan.FromSeconds (timer);
            string answer = string.Format ("{0:D2}:{1:D2}:{2:D2}",
                t.Hours,
                t.Minutes,
                t.Seconds);
            wheelTimer.text = answer;
        } else {
            // At zero the countdown stops, the spin is freed and Init switches back to the price
            // menu.
            CancelInvoke ("WheelTimer");
            PlayerPrefs.SetInt ("WheelCount", 0);
            NotifsManager.notifs.InitCasinoNotifs ();
            Init ();
        }
    }
}
