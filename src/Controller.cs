/*
 * A persistent Unity object that sets the UI language and font on startup and routes EasyMobile
 * in-app purchase, ad, game-service and local-notification events. Purchase and rewarded-ad
 * handlers pick between a menu-side handler (IDManager) and an in-game handler (LoaderGame) by
 * reading the PlayerPrefs key "Character_IsPlaying". Store initialization fills the static price
 * strings and may then start Unity Ads. Login state is kept in the "IsConnected" pref. A week of
 * reminder notifications is scheduled when the app pauses and cancelled when it resumes, with
 * message texts refreshed and shuffled by NotifsTranslation just before scheduling.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using EasyMobile;


/// <summary>
/// Almost all members are static, so other scripts call them without a reference to this component.
/// The instance itself only runs Awake, the event subscriptions in OnEnable/OnDisable and the pause
/// hook.
/// </summary>
public class Controller : MonoBehaviour
{
    /// <summary>
    /// NGUI font asset loaded in Awake; setting its replacement redirects every label that
    /// references it to a language-specific font.
    /// </summary>
    private UIFont fonts;
    /// <summary>
    /// Name of Application.systemLanguage, such as "French" or "ChineseSimplified", compared
    /// against fixed strings in Awake.
    /// </summary>
    private string localization;

    /// <summary>
    /// Whole hours from now until the first reminder, set by NotificationStart.
    /// </summary>
    public static int addTime;
    /// <summary>
    /// Holds the offset of the notification most recently scheduled by NotificationStart; it is
    /// overwritten for each of the eight notifications.
    /// </summary>
    public static System.TimeSpan delay;
    
    /// <summary>
    /// Gates the AdMob banner id assignment in Init and the interstitial loads in InitUnityAds.
    /// </summary>
    public static bool isAdsEnable = false;
    public static bool IsVideoAdLoading = false;
    public static bool IsInterstisialsAdLoading = false;

    #region IAP

    /// <summary>
    /// Product names compared against IAPProduct.Name in OnIAPInitialized and
    /// OnTransactionComplete, and passed to InAppPurchasing.Purchase; each must match a product
    /// configured in EM_Settings.
    /// </summary>
    private const string IAPDiamonds1 = "com.garvevel.bunny.diamonds1";
    private const string IAPDiamonds2 = "com.garvevel.bunny.diamonds2";
    private const string IAPDiamonds3 = "com.garvevel.bunny.diamonds3";
    private const string IAPDiamonds4 = "com.garvevel.bunny.diamonds4";
    private const string IAPDiamonds5 = "com.garvevel.bunny.diamonds5";
    private const string IAPDiamonds6 = "com.garvevel.bunny.diamonds6";
    private const string IAPSpecialOffer = "com.garvevel.bunny.specialoffer";
    private const string IAPOneShotOffer = "com.garvevel.bunny.oneshotoffer";
    private const string IAPBigPack = "com.garvevel.bunny.bigpack";
    private const string IAPBunnyPack = "com.garvevel.bunny.bunnypack";
    private const string IAPDiamondsOneShotOffer = "com.garvevel.bunny.diamondsoneshotoffer";
    private const string IAPCoinsOneShotOffer = "com.garvevel.bunny.coinsoneshotoffer";
    private const string IAPCoinsX2InGames = "com.garvevel.bunny.coinsx2ingames";

    /// <summary>
    /// Display strings shown in the shop. They read "OFF" until OnIAPInitialized finds a matching
    /// configured product and replaces them with "localized price + ISO currency code".
    /// </summary>
    public static string IAPDiamonds1Price = "OFF";
    public static string IAPDiamonds2Price = "OFF";
    public static string IAPDiamonds3Price = "OFF";
    public static string IAPDiamonds4Price = "OFF";
    public static string IAPDiamonds5Price = "OFF";
    public static string IAPDiamonds6Price = "OFF";
    /// <summary>
    /// Discount strings hold a multiple of the real price, rendered as the pre-discount amount next
    /// to the actual price.
    /// </summary>
    public static string IAPDiamonds2DiscountPrice = "OFF";
    public static string IAPDiamonds3DiscountPrice = "OFF";
    public static string IAPDiamonds4DiscountPrice = "OFF";
    public static string IAPDiamonds5DiscountPrice = "OFF";
    public static string IAPDiamonds6DiscountPrice = "OFF";
    public static string IAPSpecialOfferPrice = "OFF";
    public static string IAPOneShotOfferPrice = "OFF";
    public static string IAPBigPackPrice = "OFF";
    public static string IAPBunnyPackPrice = "OFF";
    public static string IAPDiamondsOneShotOfferPrice = "OFF";
    public static string IAPCoinsOneShotOfferPrice = "OFF";
    public static string IAPSpecialOfferDiscountPrice = "OFF";
    public static string IAPOneShotOfferDiscountPrice = "OFF";
    public static string IAPBigPackDiscountPrice = "OFF";
    public static string IAPBunnyPackDiscountPrice = "OFF";
    public static string IAPDiamondsOneShotOfferDiscountPrice = "OFF";
    public static string IAPCoinsOneShotOfferDiscountPrice = "OFF";
    public static string IAPCoinsX2InGamesPrice = "OFF";
    #endregion

    #region ADS
    /// <summary>
    /// Assigned as the AdMob banner id in Init, for COPPA and non-COPPA users alike, but only while
    /// isAdsEnable is true.
    /// </summary>
    private const string BannerID = "YOUR_ADMOB_BANNER_ID";
    private const string InterstitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
    private const string RewardedID = "YOUR_ADMOB_REWARDED_ID";
    private const string InterstitialIDCOPPA = "YOUR_ADMOB_INTERSTITIAL_COPPA_ID";
    private const string RewardedIDCOPPA = "YOUR_ADMOB_REWARDED_COPPA_ID";

    /// <summary>
    /// Unity Ads game ids; InitUnityAds passes the COPPA one when AgeManager.isCoppa is set and the
    /// other one otherwise.
    /// </summary>
    private const string UnityID = "YOUR_UNITY_ADS_GAME_ID";
    private const string UnityIDCOPPA = "YOUR_UNITY_ADS_COPPA_GAME_ID";
    #endregion

    #region ONE SIGNAL
    /// <summary>
    /// Notification payloads rebuilt on every NotificationStart call; builder8 and builder2 compete
    /// for the same day-two slot.
    /// </summary>
    public static NotificationContent builder1;
    public static NotificationContent builder2;
    public static NotificationContent builder3;
    public static NotificationContent builder4;
    public static NotificationContent builder5;
    public static NotificationContent builder6;
    public static NotificationContent builder7;
    public static NotificationContent builder8;
    public static NotificationContent builder9;

    /// <summary>
    /// Localized reminder texts filled by NotifsTranslation; translation0 to translation7 are
    /// copied into the shuffled array, while translation8 and translation9 are used directly.
    /// </summary>
    public static string translation0;
    public static string translation1;
    public static string translation2;
    public static string translation3;
    public static string translation4;
    public static string translation5;
    public static string translation6;
    public static string translation7;
    public static string translation8;
    public static string translation9;
    /// <summary>
    /// Eight slots (0 to 7) holding translation0 to translation7 in random order after
    /// NotifsTranslation; NotificationStart reads slots 1 to 7.
    /// </summary>
    public static string[] translation = new string[8];
    #endregion

    #region DELEGATE IAP

    private static System.Action OnIAPInitListener;
    private static System.Action<IAPProduct> OnIAPPurchaseListener;
    private static System.Action<InterstitialAdNetwork, AdLocation> OnShowResultIAP;
    private static System.Action<RewardedAdNetwork, AdLocation> OnShowResultVideo;
    private static System.Action<RewardedAdNetwork, AdLocation> OnShowResultReward;

    private static System.Action OnIAPInitListener2;
    private static System.Action<IAPProduct> OnIAPPurchaseListener2;
    private static System.Action<InterstitialAdNetwork, AdLocation> OnShowResultIAP2;
    private static System.Action<RewardedAdNetwork, AdLocation> OnShowResultVideo2;
    private static System.Action<RewardedAdNetwork, AdLocation> OnShowResultReward2;
    #endregion

    #region DELEGATE GPGS

    private static System.Collections.Generic.Dictionary<string, int> achi;

    private static System.Action LoginFailed1;
    private static System.Action LoginFailed2;
    private static System.Action LoginFailed3;
    private static System.Action LoginFailed4;
    #endregion
     
    /// <summary>
    /// Runs once for the persistent object; DontDestroyOnLoad keeps it and its event subscriptions
    /// alive across scene loads.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        // Requires the Fonts asset under Resources; if the load fails, fonts is null and the first
        // replacement assignment below throws.
        fonts = Resources.Load("Atlas/Fonts/Fonts", typeof(UIFont)) as UIFont;

        // Any language not matched below, for example ChineseTraditional or Unknown, reaches the
        // final else and gets English with the base font.
        localization = Application.systemLanguage.ToString();

        // Latin-script languages from French through Turkish share Font_Base and differ only in
        // the Localization language key.
        if (localization == "French") { // French
            Localization.language = "FRENCH";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Base", typeof(UIFont)) as UIFont;
        }
        else if (localization == "English") { // English
            Localization.language = "ENGLISH";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Base", typeof(UIFont)) as UIFont;
        }
        else if (localization == "German") { // German
            Localization.language = "GERMAN";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Base", typeof(UIFont)) as UIFont;
        }
        else if (localization == "Portuguese") { // Portuguese
            Localization.language = "PORTUGUESE";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Base", typeof(UIFont)) as UIFont;
        }
        else if (localization == "Spanish") { // Spanish
            Localization.language = "SPANISH";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Base", typeof(UIFont)) as UIFont;
        }
        else if (localization == "Italian") { // Italian
            Localization.language = "ITALIAN";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Base", typeof(UIFont)) as UIFont;
        }
        else if (localization == "Indonesian") { // Indonesian
            Localization.language = "INDONESIAN";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Base", typeof(UIFont)) as UIFont;
        }
        else if (localization == "Vietnamese") { // Vietnamese
            Localization.language = "VIETNAMESE";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Base", typeof(UIFont)) as UIFont;
        }
        else if (localization == "Turkish") { // Turkish
            Localization.language = "TURKISH";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Base", typeof(UIFont)) as UIFont;
        }

        else if (localization == "Russian")  { // Russian
            // Russian, Chinese, Japanese, Korean and Thai each swap in a dedicated font asset,
            // presumably because their glyphs are not in Font_Base.
            Localization.language = "RUSSIAN";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Russian", typeof(UIFont)) as UIFont;
        }
        else if (localization == "ChineseSimplified") { // Chinese
            Localization.language = "CHINESE";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Chinese", typeof(UIFont)) as UIFont;
        }
        else if (localization == "Japanese") { // Japanese
            Localization.language = "JAPANESE";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Japanese", typeof(UIFont)) as UIFont;
        }
        else if (localization == "Korean") { // Korean
            Localization.language = "KOREAN";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Korean", typeof(UIFont)) as UIFont;
        }
        else if (localization == "Thai") { // Thai
            Localization.language = "THAI";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Thai", typeof(UIFont)) as UIFont;
        }
        else { // Default : English
            // The fallback matches the English branch, so an unsupported system language still
            // gets a complete language and font setting.
            Localization.language = "ENGLISH";
            fonts.replacement = Resources.Load("Atlas/Fonts/Font_Base", typeof(UIFont)) as UIFont;

        }
    }

    #region DELEGATE SUBSCRIBERS
    /// <summary>
    /// Hooks the static handlers below to EasyMobile events; OnDisable removes the same handlers so
    /// a disabled or destroyed instance stops receiving callbacks.
    /// </summary>
    private void OnEnable()
    {
        // Store initialization drives price display and possibly Unity Ads startup; completed
        // purchases drive reward delivery.
        InAppPurchasing.InitializeSucceeded += OnIAPInitialized;
        InAppPurchasing.PurchaseCompleted += OnTransactionComplete;

        Advertising.InterstitialAdCompleted += InterstitialAdCompleted;
        // A completed rewarded ad grants the reward, while a skipped one only reloads the next ad.
        Advertising.RewardedAdCompleted += HandleShowResult;
        Advertising.RewardedAdSkipped += RewardedAdSkipped;
    }

    private void OnDisable()
    {
        InAppPurchasing.InitializeSucceeded -= OnIAPInitialized;
        InAppPurchasing.PurchaseCompleted -= OnTransactionComplete;

        Advertising.InterstitialAdCompleted -= InterstitialAdCompleted;
        Advertising.RewardedAdCompleted -= HandleShowResult;
        Advertising.RewardedAdSkipped -= RewardedAdSkipped;
    }
    #endregion

    #region INIT ADS

    /// <summary>
    /// Sets up the ad flag, optional notification init and AdMob child-directed targeting; it does
    /// not load any ads itself.
    /// </summary>
    public static void Init()
    {
        if (PlayerPrefs.GetInt("Ads") == 0)
        {
            isAdsEnable = false;
        }
        else
        {
            isAdsEnable = false;
        }

        // Notifications.Init is skipped while the tutorial is active, and NotificationStart later
        // schedules nothing unless the system reports it initialized.
        if (!TutoManager.isTutoEnable)
        {
            Notifs();
        }
        
        #region Parameterize ADS
        // Clears pending and delivered reminders, since they are only meant to exist while the app
        // is in the background.
        NotificationStop();
        // COPPA users are tagged for child-directed treatment; everyone else is tagged No. The
        // banner id is set the same way in both branches.
        if (AgeManager.isCoppa)
        {
            if (isAdsEnable) { EM_Settings.Advertising.AdMobIds.BannerAdId = BannerID; }
            EM_Settings.Advertising.AdMobTargeting.tagForChildDirectedTreatment = AdSettings.ChildDirectedTreatmentOption.Yes;
        }
        else
        {
            if (isAdsEnable) {EM_Settings.Advertising.AdMobIds.BannerAdId = BannerID; }
            EM_Settings.Advertising.AdMobTargeting.tagForChildDirectedTreatment = AdSettings.ChildDirectedTreatmentOption.No;
        }
        Debug.Log("Ids - tagForChildDirectedTreatment : " + EM_Settings.Advertising.AdMobTargeting.tagForChildDirectedTreatment);
        Debug.Log("Ids - gender : " + EM_Settings.Advertising.AdMobTargeting.gender);
        // Reads extras[0] and extras[1], so the AdMob targeting settings must define at least two
        // extras or this line throws.
        Debug.Log("Ids - is_designed_for_families : " + EM_Settings.Advertising.AdMobTargeting.extras[0].value);
        Debug.Log("Ids - max_ad_content_rating : " + EM_Settings.Advertising.AdMobTargeting.extras[1].value);


        #endregion

    }
    #endregion

    #region INIT UNITY ADS
    /// <summary>
    /// Does nothing when Unity Ads is unsupported or already initialized, so repeated calls are
    /// harmless.
    /// </summary>
    public static void InitUnityAds()
    {
        Debug.Log("IAP Initalized - waiting UnityAds");
        if (Advertisement.isSupported && !Advertisement.isInitialized) {
            if (AgeManager.isCoppa) {
                Advertisement.Initialize(UnityIDCOPPA);
            }
            else {
                Advertisement.Initialize(UnityID);
            }

            // A rewarded video is always requested, while the two interstitial placements are
            // loaded only when ads are enabled.
            if (isAdsEnable)
            {
                LoadInterstitial();
                LoadInterstitialIAP();
            }
            LoadRewardVideo();
        }
    }
    #endregion

    #region IAP

    /// <summary>
    /// Runs when the store finishes initializing. Each configured product is matched by name, its
    /// localized metadata is read, and the price strings are rebuilt. Products whose names match no
    /// constant are ignored, and their strings stay "OFF".
    /// </summary>
    public static void OnIAPInitialized()
    {
        
        IAPProduct[] products = EM_Settings.InAppPurchasing.Products;
        foreach (IAPProduct product in products)
        {
            if (product.Name == IAPDiamonds1)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                // Price text is the store's localized string plus the ISO code, for example "1.99
                // USD".
                IAPDiamonds1Price = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                // Labels are written only when the pref is 0, meaning a menu scene with IDManager
                // is expected; otherwise only the static strings change.
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds1PriceLabel.text = IAPDiamonds1Price;
                }
            }

            if (product.Name == IAPDiamonds2)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamonds2Price = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                // Multiplying as decimal avoids float rounding; localizedPrice 1.99 gives 3.98 and
                // the string "3.98 USD". The decimal ToString follows the current culture, so a
                // French locale shows "3,98".
                decimal prix = localizedData.localizedPrice * 2;
                IAPDiamonds2DiscountPrice = prix.ToString() + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds2PriceLabel.text = IAPDiamonds2Price;
                    IDManager.idManager.IAPDiamonds2DiscountPriceLabel.text = IAPDiamonds2DiscountPrice;
                }
            }

            if (product.Name == IAPDiamonds3)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamonds3Price = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                decimal prix = localizedData.localizedPrice * 2;
                IAPDiamonds3DiscountPrice = prix.ToString() + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds3PriceLabel.text = IAPDiamonds3Price;
                    IDManager.idManager.IAPDiamonds3DiscountPriceLabel.text = IAPDiamonds3DiscountPrice;
                }
            }

            if (product.Name == IAPDiamonds4)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamonds4Price = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                decimal prix = localizedData.localizedPrice * 2;
                IAPDiamonds4DiscountPrice = prix.ToString() + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds4PriceLabel.text = IAPDiamonds4Price;
                    IDManager.idManager.IAPDiamonds4DiscountPriceLabel.text = IAPDiamonds4DiscountPrice;
                }
            }

            if (product.Name == IAPDiamonds5)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamonds5Price = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                decimal prix = localizedData.localizedPrice * 2;
                IAPDiamonds5DiscountPrice = prix.ToString() + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds5PriceLabel.text = IAPDiamonds5Price;
                    IDManager.idManager.IAPDiamonds5DiscountPriceLabel.text = IAPDiamonds5DiscountPrice;
                }
            }

            if (product.Name == IAPDiamonds6)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamonds6Price = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                decimal prix = localizedData.localizedPrice * 2;
                IAPDiamonds6DiscountPrice = prix.ToString() + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds6PriceLabel.text = IAPDiamonds6Price;
                    IDManager.idManager.IAPDiamonds6DiscountPriceLabel.text = IAPDiamonds6DiscountPrice;
                }
            }

            if (product.Name == IAPSpecialOffer)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPSpecialOfferPrice = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                // The special offer, one-shot offer, big pack and bunny pack all show three times
                // the real price as the crossed-out value.
                decimal prix = localizedData.localizedPrice * 3;
                IAPSpecialOfferDiscountPrice = prix.ToString() + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPSpecialOfferPriceLabel.text = IAPSpecialOfferPrice;
                    IDManager.idManager.IAPSpecialOfferPriceDiscountLabel.text = IAPSpecialOfferDiscountPrice;
                }
            }

            if (product.Name == IAPOneShotOffer)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPOneShotOfferPrice = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                decimal prix = localizedData.localizedPrice * 3;
                IAPOneShotOfferDiscountPrice = prix.ToString() + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPOneShotOfferPriceLabel.text = IAPOneShotOfferPrice;
                    IDManager.idManager.IAPOneShotOfferPriceDiscountLabel.text = IAPOneShotOfferDiscountPrice;
                }
            }

            if (product.Name == IAPBigPack)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPBigPackPrice = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                decimal prix = localizedData.localizedPrice * 3;
                IAPBigPackDiscountPrice = prix.ToString() + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPBigPackPriceLabel.text = IAPBigPackPrice;
                    IDManager.idManager.IAPBigPackPriceDiscountLabel.text = IAPBigPackDiscountPrice;
                }
            }

            if (product.Name == IAPBunnyPack)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPBunnyPackPrice = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                decimal prix = localizedData.localizedPrice * 3;
                IAPBunnyPackDiscountPrice = prix.ToString() + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPBunnyPackPriceLabel.text = IAPBunnyPackPrice;
                    IDManager.idManager.IAPBunnyPackPriceDiscountLabel.text = IAPBunnyPackDiscountPrice;
                }
            }

            if (product.Name == IAPDiamondsOneShotOffer)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamondsOneShotOfferPrice = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                // The two one-shot currency offers use a factor of four, so 0.99 becomes "3.96"
                // plus the currency code.
                decimal prix = localizedData.localizedPrice * 4;
                IAPDiamondsOneShotOfferDiscountPrice = prix.ToString() + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamondsOneShotOfferPriceLabel.text = IAPDiamondsOneShotOfferPrice;
                    IDManager.idManager.IAPDiamondsOneShotOfferPriceDiscountLabel.text = IAPDiamondsOneShotOfferDiscountPrice;
                }
            }

            if (product.Name == IAPCoinsOneShotOffer)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPCoinsOneShotOfferPrice = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                decimal prix = localizedData.localizedPrice * 4;
                IAPCoinsOneShotOfferDiscountPrice = prix.ToString() + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPCoinsOneShotOfferPriceLabel.text = IAPCoinsOneShotOfferPrice;
                    IDManager.idManager.IAPCoinsOneShotOfferPriceDiscountLabel.text = IAPCoinsOneShotOfferDiscountPrice;
                }
            }

            // The coin doubler has no discount string, like Diamonds1.
            if (product.Name == IAPCoinsX2InGames)
            {
                ProductMetadata localizedData = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPCoinsX2InGamesPrice = localizedData.localizedPriceString + " " + localizedData.isoCurrencyCode;
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPCoinsX2InGamesPriceLabel.text = IAPCoinsX2InGamesPrice;
                }
            }
        }
        // Unity Ads starts only after store initialization and only when the IsCoppa pref is
        // non-zero.
        if (PlayerPrefs.GetInt("IsCoppa") != 0) {InitUnityAds();}



    }

    /// <summary>
    /// Called for each completed purchase and grants the reward matching the product name. An
    /// unknown name grants nothing, but the purchase sound below still plays.
    /// </summary>
    public static void OnTransactionComplete(IAPProduct product)
    {
        switch (product.Name)
        {
            case IAPDiamonds1:
                IDManager.idManager.RewardDiamonds1();
                break;
            case IAPDiamonds2:
                IDManager.idManager.RewardDiamonds2();
                break;
            case IAPDiamonds3:
                IDManager.idManager.RewardDiamonds3();
                break;
            case IAPDiamonds4:
                IDManager.idManager.RewardDiamonds4();
                break;
            case IAPDiamonds5:
                IDManager.idManager.RewardDiamonds5();
                break;
            case IAPDiamonds6:
                IDManager.idManager.RewardDiamonds6();
                break;
            case IAPCoinsX2InGames:
                // The doubler is the only product delivered in-game: LoaderGame handles it while
                // playing, and IDManager handles it otherwise.
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 1)
                {
                    LoaderGame.loaderGame.RewardCoinsX2InGames();
                }
                else {
                    IDManager.idManager.RewardCoinsX2InGames();
                }
                break;
            case IAPSpecialOffer:
                IDManager.idManager.RewardSpecialOffer();
                break;
            case IAPOneShotOffer:
                IDManager.idManager.RewardOneShotOffer();
                break;
            case IAPBigPack:
                IDManager.idManager.RewardBigPack();
                break;
            case IAPBunnyPack:
                IDManager.idManager.RewardBunnyPack();
                break;
            case IAPDiamondsOneShotOffer:
                IDManager.idManager.RewardDiamondsOneShotOffer();
                break;
            case IAPCoinsOneShotOffer:
                IDManager.idManager.RewardCoinsOneShotOffer();
                break;
        }

        // Sound feedback also depends on the in-game flag; during play the in-game sound manager's
        // GameOver sound is used.
        if (PlayerPrefs.GetInt("Character_IsPlaying") == 1)
        {
            SoundGame.sound.GameOver();
        }
        else
        {
            Sound.sound.IAPPurchase();
        }
    }

    /// <summary>
    /// Each Purchase method only starts a store transaction; the reward arrives later through
    /// PurchaseCompleted and OnTransactionComplete.
    /// </summary>
    public static void PurchaseDiamonds1()
    {
        InAppPurchasing.Purchase(IAPDiamonds1);
    }

    public static void PurchaseDiamonds2()
    {
        InAppPurchasing.Purchase(IAPDiamonds2);
    }

    public static void PurchaseDiamonds3()
    {
        InAppPurchasing.Purchase(IAPDiamonds3);
    }

    public static void PurchaseDiamonds4()
    {
        InAppPurchasing.Purchase(IAPDiamonds4);
    }

    public static void PurchaseDiamonds5()
    {
        InAppPurchasing.Purchase(IAPDiamonds5);
    }

    public static void PurchaseDiamonds6()
    {
        InAppPurchasing.Purchase(IAPDiamonds6);
    }
    public static void PurchaseCoinsX2InGames()
    {
        InAppPurchasing.Purchase(IAPCoinsX2InGames);
    }

    public static void PurchaseSpecialOffer()
    {
        InAppPurchasing.Purchase(IAPSpecialOffer);
    }

    public static void PurchaseOneShotOffer()
    {
        InAppPurchasing.Purchase(IAPOneShotOffer);
    }

    public static void PurchaseBigPack()
    {
        InAppPurchasing.Purchase(IAPBigPack);
    }

    public static void PurchaseBunnyPack()
    {
        InAppPurchasing.Purchase(IAPBunnyPack);
    }

    public static void PurchaseDiamondsOneShotOffer()
    {
        InAppPurchasing.Purchase(IAPDiamondsOneShotOffer);
    }

    public static void PurchaseCoinsOneShotOffer()
    {
        InAppPurchasing.Purchase(IAPCoinsOneShotOffer);
    }

    #endregion

    #region NOTIFICATIONS

    /// <summary>
    /// Initializes the local notification system; Init calls this only when the tutorial is off.
    /// </summary>
    public static void Notifs()
    {
        Notifications.Init();



    }
    #endregion

    #region GAMESERVICES

    /// <summary>
    /// "IsConnected" holds 0 when signed out or after a failed login, 1 once Init has been
    /// requested, and 2 after a successful login. Only a stored value other than 1 lets this method
    /// initialize again.
    /// </summary>
    public static void Connect()
    {
        
        if (PlayerPrefs.GetInt("IsConnected") != 1)
        {
            // Login handlers are attached only when GameServices.Init actually runs, so a second
            // call while initialized adds no duplicate subscriptions.
            if (!GameServices.IsInitialized())
            {
                GameServices.Init();
                GameServices.UserLoginFailed += LoginFailed;
                GameServices.UserLoginSucceeded += LoginSucceeded;
                PlayerPrefs.SetInt("IsConnected", 1);
            }

        }
        
    }

    /// <summary>
    /// Resets the pref to 0 so the next Connect may initialize again; menu buttons are swapped only
    /// outside the game scene, where Loader's menus exist.
    /// </summary>
    public static void Disconnect()
    {
        GameServices.SignOut();
        if (PlayerPrefs.GetInt("Character_IsPlaying") != 1)
        {
            NGUITools.SetActive(Loader.loader.connectMenu, true);
            NGUITools.SetActive(Loader.loader.disconnectMenu, false);
        }
        
        PlayerPrefs.SetInt("IsConnected", 0);
    }

    /// <summary>
    /// Marks the login as failed and detaches only this handler; LoginSucceeded stays subscribed.
    /// </summary>
    public static void LoginFailed()
    {
        PlayerPrefs.SetInt("IsConnected", 0);
        GameServices.UserLoginFailed -= LoginFailed;
    }

    /// <summary>
    /// Records success as 2 and, in the menu, hides the connect button and shows the disconnect
    /// one; the handler then removes itself.
    /// </summary>
    public static void LoginSucceeded()
    {
        PlayerPrefs.SetInt("IsConnected", 2);
        if (PlayerPrefs.GetInt("Character_IsPlaying") != 1)
        {
            NGUITools.SetActive(Loader.loader.connectMenu, false);
            NGUITools.SetActive(Loader.loader.disconnectMenu, true);
        }
            GameServices.UserLoginSucceeded -= LoginSucceeded;
    }
    #endregion

    #region ADS

    #region INTERSTITIAL
    /// <summary>
    /// Fires after any interstitial closes and re-requests both preloaded placements; each load is
    /// skipped if that placement is already ready.
    /// </summary>
    public static void InterstitialAdCompleted(InterstitialAdNetwork network, AdLocation location)
    {
        LoadInterstitial();
        LoadInterstitialIAP();
    }
    #endregion

    #region REWARDED VIDEO
    /// <summary>
    /// A skipped rewarded ad grants nothing and only queues the next video.
    /// </summary>
    public static void RewardedAdSkipped(RewardedAdNetwork network, AdLocation location)
    {
        LoadRewardVideo();
    }


    /// <summary>
    /// Loads the "rewardedVideo" placement only when it is not already ready, so calling this after
    /// every show or skip does not stack requests.
    /// </summary>
    public static void LoadRewardVideo()
    {
        if (!Advertising.IsRewardedAdReady(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo")))
        {
            Advertising.LoadRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
        }
    }
    #endregion
    #endregion

    #region INTERSTITIAL ADS

    /// <summary>
    /// Each Show method displays a Unity Ads interstitial at a named placement; completion then
    /// triggers InterstitialAdCompleted to reload.
    /// </summary>
    public static void ShowTutoIAP()
    {
        Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("tutorial"));
    }

    public static void ShowNoMoneyIAP()
    {
        Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("noMoney"));
    }

    public static void ShowStartIAP()
    {
        Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("start"));
    }

    public static void ShowLevelUpIAP()
    {
        Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("levelUp"));
    }

    /// <summary>
    /// Preloads the "video" interstitial placement unless it is already ready.
    /// </summary>
    public static void LoadInterstitial()
    {
        if (!Advertising.IsInterstitialAdReady(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("video")))
        {
            Advertising.LoadInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("video"));
        }
    }

    /// <summary>
    /// Preloads the "mixed" interstitial placement unless it is already ready.
    /// </summary>
    public static void LoadInterstitialIAP()
    {
        if (!Advertising.IsInterstitialAdReady(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed")))
        {
            Advertising.LoadInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed"));
        }
    }
    #endregion

    #region REWARDED VIDEO ADS

    /// <summary>
    /// Grants a rewarded-video reward to the in-game or menu handler based on
    /// "Character_IsPlaying", then queues the next video.
    /// </summary>
    public static void HandleShowResult(RewardedAdNetwork network, AdLocation location)
    {
        //Difference entre MainMenu ou GameMenu
        if (PlayerPrefs.GetInt("Character_IsPlaying") == 1)
        {
            LoaderGame.loaderGame.RewardVideo();
        }
        else
        {
            IDManager.idManager.RewardVideo();
        }

        LoadRewardVideo();
    }
    #endregion
    #region NOTIFICATIONS

    /// <summary>
    /// Cancels scheduled reminders and clears delivered ones; it does nothing if notifications were
    /// never initialized.
    /// </summary>
    public static void NotificationStop()
    {
        if (Notifications.IsInitialized()) { Notifications.CancelAllPendingLocalNotifications(); Notifications.ClearAllDeliveredNotifications(); }
    }

    /// <summary>
    /// Schedules eight reminders, the first after addTime hours and the rest at 24-hour steps up to
    /// 168 hours later. It requires the "Notifications" pref to be 1 and the system to be
    /// initialized.
    /// </summary>
    public static void NotificationStart()
    {
        if (PlayerPrefs.GetInt("Notifications") == 1)
        {
            if (Notifications.IsInitialized())
            {
                // Hours are 0 to 23, so the last branch covers 19 to 23 and every hour is handled;
                // minutes are ignored, so a call at 10:45 fires around 18:45.
                int heure = System.DateTime.Now.Hour;
                addTime = 0;

                if (heure <= 15)
                {
                    // Before or at 15h the first reminder lands at 18h the same day; at 10h,
                    // addTime = 15 - 10 + 3 = 8 hours.
                    addTime = 15 - heure + 3;
                }// si on est le matin

                else if (heure > 15 && heure <= 18)
                {
                    // From 16h to 18h the first reminder lands at 9h the next day; at 17h, addTime
                    // = 18 - 17 + 15 = 16 hours.
                    addTime = 18 - heure + 15;
                } // si on est l'après-midi

                else if (heure > 18 && heure <= 24)
                {
                    // From 19h to 23h the first reminder also lands at 9h the next day; at 20h,
                    // addTime = 24 - 20 + 9 = 13 hours.
                    addTime = 24 - heure + 9;
                } // Si on est le soir

                // Refreshes and reshuffles the texts on each call, so slots 1 to 7 carry a
                // different random order each time the app pauses.
                NotifsTranslation();

                builder1 = new NotificationContent();
                builder1.title = "My Panda";
                builder1.body = translation[1];

                // TimeSpan(0, 0, seconds) accepts totals above 59 and normalizes them; the largest
                // offset, 18 hours plus 168, stays well within int.
                delay = new System.TimeSpan(0, 0, addTime * 3600);
                Notifications.ScheduleLocalNotification(delay, builder1);

                // The day-two slot gets the gift text while a daily bonus is still pending
                // (bonusDay below 9 and tutorial off); otherwise it gets a shuffled message.
                if (!TutoManager.isTutoEnable && BonusManager.bonusDay < 9)
                {
                    builder8 = new NotificationContent();
                    builder8.title = "My Panda";
                    builder8.body = translation8;

                    delay = new System.TimeSpan(0, 0, (addTime * 3600) + (3600 * 24));
                    Notifications.ScheduleLocalNotification(delay, builder8);

                }

                else
                {
                    builder2 = new NotificationContent();
                    builder2.title = "My Panda";
                    builder2.body = translation[2];

                    delay = new System.TimeSpan(0, 0, (addTime * 3600) + (3600 * 24));
                    Notifications.ScheduleLocalNotification(delay, builder2);
                }

                builder3 = new NotificationContent();
                builder3.title = "My Panda";
                builder3.body = translation[3];

                delay = new System.TimeSpan(0, 0, (addTime * 3600) + (3600 * 48));
                Notifications.ScheduleLocalNotification(delay, builder3);

                // The diamonds text is not shuffled and always arrives on the fourth reminder, 72
                // hours after the first.
                builder9 = new NotificationContent();
                builder9.title = "My Panda";
                builder9.body = translation9;

                delay = new System.TimeSpan(0, 0, (addTime * 3600) + (3600 * 72));
                Notifications.ScheduleLocalNotification(delay, builder9);

                builder4 = new NotificationContent();
                builder4.title = "My Panda";
                builder4.body = translation[4];

                delay = new System.TimeSpan(0, 0, (addTime * 3600) + (3600 * 96));
                Notifications.ScheduleLocalNotification(delay, builder4);

                builder5 = new NotificationContent();
                builder5.title = "My Panda";
                builder5.body = translation[5];

                delay = new System.TimeSpan(0, 0, (addTime * 3600) + (3600 * 120));
                Notifications.ScheduleLocalNotification(delay, builder5);

                builder6 = new NotificationContent();
                builder6.title = "My Panda";
                builder6.body = translation[6];

                delay = new System.TimeSpan(0, 0, (addTime * 3600) + (3600 * 144));
                Notifications.ScheduleLocalNotification(delay, builder6);


                builder7 = new NotificationContent();
                builder7.title = "My Panda";
                builder7.body = translation[7];

                delay = new System.TimeSpan(0, 0, (addTime * 3600) + (3600 * 168));
                Notifications.ScheduleLocalNotification(delay, builder7);


            }
        }
    }

    /// <summary>
    /// Pausing schedules the reminder series and resuming cancels it, so reminders exist only while
    /// the app is in the background.
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
        
            if (paused)
            {
                NotificationStart();
            }
            if (!paused)
            {
                NotificationStop();
            }
       
    }

    /// <summary>
    /// Fetches localized texts for ten fixed keys, copies the first eight into the array, then
    /// shuffles that array in place.
    /// </summary>
    public static void NotifsTranslation()
    {

        translation0 = Localization.Get("I feel funny !");
        translation1 = Localization.Get("I miss you !");
        translation2 = Localization.Get("Don’t you miss me ?!");
        translation3 = Localization.Get("You don’t love me anymore ?");
        translation4 = Localization.Get("I could go for something to eat.");
        translation5 = Localization.Get("Don’t you want to play with me ?");
        translation6 = Localization.Get("Hey, have you forgotten me ?");
        translation7 = Localization.Get("Do you think about me ?");
        translation8 = Localization.Get("Get your gift !");
        translation9 = Localization.Get("Click to win diamonds !");


        // The switch maps each index to its own field, so after this loop translation[k] equals
        // translationk for k from 0 to 7.
        for (int i = translation.Length - 1; i >= 0; --i)
        {
            switch (i)
            {
                case 0: translation[0] = translation0; break;
                case 1: translation[1] = translation1; break;
                case 2: translation[2] = translation2; break;
                case 3: translation[3] = translation3; break;
                case 4: translation[4] = translation4; break;
                case 5: translation[5] = translation5; break;
                case 6: translation[6] = translation6; break;
                case 7: translation[7] = translation7; break;

            }
        }



        // Walks from the last slot down and swaps each slot with a random earlier one.
        for (int i = translation.Length - 1; i >= 0; --i)
        {
            // The int overload of Random.Range excludes its upper bound, so rnd is between 0 and i
            // - 1; at i = 0 it returns 0 and the swap changes nothing.
            int rnd = Random.Range(0, i);
            var temp = translation[rnd];
            translation[rnd] = translation[i];
            translation[i] = temp;
        }
    }
    #endregion
}
