/*
 * Runs the shared HUD and end-of-round flow for a mini-game scene. Score, challenge target and
 * coins live here, and are saved to PlayerPrefs keys prefixed with the active scene's name. Game
 * scripts reach this component through the static loaderGame set in Awake: they call Score, Coins
 * or CoinsBonus during play and ContinueMenu when the player fails. ContinueMenu starts a
 * countdown that ends in GameOver unless Continue stops it first. GameOver banks the coins,
 * updates the best score, may show an interstitial and opens the game-over menu. Leaderboards need
 * an initialized game-services session and retry by themselves after login.
 */
using System.Collections;
using EasyMobile;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class LoaderGame : MonoBehaviour
{
    [Header("Objects")]
    public GameObject[] coppa;             
    public LoaderGame loaderGameGO;
    /// <summary>
    /// Assigned from the inspector reference loaderGameGO in Awake, so other scripts must not read
    /// it before this Awake has run.
    /// </summary>
    public static LoaderGame loaderGame;
    public GameObject connectIos;
    public GameObject connectGoogle;
    [Header("HUD")]
    public UIButton pause;
    public UnityEngine.Animation scoreAnimation;
    public UnityEngine.Animation challengeAnimation;
    public GameObject gameOverMenu;
    public GameObject coinX2Menu;
    public GameObject continueMenu;
    public GameObject IAPCoinsX2Menu;
    public UIButton continueButton;
    public UILabel scoreLabel;
    public UILabel bestScoreLabel;
    public UILabel coinsLabel;
    public UILabel continuePriceLabel;
    public UILabel gameOverScoreLabel;
    public UILabel gameOverCoinsLabel;
    public UILabel gameOverBestScoreLabel;
    public UILabel newHighscore;
    public UIProgressBar continueSlider;
    Texture2D tex;
    int addTime = 0;
    /// <summary>
    /// Counts ShowAds calls; an interstitial can show only once it exceeds 5, so at the earliest on
    /// the sixth call after a reset. A shown interstitial and RewardVideo both reset it to 0.
    /// </summary>
    int adsTimer;
    /// <summary>
    /// challenge is the target score read from PlayerPrefs; 0, which is also the value for a
    /// missing key, means the scene has no challenge.
    /// </summary>
    internal int score, challenge, coins;
    bool IsChallengeDone;
    /// <summary>
    /// If this is true when the countdown reaches zero, ContinueStart ends without calling
    /// GameOver; RewardVideo sets it and Continue clears it.
    /// </summary>
    bool isVideoContinue;
    private void Awake()
    {
        // When the IsCoppa preference is 1, every object in coppa is deactivated at load.
        if (PlayerPrefs.GetInt("IsCoppa") == 1)
        {
            for (int i = 0; i < coppa.Length; i++)
                NGUITools.SetActive(coppa[i], false);
        }

        // Only a stored 1 mutes; a missing key reads as 0 and leaves audio playing.
        if (PlayerPrefs.GetInt("Mute") == 1)
            AudioListener.pause = true;
        else
            AudioListener.pause = false;

        NGUITools.SetActive(connectGoogle, true);

        Application.targetFrameRate = 40;

        loaderGame = loaderGameGO;
    }
    // Use this for initialization
    void Start()
    {
        // A missing best-score key reads as 0.
        bestScoreLabel.text = PlayerPrefs.GetInt(SceneManager.GetActiveScene().name + "_BestScore").ToString();
        score = 0;
        scoreLabel.text = "0";
        coinsLabel.text = "0";
        challenge = PlayerPrefs.GetInt(SceneManager.GetActiveScene().name + "_Challenge");
        // Sends one analytics event per scene load, named after the scene.
        Analytics.CustomEvent(SceneManager.GetActiveScene().name);
    }
    public void Restart()
    {
        // Reloading by build index rebuilds this component, so score and coins not yet banked by
        // GameOver are discarded.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void Quit()
    {
        SceneManager.LoadScene("_Main");
    }
    public void Score()
    {
        score++;
        scoreLabel.text = score.ToString();
        ActiveAnimation.Play(scoreAnimation, AnimationOrTween.Direction.Forward);
        // IsChallengeDone limits the challenge to once per scene load. With challenge 10, it fires
        // on the tenth point and not again at 11 or later.
        if (challenge != 0 && challenge <= score && !IsChallengeDone)
        {
            IsChallengeDone = true;
            Challenge();
        }
    }
    public void Challenge()
    {
        PlayerPrefs.SetInt("Challenge_Done", 1);
        PlayerPrefs.SetInt("Achievement_Notifs", 1);
        // Stores the score at the moment the challenge completes; GameOver may raise this value
        // later.
        PlayerPrefs.SetInt(SceneManager.GetActiveScene().name + "_Score", score);
        ActiveAnimation.Play(challengeAnimation, "Menu_PingPong", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);

    }
    public void Coins()
    {
        
        // Coins counted here stay in memory until GameOver adds them to the saved Coins total.
        coins++;
        coinsLabel.text = coins.ToString();
    }
    public void CoinsBonus()
    {
        coins = coins + 2;
        coinsLabel.text = coins.ToString();
    }
    public void ContinueMenu()
    {
        // Repeated failure calls while either menu is open neither restart the countdown nor
        // reopen the menu.
        if (!gameOverMenu.activeSelf && !continueMenu.activeSelf)
        {
            SoundGame.sound.ContinueTimer();
            NGUITools.SetActive(continueMenu, true);
            // Started by name so that Continue can stop it with StopCoroutine(string), which only
            // stops coroutines started by name.
            StartCoroutine("ContinueStart");
        }
    }
    public void Continue()
    {
        isVideoContinue = false;
        // Stopping the countdown here is what prevents GameOver from running.
        StopCoroutine("ContinueStart");

        NGUITools.SetActive(continueMenu, false);
    }
    IEnumerator ContinueStart()
    {
        continueSlider.value = 1;

        while (true)
        {
            // The slider loses 0.25 × the frame's deltaTime per step. For example, at 40 fps one
            // step removes about 0.00625, so with one step per frame the full bar drains in
            // roughly four seconds.
            float timer = 0.25f * Time.deltaTime;
            continueSlider.value = continueSlider.value - timer;
            if (continueSlider.value <= 0) break;
            yield return new WaitForSeconds(0.01f);
        }
        // Reaching zero after a rewarded video has started does not end the game.
        if (!isVideoContinue)
            GameOver();
    }

    public void ShowAds()
    {
        adsTimer++;
        // When ads are disabled, adsTimer still counts but nothing is shown or loaded.
        if (Controller.isAdsEnable)
        {
            // Shows an interstitial only after more than five calls and when one is ready;
            // otherwise it asks Controller to load one. The rewarded video is requested either
            // way.
            if (adsTimer > 5 && Advertising.IsInterstitialAdReady(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("video")))
            {
                adsTimer = 0;
                Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("video"));
            }
            else
                Controller.LoadInterstitial();
            Controller.LoadRewardVideo();
        }
    }

    public void GameOver()
    {
        // Guards against a second call, since both the countdown and game scripts can reach this
        // method.
        if (!gameOverMenu.activeSelf)
        {
            SoundGame.sound.GameOver();
            ShowAds();
            // COINS X2
            if (PlayerPrefs.GetInt("Game_CoinX2") == 1 && coins != 0)
            {
                NGUITools.SetActive(coinX2Menu, false);
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + coins * 2);
                gameOverCoinsLabel.text = (coins * 2).ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + coins);
                gameOverCoinsLabel.text = coins.ToString();
            }
            // BEST SCORE
            if (score > PlayerPrefs.GetInt(SceneManager.GetActiveScene().name + "_BestScore"))
            {
                PlayerPrefs.SetInt(SceneManager.GetActiveScene().name + "_BestScore", score);
                newHighscore.enabled = true;
            }
            else
                newHighscore.enabled = false;

            // Passing score as the default makes the check true when the key is missing, so the
            // first run writes it; after that the value only rises.
            if (score >= PlayerPrefs.GetInt(SceneManager.GetActiveScene().name + "_Score", score))
                PlayerPrefs.SetInt(SceneManager.GetActiveScene().name + "_Score", score);

            gameOverScoreLabel.text = score.ToString();
            gameOverBestScoreLabel.text = PlayerPrefs.GetInt(SceneManager.GetActiveScene().name + "_BestScore").ToString();
            // Hides the continue menu in case the game over came from its countdown.
            NGUITools.SetActive(continueMenu, false);
            NGUITools.SetActive(gameOverMenu, true);
        }
    }
    public void ShowLeaderBoars()
    {
        // Without a session it asks Controller to connect, and LoginSucceeded re-enters this
        // method after login.
        if (!GameServices.IsInitialized())
        {
            Controller.Connect();
            // Removed first so that taps before the login ends leave a single handler.
            GameServices.UserLoginSucceeded -= LoginSucceeded;
            GameServices.UserLoginSucceeded += LoginSucceeded;
        }
        else
        {
            // Replaces every "Game_" in the scene name and lowercases the result: "Game_Memory"
            // becomes "leaderboard_bunny_memory".
            string leaderboardID = SceneManager.GetActiveScene().name.Replace("Game_", "leaderboard_bunny_").ToLower();
            // Reports the stored best score, not the current round's score.
            GameServices.ReportScore(PlayerPrefs.GetInt(SceneManager.GetActiveScene().name + "_BestScore"), leaderboardID, null);
            GameServices.ShowLeaderboardUI(leaderboardID);
        }
    }

    /// <summary>
    /// Re-enters ShowLeaderBoars, then unsubscribes so that a later login does not reopen the
    /// board.
    /// </summary>
    void LoginSucceeded()
    {
        ShowLeaderBoars();
        GameServices.UserLoginSucceeded -= LoginSucceeded;
    }

    void OnDestroy()
    {
        // A login that ends after the scene is left does not reach this destroyed HUD.
        GameServices.UserLoginSucceeded -= LoginSucceeded;
    }

    public void PurchaseCoinsX2InGames()
    {
        Controller.PurchaseCoinsX2InGames();
    }
    public void RewardCoinsX2InGames()
    {

        // Saved to PlayerPrefs, so the doubling in GameOver applies to every later game, not only
        // this round.
        PlayerPrefs.SetInt("Game_CoinX2", 1);
        NGUITools.SetActive(IAPCoinsX2Menu, false);
    }
    public void VideoRewardContinue()
    {
        // A tap is ignored once 5% or less of the countdown remains.
        if (continueSlider.value > 0.05f)
        {
            if (Advertising.IsRewardedAdReady(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo")))
                Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
            else
                Controller.LoadRewardVideo();
        }
    }
    public void RewardVideo()
    {
        // Set before the simulated click so that the countdown, if it is still running, cannot end
        // in GameOver.
        isVideoContinue = true;
        // Runs the continue button's onClick delegates and sends it an OnClick message, taking the
        // same path as a player's tap.
        EventDelegate.Execute(continueButton.onClick);
        continueButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        // Restarts the interstitial count after a rewarded video.
        adsTimer = 0;
        SoundGame.sound.ContinueTimer();
    }
}
