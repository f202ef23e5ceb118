/*
 * Connects NGUI menu buttons to ads, in-app purchases, in-game currency exchanges and Unity
 * Analytics screen events. Purchase buttons forward to Controller, and the Reward* methods then
 * add the quantity parsed from the pack's UILabel text to Loader's balances or to PlayerPrefs. A
 * static seconds counter, adsTimer, is advanced once a second from Start and spaces out
 * interstitials in ShowAds, ShowAdsImmediate and RewardVideo. Each VideoReward* method records one
 * pending reward kind in the isReward flags before showing a rewarded ad, and RewardVideo or
 * NoVideoPurchase reads those flags to decide what to grant. A special-offer countdown keeps its
 * state across sessions in the PlayerPrefs keys "Special_Offer" and "Special_Offer_Timer".
 */
using System;
using DG.Tweening;
using EasyMobile;
using UnityEngine;
using UnityEngine.Analytics;

public class IDManager : MonoBehaviour
{
	/// <summary>
	/// Publishes the static idManager from the inspector field idManagerGO rather than from this,
	/// so that field must be assigned in the scene. It reconnects at once when the saved
	/// "IsConnected" flag is 1, hides the restore menu and shows every object in connectGoogle.
	/// </summary>
	private void Awake()
	{
		IDManager.idManager = this.idManagerGO;
		if (PlayerPrefs.GetInt("IsConnected") == 1)
		{
			this.Connect();
		}
		NGUITools.SetActive(this.restoreMenu, false);
		for (int i = 0; i < this.connectGoogle.Length; i++)
		{
			NGUITools.SetActive(this.connectGoogle[i], true);
		}
	}

	/// <summary>
	/// Runs after Awake. It shows the policy prompt until AcceptPolicy stores 1, resets the daily
	/// offer flags, decides whether the special offer starts, starts the once-a-second ads counter
	/// and copies every store price string from Controller into its label.
	/// </summary>
	public void Start()
	{
		if (PlayerPrefs.GetInt("Policy") == 0)
		{
			NGUITools.SetActive(this.policyMenu, true);
		}
		// A new day outside the tutorial clears "Special_Offer" back to 0. An offer that expired
		// yesterday (state 2) can then run again today.
		if (TimeCompare.newDay && !TutoManager.isTutoEnable)
		{
			PlayerPrefs.SetInt("Special_Offer", 0);
			PlayerPrefs.SetInt("Offer_Was_Shown", 0);
		}
		if (!TutoManager.isTutoEnable)
		{
			// The offer is scheduled only on even bonus days above 1 and only while it has not
			// expired today. For example, bonusDay 4 passes, while 3 (odd) and 0 (even but not
			// above 1) fall through to the reset branch.
			if (PlayerPrefs.GetInt("Special_Offer") != 2 && BonusManager.bonusDay % 2 == 0 && BonusManager.bonusDay > 1)
			{
				// The 2-second delay lets other scene objects finish starting before SpecialOffer
				// reads level-up state and opens the store popup.
				base.Invoke("SpecialOffer", 2f);
			}
			else
			{
				// 30 * 60 = 1800 seconds, the full countdown. Storing exactly this value marks "no
				// countdown in progress", and SpecialOffer tests for it.
				PlayerPrefs.SetInt("Special_Offer_Timer", 30 * 60);
				NGUITools.SetActive(this.specialOfferVignette, false);
			}
		}
		// Calls AdsTimer every second for the life of this component. This makes adsTimer a rough
		// count of seconds since the last interstitial.
		base.InvokeRepeating("AdsTimer", 0f, 1f);
		if (PlayerPrefs.GetInt("Game_CoinX2") == 1)
		{
			NGUITools.SetActive(this.IAPCoinsX2Menu, false);
		}
		// The price labels only display text. The coin and sticker price labels are not set here,
		// because InitIapCoins and InitIapStickers parse them as diamond costs.
		this.IAPDiamonds1PriceLabel.text = Controller.IAPDiamonds1Price;
		this.IAPDiamonds2PriceLabel.text = Controller.IAPDiamonds2Price;
		this.IAPDiamonds3PriceLabel.text = Controller.IAPDiamonds3Price;
		this.IAPDiamonds4PriceLabel.text = Controller.IAPDiamonds4Price;
		this.IAPDiamonds5PriceLabel.text = Controller.IAPDiamonds5Price;
		this.IAPDiamonds6PriceLabel.text = Controller.IAPDiamonds6Price;
		this.IAPDiamonds2DiscountPriceLabel.text = Controller.IAPDiamonds2DiscountPrice;
		this.IAPDiamonds3DiscountPriceLabel.text = Controller.IAPDiamonds3DiscountPrice;
		this.IAPDiamonds4DiscountPriceLabel.text = Controller.IAPDiamonds4DiscountPrice;
		this.IAPDiamonds5DiscountPriceLabel.text = Controller.IAPDiamonds5DiscountPrice;
		this.IAPDiamonds6DiscountPriceLabel.text = Controller.IAPDiamonds6DiscountPrice;
		this.IAPSpecialOfferPriceLabel.text = Controller.IAPSpecialOfferPrice;
		this.IAPSpecialOfferPriceDiscountLabel.text = Controller.IAPSpecialOfferDiscountPrice;
		this.IAPOneShotOfferPriceLabel.text = Controller.IAPOneShotOfferPrice;
		this.IAPOneShotOfferPriceDiscountLabel.text = Controller.IAPOneShotOfferDiscountPrice;
		this.IAPBigPackPriceLabel.text = Controller.IAPBigPackPrice;
		this.IAPBigPackPriceDiscountLabel.text = Controller.IAPBigPackDiscountPrice;
		this.IAPBunnyPackPriceLabel.text = Controller.IAPBunnyPackPrice;
		this.IAPBunnyPackPriceDiscountLabel.text = Controller.IAPBunnyPackDiscountPrice;
		this.IAPDiamondsOneShotOfferPriceLabel.text = Controller.IAPDiamondsOneShotOfferPrice;
		this.IAPDiamondsOneShotOfferPriceDiscountLabel.text = Controller.IAPDiamondsOneShotOfferDiscountPrice;
		this.IAPCoinsOneShotOfferPriceLabel.text = Controller.IAPCoinsOneShotOfferPrice;
		this.IAPCoinsOneShotOfferPriceDiscountLabel.text = Controller.IAPCoinsOneShotOfferDiscountPrice;
		this.IAPCoinsX2InGamesPriceLabel.text = Controller.IAPCoinsX2InGamesPrice;
		this.Home_ScreenAnalytic();
	}

	/// <summary>
	/// adsTimer is static, so its value outlives this instance and is read by the static
	/// ShowAdsImmediate.
	/// </summary>
	private void AdsTimer()
	{
		IDManager.adsTimer++;
	}

	/// <summary>
	/// Shows the top banner only when the top menu is active, ads are enabled and the tutorial is
	/// off. It shifts the menu anchor down by 0.08 of the screen so the banner does not cover it.
	/// HideBanner undoes the offset.
	/// </summary>
	public void ShowBanner()
	{
		if (this.topMenu != null && this.topMenu.gameObject.activeInHierarchy && Controller.isAdsEnable && !TutoManager.isTutoEnable)
		{
			this.topMenu.relativeOffset.y = -0.08f;
			Advertising.ShowBannerAd(BannerAdPosition.Top, BannerAdSize.SmartBanner);
		}
	}

	/// <summary>
	/// Being static, this cannot reach topMenu. Unlike HideBanner, it leaves the anchor offset as
	/// it was.
	/// </summary>
	public static void HideStaticBanner()
	{
		Advertising.HideBannerAd();
	}

	public void HideBanner()
	{
		Advertising.HideBannerAd();
		this.topMenu.relativeOffset.y = 0f;
	}

	/// <summary>
	/// Shows an interstitial only after more than 180 seconds have been counted and only when the
	/// network reports one ready for the "mixed" location. Otherwise it requests a load so a later
	/// call can succeed. A rewarded video load is requested in both cases.
	/// </summary>
	public void ShowAds()
	{
		if (Controller.isAdsEnable && !TutoManager.isTutoEnable)
		{
			// Resetting adsTimer to 0 on show restarts the 180-second gap. For example, at
			// adsTimer 181 with an ad ready, the ad shows and the next one needs 181 more ticks.
			if (IDManager.adsTimer > 180 && Advertising.IsInterstitialAdReady(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed")))
			{
				IDManager.adsTimer = 0;
				Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed"));
			}
			else
			{
				Controller.LoadInterstitial();
			}
			Controller.LoadRewardVideo();
		}
	}

	/// <summary>
	/// Same flow as ShowAds, but the threshold is only 30 seconds, and it is static, so it can be
	/// called without an instance.
	/// </summary>
	public static void ShowAdsImmediate()
	{
		if (Controller.isAdsEnable && !TutoManager.isTutoEnable)
		{
			if (IDManager.adsTimer > 30 && Advertising.IsInterstitialAdReady(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed")))
			{
				IDManager.adsTimer = 0;
				Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed"));
			}
			else
			{
				Controller.LoadInterstitial();
			}
			Controller.LoadRewardVideo();
		}
	}

	/// <summary>
	/// The Purchase* methods for real-money products only forward to Controller. The matching
	/// Reward* methods below add the goods.
	/// </summary>
	public void PurchaseDiamonds1()
	{
		Controller.PurchaseDiamonds1();
	}

	public void PurchaseDiamonds2()
	{
		Controller.PurchaseDiamonds2();
	}

	public void PurchaseDiamonds3()
	{
		Controller.PurchaseDiamonds3();
	}

	public void PurchaseDiamonds4()
	{
		Controller.PurchaseDiamonds4();
	}

	public void PurchaseDiamonds5()
	{
		Controller.PurchaseDiamonds5();
	}

	public void PurchaseDiamonds6()
	{
		Controller.PurchaseDiamonds6();
	}

	public void PurchaseCoinsX2InGames()
	{
		Controller.PurchaseCoinsX2InGames();
	}

	public void PurchaseSpecialOffer()
	{
		Controller.PurchaseSpecialOffer();
	}

	public void PurchaseOneShotOffer()
	{
		Controller.PurchaseOneShotOffer();
	}

	public void PurchaseBigPack()
	{
		Controller.PurchaseBigPack();
	}

	public void PurchaseBunnyPack()
	{
		Controller.PurchaseBunnyPack();
	}

	public void PurchaseDiamondsOneShotOffer()
	{
		Controller.PurchaseDiamondsOneShotOffer();
	}

	public void PurchaseCoinsOneShotOffer()
	{
		Controller.PurchaseCoinsOneShotOffer();
	}

	/// <summary>
	/// Opens the start-offer store screen through Controller. It is also called by SpecialOffer the
	/// first time the offer appears.
	/// </summary>
	public void SpecialOfferIAP()
	{
		Controller.ShowStartIAP();
	}

	/// <summary>
	/// Runs 2 seconds after Start when the offer qualifies. The popup opens only if it has not
	/// already been shown (state 1) and no level-up is pending. The vignette and countdown start
	/// either way.
	/// </summary>
	private void SpecialOffer()
	{
		if (PlayerPrefs.GetInt("Special_Offer") != 1 && !LevelManager.isWaitingLevelUp && !LevelManager.isLevelUp)
		{
			PlayerPrefs.SetInt("Special_Offer", 1);
			Sound.sound.SpecialOffer();
			this.SpecialOfferIAP();
		}
		NGUITools.SetActive(this.specialOfferVignette, true);
		// A stored value other than 1800 means a countdown from an earlier session. The elapsed
		// TimeCompare.timeDiff is subtracted and the result saved. For example, 1200 stored with
		// timeDiff 300 resumes at 900. If timeDiff exceeds the stored value, the timer goes to
		// zero or below and the next tick ends the offer.
		if (PlayerPrefs.GetInt("Special_Offer_Timer") != 30 * 60)
		{
			this.timer = PlayerPrefs.GetInt("Special_Offer_Timer") - (int)TimeCompare.timeDiff;
			PlayerPrefs.SetInt("Special_Offer_Timer", this.timer);
		}
		else
		{
			this.timer = 30 * 60;
		}
		// Cancelling first keeps a second call from starting a parallel countdown, which would
		// decrement twice a second.
		base.CancelInvoke("SpecialOfferTimer");
		base.InvokeRepeating("SpecialOfferTimer", 0f, 1f);
	}

	/// <summary>
	/// Called once a second. While time remains it decrements and shows mm:ss on both labels. At
	/// zero or below it marks the offer expired (state 2), restores 1800 and hides the vignette.
	/// </summary>
	private void SpecialOfferTimer()
	{
		if (this.timer > 0)
		{
			this.timer--;
			// Saves only on multiples of 20 to limit PlayerPrefs writes. A restart loses at most
			// the 19 seconds since the last save; for example, quitting at 1795 resumes from the
			// 1800 that was last stored.
			if (this.timer % 20 == 0)
			{
				PlayerPrefs.SetInt("Special_Offer_Timer", this.timer);
			}
			// TimeSpan.Minutes is 0 to 59, which is enough because the timer never exceeds 1800.
			// For example, 1799 formats as "29:59" and 1800 as "30:00".
			TimeSpan timeSpan = TimeSpan.FromSeconds((double)this.timer);
			string text = string.Format("{0:D2}:{1:D2}", timeSpan.Minutes, timeSpan.Seconds);
			this.offerTimer.text = text;
			this.offerTimerAlwaysVisible.text = text;
		}
		else
		{
			// State 2 stops Start from scheduling the offer again until a new day resets it.
			PlayerPrefs.SetInt("Special_Offer", 2);
			PlayerPrefs.SetInt("Special_Offer_Timer", 30 * 60);
			NGUITools.SetActive(this.specialOfferVignette, false);
		}
	}

	/// <summary>
	/// The three *OneShotOffer methods share one pattern: play the offer sound, record
	/// "Offer_Was_Shown" (cleared by Start on a new day), hide the banner, build the offer graphics
	/// through Loader, then open that offer's menu.
	/// </summary>
	private void OneShotOffer()
	{
		Sound.sound.SpecialOffer();
		PlayerPrefs.SetInt("Offer_Was_Shown", 1);
		HideStaticBanner();
		Loader.loader.OneShotOfferGraphics();
		NGUITools.SetActive(this.oneShotOfferMenu, true);
	}

	private void DiamondsOneShotOffer()
	{
		Sound.sound.SpecialOffer();
		PlayerPrefs.SetInt("Offer_Was_Shown", 1);
		HideStaticBanner();
		Loader.loader.DiamondsOneShotOfferGraphics();
		NGUITools.SetActive(this.diamondsOneShotOfferMenu, true);
	}

	private void CoinsOneShotOffer()
	{
		Sound.sound.SpecialOffer();
		PlayerPrefs.SetInt("Offer_Was_Shown", 1);
		HideStaticBanner();
		Loader.loader.CoinsOneShotOfferGraphics();
		NGUITools.SetActive(this.coinsOneShotOfferMenu, true);
	}

	/// <summary>
	/// Lets Loader release the graphics built for a one-shot offer when the player declines it.
	/// </summary>
	public void DeclineOffer()
	{
		Loader.loader.OfferGraphicsDestroy();
	}

	public void InitLimitedOfferCoin()
	{
		Controller.ShowNoMoneyIAP();
	}

	/// <summary>
	/// Opens the coin store and shows each pack's "not enough" overlay when the diamond balance is
	/// below that pack's price. The price is read back from its label with commas removed, so
	/// "1,500" compares as 1500. A label that still fails to parse makes int.Parse throw a
	/// FormatException.
	/// </summary>
	public void InitIapCoins()
	{
		NGUITools.SetActive(this.coinsMenu, true);
		if (Loader.diamonds >= int.Parse(this.IAPCoins1PriceLabel.text.Replace(",", string.Empty)))
		{
			NGUITools.SetActive(this.IAPNoCoins1, false);
		}
		else
		{
			NGUITools.SetActive(this.IAPNoCoins1, true);
		}
		if (Loader.diamonds >= int.Parse(this.IAPCoins2PriceLabel.text.Replace(",", string.Empty)))
		{
			NGUITools.SetActive(this.IAPNoCoins2, false);
		}
		else
		{
			NGUITools.SetActive(this.IAPNoCoins2, true);
		}
		if (Loader.diamonds >= int.Parse(this.IAPCoins3PriceLabel.text.Replace(",", string.Empty)))
		{
			NGUITools.SetActive(this.IAPNoCoins3, false);
		}
		else
		{
			NGUITools.SetActive(this.IAPNoCoins3, true);
		}
		if (Loader.diamonds >= int.Parse(this.IAPCoins4PriceLabel.text.Replace(",", string.Empty)))
		{
			NGUITools.SetActive(this.IAPNoCoins4, false);
		}
		else
		{
			NGUITools.SetActive(this.IAPNoCoins4, true);
		}
		if (Loader.diamonds >= int.Parse(this.IAPCoins5PriceLabel.text.Replace(",", string.Empty)))
		{
			NGUITools.SetActive(this.IAPNoCoins5, false);
		}
		else
		{
			NGUITools.SetActive(this.IAPNoCoins5, true);
		}
	}

	/// <summary>
	/// Same affordability check as InitIapCoins, for the three sticker packs against the diamond
	/// balance.
	/// </summary>
	public void InitIapStickers()
	{
		NGUITools.SetActive(this.stickersMenu, true);
		if (Loader.diamonds >= int.Parse(this.IAPStickers1PriceLabel.text.Replace(",", string.Empty)))
		{
			NGUITools.SetActive(this.IAPStickersNoCoins1, false);
		}
		else
		{
			NGUITools.SetActive(this.IAPStickersNoCoins1, true);
		}
		if (Loader.diamonds >= int.Parse(this.IAPStickers2PriceLabel.text.Replace(",", string.Empty)))
		{
			NGUITools.SetActive(this.IAPStickersNoCoins2, false);
		}
		else
		{
			NGUITools.SetActive(this.IAPStickersNoCoins2, true);
		}
		if (Loader.diamonds >= int.Parse(this.IAPStickers3PriceLabel.text.Replace(",", string.Empty)))
		{
			NGUITools.SetActive(this.IAPStickersNoCoins3, false);
		}
		else
		{
			NGUITools.SetActive(this.IAPStickersNoCoins3, true);
		}
	}

	public void InitLimitedOfferDiamonds()
	{
		Controller.ShowNoMoneyIAP();
	}

	/// <summary>
	/// The PurchaseCoins* methods swap diamonds for coins. Each sets Loader's static amount field
	/// just before the matching Immediate call, the same pairing used throughout this class. The
	/// coin amount and diamond cost both come from label text. The coin store is then reopened so
	/// its overlays match the new balance.
	/// </summary>
	public void PurchaseCoins1()
	{
		Loader.coinsAdd = int.Parse(this.IAPCoins1Label.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		Loader.diamondsSubstract = int.Parse(this.IAPCoins1PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		this.InitIapCoins();
	}

	public void PurchaseCoins2()
	{
		Loader.coinsAdd = int.Parse(this.IAPCoins2Label.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		Loader.diamondsSubstract = int.Parse(this.IAPCoins2PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		this.InitIapCoins();
	}

	public void PurchaseCoins3()
	{
		Loader.coinsAdd = int.Parse(this.IAPCoins3Label.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		Loader.diamondsSubstract = int.Parse(this.IAPCoins3PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		this.InitIapCoins();
	}

	public void PurchaseCoins4()
	{
		Loader.coinsAdd = int.Parse(this.IAPCoins4Label.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		Loader.diamondsSubstract = int.Parse(this.IAPCoins4PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		this.InitIapCoins();
	}

	public void PurchaseCoins5()
	{
		Loader.coinsAdd = int.Parse(this.IAPCoins5Label.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		Loader.diamondsSubstract = int.Parse(this.IAPCoins5PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		this.InitIapCoins();
	}

	/// <summary>
	/// The PurchaseStickers* methods first add the pack size to AlbumManager.newStickerCount, then
	/// add that running total to "Stickers_Won". For example, with 2 pending and a pack of 5, the
	/// count becomes 7 and "Stickers_Won" grows by 7.
	/// </summary>
	public void PurchaseStickers1()
	{
		AlbumManager.newStickerCount += int.Parse(this.IAPStickers1Label.text.Replace(",", string.Empty));
		PlayerPrefs.SetInt("Stickers_Won", PlayerPrefs.GetInt("Stickers_Won") + AlbumManager.newStickerCount);
		Loader.diamondsSubstract = int.Parse(this.IAPStickers1PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		// Restarting before GiveSticker lets the album hand out the pending count. The overlays
		// are refreshed and the sticker menu closed afterwards.
		AlbumManager.stickers.RestartGiveSticker();
		AlbumManager.stickers.GiveSticker();
		this.InitIapStickers();
		NGUITools.SetActive(this.stickersMenu, false);
	}

	public void PurchaseStickers2()
	{
		AlbumManager.newStickerCount += int.Parse(this.IAPStickers2Label.text.Replace(",", string.Empty));
		PlayerPrefs.SetInt("Stickers_Won", PlayerPrefs.GetInt("Stickers_Won") + AlbumManager.newStickerCount);
		Loader.diamondsSubstract = int.Parse(this.IAPStickers2PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		AlbumManager.stickers.RestartGiveSticker();
		AlbumManager.stickers.GiveSticker();
		this.InitIapStickers();
		NGUITools.SetActive(this.stickersMenu, false);
	}

	public void PurchaseStickers3()
	{
		AlbumManager.newStickerCount += int.Parse(this.IAPStickers3Label.text.Replace(",", string.Empty));
		PlayerPrefs.SetInt("Stickers_Won", PlayerPrefs.GetInt("Stickers_Won") + AlbumManager.newStickerCount);
		Loader.diamondsSubstract = int.Parse(this.IAPStickers3PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		AlbumManager.stickers.RestartGiveSticker();
		AlbumManager.stickers.GiveSticker();
		this.InitIapStickers();
		NGUITools.SetActive(this.stickersMenu, false);
	}

	/// <summary>
	/// The RewardDiamonds* methods add the quantity shown on the matching pack label, after
	/// removing commas.
	/// </summary>
	public void RewardDiamonds1()
	{
		Loader.diamondsAdd = int.Parse(this.IAPDiamonds1Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
	}

	public void RewardDiamonds2()
	{
		Loader.diamondsAdd = int.Parse(this.IAPDiamonds2Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
	}

	public void RewardDiamonds3()
	{
		Loader.diamondsAdd = int.Parse(this.IAPDiamonds3Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
	}

	public void RewardDiamonds4()
	{
		Loader.diamondsAdd = int.Parse(this.IAPDiamonds4Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
	}

	public void RewardDiamonds5()
	{
		Loader.diamondsAdd = int.Parse(this.IAPDiamonds5Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
	}

	public void RewardDiamonds6()
	{
		Loader.diamondsAdd = int.Parse(this.IAPDiamonds6Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
	}

	private void NoAds()
	{
	}

	/// <summary>
	/// Persists the coin-doubling purchase and hides its store entry. Start reads the same key to
	/// keep the entry hidden in later sessions.
	/// </summary>
	public void RewardCoinsX2InGames()
	{
		PlayerPrefs.SetInt("Game_CoinX2", 1);
		NGUITools.SetActive(this.IAPCoinsX2Menu, false);
	}

	/// <summary>
	/// The bundle rewards (special offer, one-shot offers, big pack, bunny pack) each add diamonds
	/// and coins through Loader. They add potions directly to the "PotionEnergy" pref. All three
	/// amounts are parsed from the bundle's labels.
	/// </summary>
	public void RewardSpecialOffer()
	{
		Loader.diamondsAdd = int.Parse(this.IAPSpecialOfferDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		Loader.coinsAdd = int.Parse(this.IAPSpecialOfferCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(this.IAPSpecialOfferPotionsLabel.text.Replace(",", string.Empty)));
	}

	public void RewardOneShotOffer()
	{
		Loader.diamondsAdd = int.Parse(this.IAPOneShotOfferDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		Loader.coinsAdd = int.Parse(this.IAPOneShotOfferCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(this.IAPOneShotOfferPotionsLabel.text.Replace(",", string.Empty)));
	}

	public void RewardBigPack()
	{
		Loader.diamondsAdd = int.Parse(this.IAPBigPackDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		Loader.coinsAdd = int.Parse(this.IAPBigPackCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(this.IAPBigPackPotionsLabel.text.Replace(",", string.Empty)));
	}

	public void RewardBunnyPack()
	{
		Loader.diamondsAdd = int.Parse(this.IAPBunnyPackDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		Loader.coinsAdd = int.Parse(this.IAPBunnyPackCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(this.IAPBunnyPackPotionsLabel.text.Replace(",", string.Empty)));
	}

	public void RewardDiamondsOneShotOffer()
	{
		Loader.diamondsAdd = int.Parse(this.IAPDiamondsOneShotOfferDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		Loader.coinsAdd = int.Parse(this.IAPDiamondsOneShotOfferCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(this.IAPDiamondsOneShotOfferPotionsLabel.text.Replace(",", string.Empty)));
	}

	public void RewardCoinsOneShotOffer()
	{
		Loader.diamondsAdd = int.Parse(this.IAPCoinsOneShotOfferDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();
		Loader.coinsAdd = int.Parse(this.IAPCoinsOneShotOfferCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(this.IAPCoinsOneShotOfferPotionsLabel.text.Replace(",", string.Empty)));
	}

	/// <summary>
	/// The VideoReward* methods set exactly one isReward flag and clear the other five, so
	/// RewardVideo grants a single kind. If no rewarded ad is ready, they request a load and open
	/// the coin-priced fallback through InitNoVideo.
	/// </summary>
	public void VideoRewardEnergy()
	{
		this.isRewardEnergy = true;
		this.isRewardDiamond = false;
		this.isRewardPotion = false;
		this.isRewardMarket = false;
		this.isRewardCustom = false;
		this.isRewardWheel = false;
		if (Advertising.IsRewardedAdReady(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo")))
		{
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
		}
		else
		{
			Controller.LoadRewardVideo();
			// In VideoRewardCustom the same call passes true instead of false. Only the
			// customisation path shows the no-video purchase menu.
			NGUITools.SetActive(this.noVideoPurchaseMenu, false);
			this.InitNoVideo();
		}
	}

	public void VideoRewardDiamond()
	{
		this.isRewardEnergy = false;
		this.isRewardDiamond = true;
		this.isRewardPotion = false;
		this.isRewardMarket = false;
		this.isRewardCustom = false;
		this.isRewardWheel = false;
		if (Advertising.IsRewardedAdReady(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo")))
		{
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
		}
		else
		{
			Controller.LoadRewardVideo();
			NGUITools.SetActive(this.noVideoPurchaseMenu, false);
			this.InitNoVideo();
		}
	}

	public void VideoRewardPotion()
	{
		this.isRewardPotion = true;
		this.isRewardEnergy = false;
		this.isRewardDiamond = false;
		this.isRewardMarket = false;
		this.isRewardCustom = false;
		this.isRewardWheel = false;
		if (Advertising.IsRewardedAdReady(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo")))
		{
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
		}
		else
		{
			Controller.LoadRewardVideo();
			NGUITools.SetActive(this.noVideoPurchaseMenu, false);
			this.InitNoVideo();
		}
	}

	public void VideoRewardMarket()
	{
		this.isRewardMarket = true;
		this.isRewardPotion = false;
		this.isRewardEnergy = false;
		this.isRewardDiamond = false;
		this.isRewardCustom = false;
		this.isRewardWheel = false;
		if (Advertising.IsRewardedAdReady(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo")))
		{
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
		}
		else
		{
			Controller.LoadRewardVideo();
			NGUITools.SetActive(this.noVideoPurchaseMenu, false);
			this.InitNoVideo();
		}
	}

	public void VideoRewardCustom()
	{
		this.isRewardMarket = false;
		this.isRewardPotion = false;
		this.isRewardEnergy = false;
		this.isRewardDiamond = false;
		this.isRewardCustom = true;
		this.isRewardWheel = false;
		if (Advertising.IsRewardedAdReady(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo")))
		{
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
		}
		else
		{
			Controller.LoadRewardVideo();
			NGUITools.SetActive(this.noVideoPurchaseMenu, true);
			this.InitNoVideo();
		}
	}

	public void VideoRewardWheel()
	{
		this.isRewardMarket = false;
		this.isRewardPotion = false;
		this.isRewardEnergy = false;
		this.isRewardDiamond = false;
		this.isRewardCustom = false;
		this.isRewardWheel = true;
		if (Advertising.IsRewardedAdReady(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo")))
		{
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
		}
		else
		{
			Controller.LoadRewardVideo();
			NGUITools.SetActive(this.noVideoPurchaseMenu, false);
			this.InitNoVideo();
		}
	}

	/// <summary>
	/// Shows the no-video menu, with the "not enough coins" overlay when the coin balance is below
	/// the comma-stripped price in noVideoPriceLabel.
	/// </summary>
	private void InitNoVideo()
	{
		if (Loader.coins >= int.Parse(this.noVideoPriceLabel.text.Replace(",", string.Empty)))
		{
			NGUITools.SetActive(this.noVideoNoCoins, false);
		}
		else
		{
			NGUITools.SetActive(this.noVideoNoCoins, true);
		}
		NGUITools.SetActive(this.noVideoMenu, true);
	}

	/// <summary>
	/// Deducts the no-video price in coins and then, only when the pending reward is a
	/// customisation item, unlocks it. It does this by matching customName against the fixed
	/// category names and calling ItemPurchased on that Custom slot. If no name matches, no item
	/// call is made.
	/// </summary>
	public void NoVideoPurchase()
	{
		Loader.coinsSubstract = int.Parse(this.noVideoPriceLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();
		if (this.isRewardCustom)
		{
			if (IDManager.customName == "Outfits")
			{
				Custom.custom.dressingOutfits.ItemPurchased();
			}
			else if (IDManager.customName == "Skins")
			{
				Custom.custom.dressingSkins.ItemPurchased();
			}
			else if (IDManager.customName == "Eyes")
			{
				Custom.custom.dressingEyes.ItemPurchased();
			}
			else if (IDManager.customName == "Glasses")
			{
				Custom.custom.dressingGlasses.ItemPurchased();
			}
			else if (IDManager.customName == "Hats")
			{
				Custom.custom.dressingHats.ItemPurchased();
			}
			else if (IDManager.customName == "Paintings")
			{
				Custom.custom.dressingPaintings.ItemPurchased();
			}
			else if (IDManager.customName == "Shoes")
			{
				Custom.custom.dressingShoes.ItemPurchased();
			}
			else if (IDManager.customName == "Ears")
			{
				Custom.custom.dressingEars.ItemPurchased();
			}
			else if (IDManager.customName == "Collars")
			{
				Custom.custom.dressingCollars.ItemPurchased();
			}
			else if (IDManager.customName == "Costumes")
			{
				Custom.custom.dressingCostumes.ItemPurchased();
			}
			else if (IDManager.customName == "Hairs")
			{
				Custom.custom.dressingHairs.ItemPurchased();
			}
			else if (IDManager.customName == "LivingSky")
			{
				Custom.custom.livingSky.ItemPurchased();
			}
			else if (IDManager.customName == "LivingLeft")
			{
				Custom.custom.livingLeft.ItemPurchased();
			}
			else if (IDManager.customName == "LivingRight")
			{
				Custom.custom.livingRight.ItemPurchased();
			}
			else if (IDManager.customName == "LivingCarpet")
			{
				Custom.custom.livingCarpet.ItemPurchased();
			}
			else if (IDManager.customName == "LivingGround")
			{
				Custom.custom.livingGround.ItemPurchased();
			}
			else if (IDManager.customName == "RoomWall")
			{
				Custom.custom.roomWall.ItemPurchased();
			}
			else if (IDManager.customName == "RoomBed")
			{
				Custom.custom.roomBed.ItemPurchased();
			}
			else if (IDManager.customName == "RoomBedside")
			{
				Custom.custom.roomBedside.ItemPurchased();
			}
			else if (IDManager.customName == "RoomLamp")
			{
				Custom.custom.roomLamp.ItemPurchased();
			}
			else if (IDManager.customName == "RoomPillow")
			{
				Custom.custom.roomPillow.ItemPurchased();
			}
			else if (IDManager.customName == "KitchenWall")
			{
				Custom.custom.kitchenWall.ItemPurchased();
			}
			else if (IDManager.customName == "KitchenTable")
			{
				Custom.custom.kitchenTable.ItemPurchased();
			}
			else if (IDManager.customName == "KitchenWindow")
			{
				Custom.custom.kitchenWindow.ItemPurchased();
			}
			else if (IDManager.customName == "KitchenFridge")
			{
				Custom.custom.kitchenFridge.ItemPurchased();
			}
			else if (IDManager.customName == "KitchenCooker")
			{
				Custom.custom.kitchenCooker.ItemPurchased();
			}
			else if (IDManager.customName == "BathroomWall")
			{
				Custom.custom.bathroomWall.ItemPurchased();
			}
			else if (IDManager.customName == "BathroomBathtub")
			{
				Custom.custom.bathroomBathtub.ItemPurchased();
			}
			else if (IDManager.customName == "BathroomCarpet")
			{
				Custom.custom.bathroomCarpet.ItemPurchased();
			}
			else if (IDManager.customName == "BathroomGround")
			{
				Custom.custom.bathroomGround.ItemPurchased();
			}
			else if (IDManager.customName == "BathroomSink")
			{
				Custom.custom.bathroomSink.ItemPurchased();
			}
		}
	}

	/// <summary>
	/// Grants whichever reward the last VideoReward* call flagged. If no flag is set, only the
	/// closing Bonus sound plays.
	/// </summary>
	public void RewardVideo()
	{
		// Caps adsTimer at 110 after a rewarded video. ShowAds then needs at least 71 more seconds
		// (more than 180) before an interstitial, while ShowAdsImmediate (more than 30) is not
		// held back.
		if (IDManager.adsTimer >= 110)
		{
			IDManager.adsTimer = 110;
		}
		if (this.isRewardEnergy)
		{
			// Energy videos add half a bar (0.5) and recheck the too-tired state. Potion videos
			// add a full 1.0.
			BarManager.addEnergy = 0.5f;
			CharacterManager.bar.BarEnergy();
			CharacterManager.bar.TooTiredToPLay();
			Sound.sound.Bonus();
		}
		else if (this.isRewardDiamond)
		{
			ActiveAnimation.Play(this.diamondAnimation, "Gift", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
			// This parse does not remove commas, so diamondReward must hold plain digits or
			// int.Parse throws.
			Loader.diamondsAdd = int.Parse(this.diamondReward.text);
			Loader.DiamondsImmediate();
			Sound.sound.Bonus();
		}
		else if (this.isRewardPotion)
		{
			BarManager.addEnergy = 1f;
			CharacterManager.bar.BarEnergy();
			AnimationManager.animationManager.Potions();
			ActiveAnimation.Play(this.potionAnimation, "Room_Potions", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
			// Clearing isPotionFree after the reward means the next potion is no longer offered as
			// free.
			Lamp.isPotionFree = false;
		}
		else if (this.isRewardMarket)
		{
			// Market videos add one to the counter keyed by marketName and to the "buyer" counter.
			// marketName must be set before VideoRewardMarket is called.
			PlayerPrefs.SetInt(IDManager.marketName, PlayerPrefs.GetInt(IDManager.marketName) + 1);
			PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
		}
		else if (this.isRewardCustom)
		{
			// Same category dispatch as NoVideoPurchase. customName must name the slot that was
			// set when VideoRewardCustom was called.
			if (IDManager.customName == "Outfits")
			{
				Custom.custom.dressingOutfits.ItemPurchased();
			}
			else if (IDManager.customName == "Skins")
			{
				Custom.custom.dressingSkins.ItemPurchased();
			}
			else if (IDManager.customName == "Eyes")
			{
				Custom.custom.dressingEyes.ItemPurchased();
			}
			else if (IDManager.customName == "Glasses")
			{
				Custom.custom.dressingGlasses.ItemPurchased();
			}
			else if (IDManager.customName == "Hats")
			{
				Custom.custom.dressingHats.ItemPurchased();
			}
			else if (IDManager.customName == "Paintings")
			{
				Custom.custom.dressingPaintings.ItemPurchased();
			}
			else if (IDManager.customName == "Shoes")
			{
				Custom.custom.dressingShoes.ItemPurchased();
			}
			else if (IDManager.customName == "Ears")
			{
				Custom.custom.dressingEars.ItemPurchased();
			}
			else if (IDManager.customName == "Collars")
			{
				Custom.custom.dressingCollars.ItemPurchased();
			}
			else if (IDManager.customName == "Costumes")
			{
				Custom.custom.dressingCostumes.ItemPurchased();
			}
			else if (IDManager.customName == "Hairs")
			{
				Custom.custom.dressingHairs.ItemPurchased();
			}
			else if (IDManager.customName == "LivingSky")
			{
				Custom.custom.livingSky.ItemPurchased();
			}
			else if (IDManager.customName == "LivingLeft")
			{
				Custom.custom.livingLeft.ItemPurchased();
			}
			else if (IDManager.customName == "LivingRight")
			{
				Custom.custom.livingRight.ItemPurchased();
			}
			else if (IDManager.customName == "LivingCarpet")
			{
				Custom.custom.livingCarpet.ItemPurchased();
			}
			else if (IDManager.customName == "LivingGround")
			{
				Custom.custom.livingGround.ItemPurchased();
			}
			else if (IDManager.customName == "RoomWall")
			{
				Custom.custom.roomWall.ItemPurchased();
			}
			else if (IDManager.customName == "RoomBed")
			{
				Custom.custom.roomBed.ItemPurchased();
			}
			else if (IDManager.customName == "RoomBedside")
			{
				Custom.custom.roomBedside.ItemPurchased();
			}
			else if (IDManager.customName == "RoomLamp")
			{
				Custom.custom.roomLamp.ItemPurchased();
			}
			else if (IDManager.customName == "RoomPillow")
			{
				Custom.custom.roomPillow.ItemPurchased();
			}
			else if (IDManager.customName == "KitchenWall")
			{
				Custom.custom.kitchenWall.ItemPurchased();
			}
			else if (IDManager.customName == "KitchenTable")
			{
				Custom.custom.kitchenTable.ItemPurchased();
			}
			else if (IDManager.customName == "KitchenWindow")
			{
				Custom.custom.kitchenWindow.ItemPurchased();
			}
			else if (IDManager.customName == "KitchenFridge")
			{
				Custom.custom.kitchenFridge.ItemPurchased();
			}
			else if (IDManager.customName == "KitchenCooker")
			{
				Custom.custom.kitchenCooker.ItemPurchased();
			}
			else if (IDManager.customName == "BathroomWall")
			{
				Custom.custom.bathroomWall.ItemPurchased();
			}
			else if (IDManager.customName == "BathroomBathtub")
			{
				Custom.custom.bathroomBathtub.ItemPurchased();
			}
			else if (IDManager.customName == "BathroomCarpet")
			{
				Custom.custom.bathroomCarpet.ItemPurchased();
			}
			else if (IDManager.customName == "BathroomGround")
			{
				Custom.custom.bathroomGround.ItemPurchased();
			}
			else if (IDManager.customName == "BathroomSink")
			{
				Custom.custom.bathroomSink.ItemPurchased();
			}
		}
		else if (this.isRewardWheel)
		{
			// Wheel videos trigger a spin on the shared wheel instance.
			Wheel.wheelSpin.Spin();
		}
		Sound.sound.Bonus();
	}

	public void Connect()
	{
		Controller.Connect();
	}

	/// <summary>
	/// Storing 1 keeps Start from showing the policy menu again in later sessions.
	/// </summary>
	public void AcceptPolicy()
	{
		NGUITools.SetActive(this.policyMenu, false);
		PlayerPrefs.SetInt("Policy", 1);
	}

	public void Disconnect()
	{
		Controller.Disconnect();
	}

	/// <summary>
	/// Each *_ScreenAnalytic method sends one Unity Analytics custom event named after its screen.
	/// Start calls the home one; the rest are meant to be called as each screen opens.
	/// </summary>
	public void Home_ScreenAnalytic()
	{
		Analytics.CustomEvent("Home");
	}

	public void CustomHouse_ScreenAnalytic()
	{
		Analytics.CustomEvent("Deco");
	}

	public void CustomPet_ScreenAnalytic()
	{
		Analytics.CustomEvent("Dressing");
	}

	public void Challenge_ScreenAnalytic()
	{
		Analytics.CustomEvent("Challenge");
	}

	public void WashTeeth_ScreenAnalytic()
	{
		Analytics.CustomEvent("Teeth");
	}

	public void Bathtub_ScreenAnalytic()
	{
		Analytics.CustomEvent("Bathtub");
	}

	public void Wheel_ScreenAnalytic()
	{
		Analytics.CustomEvent("Wheel");
	}

	public void Market_ScreenAnalytic()
	{
		Analytics.CustomEvent("Market");
	}

	public void Photo_ScreenAnalytic()
	{
		Analytics.CustomEvent("Photo");
	}

	public void Album_ScreenAnalytic()
	{
		Analytics.CustomEvent("Album");
	}

	public void Visit_ScreenAnalytic()
	{
		Analytics.CustomEvent("Visit");
	}

	public void Missions_ScreenAnalytic()
	{
		Analytics.CustomEvent("Missions");
	}

	public static void Notifs_Analytic()
	{
	}

	/// <summary>
	/// Holds the diamond amount granted by a diamond video, parsed without removing commas.
	/// </summary>
	public UILabel diamondReward;

	/// <summary>
	/// The six isReward flags hold the reward kind chosen by the last VideoReward* call.
	/// RewardVideo and NoVideoPurchase read them once the ad or the coin purchase completes.
	/// </summary>
	private bool isRewardEnergy;

	private bool isRewardDiamond;

	private bool isRewardPotion;

	private bool isRewardMarket;

	private bool isRewardCustom;

	private bool isRewardWheel;

	/// <summary>
	/// Preference key incremented by a market video reward. It is static, so the market screen can
	/// set it before requesting the video.
	/// </summary>
	public static string marketName;

	/// <summary>
	/// Customisation category name compared in NoVideoPurchase and RewardVideo, for example "Hats"
	/// or "KitchenTable". Any other value unlocks nothing.
	/// </summary>
	public static string customName;

	/// <summary>
	/// Anchor of the top menu. ShowBanner and HideBanner move its vertical offset to make room for
	/// the banner.
	/// </summary>
	public UIAnchor topMenu;

	public GameObject[] connectIos;

	public GameObject[] connectGoogle;

	public GameObject oneShotOfferMenu;

	public GameObject diamondsOneShotOfferMenu;

	public GameObject coinsOneShotOfferMenu;

	public GameObject specialOfferMenu;

	public GameObject diamondsMenu;

	public GameObject coinsMenu;

	public GameObject stickersMenu;

	public GameObject noVideoMenu;

	public GameObject policyMenu;

	public GameObject noVideoPurchaseMenu;

	/// <summary>
	/// Both labels receive the same mm:ss text on every countdown tick.
	/// </summary>
	public UILabel offerTimer;

	public UILabel offerTimerAlwaysVisible;

	public GameObject specialOfferVignette;

	/// <summary>
	/// Seconds left in the special-offer countdown. It is copied to "Special_Offer_Timer" every 20
	/// ticks.
	/// </summary>
	private int timer;

	public Animation diamondAnimation;

	public Animation potionAnimation;

	/// <summary>
	/// Quantity labels. Their text is parsed as the amount granted by the matching purchase or
	/// reward, so it must stay numeric, with commas allowed.
	/// </summary>
	public UILabel IAPCoins1Label;

	public UILabel IAPCoins2Label;

	public UILabel IAPCoins3Label;

	public UILabel IAPCoins4Label;

	public UILabel IAPCoins5Label;

	public UILabel IAPStickers1Label;

	public UILabel IAPStickers2Label;

	public UILabel IAPStickers3Label;

	public UILabel IAPDiamonds1Label;

	public UILabel IAPDiamonds2Label;

	public UILabel IAPDiamonds3Label;

	public UILabel IAPDiamonds4Label;

	public UILabel IAPDiamonds5Label;

	public UILabel IAPDiamonds6Label;

	public UILabel IAPSpecialOfferDiamondsLabel;

	public UILabel IAPSpecialOfferCoinsLabel;

	public UILabel IAPSpecialOfferPotionsLabel;

	public UILabel IAPOneShotOfferDiamondsLabel;

	public UILabel IAPOneShotOfferCoinsLabel;

	public UILabel IAPOneShotOfferPotionsLabel;

	public UILabel IAPBigPackDiamondsLabel;

	public UILabel IAPBigPackCoinsLabel;

	public UILabel IAPBigPackPotionsLabel;

	public UILabel IAPBunnyPackDiamondsLabel;

	public UILabel IAPBunnyPackCoinsLabel;

	public UILabel IAPBunnyPackPotionsLabel;

	public UILabel IAPDiamondsOneShotOfferDiamondsLabel;

	public UILabel IAPDiamondsOneShotOfferCoinsLabel;

	public UILabel IAPDiamondsOneShotOfferPotionsLabel;

	public UILabel IAPCoinsOneShotOfferDiamondsLabel;

	public UILabel IAPCoinsOneShotOfferCoinsLabel;

	public UILabel IAPCoinsOneShotOfferPotionsLabel;

	/// <summary>
	/// Coin and sticker price labels are diamond costs parsed both for the affordability overlays
	/// and for the deduction. The diamond and bundle price labels below are only filled with
	/// display strings in Start.
	/// </summary>
	public UILabel IAPCoins1PriceLabel;

	public UILabel IAPCoins2PriceLabel;

	public UILabel IAPCoins3PriceLabel;

	public UILabel IAPCoins4PriceLabel;

	public UILabel IAPCoins5PriceLabel;

	public UILabel IAPStickers1PriceLabel;

	public UILabel IAPStickers2PriceLabel;

	public UILabel IAPStickers3PriceLabel;

	public UILabel IAPDiamonds1PriceLabel;

	public UILabel IAPDiamonds2PriceLabel;

	public UILabel IAPDiamonds3PriceLabel;

	public UILabel IAPDiamonds4PriceLabel;

	public UILabel IAPDiamonds5PriceLabel;

	public UILabel IAPDiamonds6PriceLabel;

	public UILabel IAPSpecialOfferPriceLabel;

	public UILabel IAPOneShotOfferPriceLabel;

	public UILabel IAPBigPackPriceLabel;

	public UILabel IAPBunnyPackPriceLabel;

	public UILabel IAPDiamondsOneShotOfferPriceLabel;

	public UILabel IAPCoinsOneShotOfferPriceLabel;

	public UILabel IAPCoinsX2InGamesPriceLabel;

	public UILabel IAPSpecialOfferPriceDiscountLabel;

	public UILabel IAPOneShotOfferPriceDiscountLabel;

	public UILabel IAPBigPackPriceDiscountLabel;

	public UILabel IAPBunnyPackPriceDiscountLabel;

	public UILabel IAPDiamondsOneShotOfferPriceDiscountLabel;

	public UILabel IAPCoinsOneShotOfferPriceDiscountLabel;

	public UILabel IAPDiamonds2DiscountPriceLabel;

	public UILabel IAPDiamonds3DiscountPriceLabel;

	public UILabel IAPDiamonds4DiscountPriceLabel;

	public UILabel IAPDiamonds5DiscountPriceLabel;

	public UILabel IAPDiamonds6DiscountPriceLabel;

	/// <summary>
	/// Coin price of the no-video fallback, used both for the affordability check and for the
	/// deduction.
	/// </summary>
	public UILabel noVideoPriceLabel;

	public GameObject IAPCoinsX2Menu;

	/// <summary>
	/// Overlays shown on a pack when the balance cannot cover its price. They are toggled by
	/// InitIapCoins, InitIapStickers and InitNoVideo.
	/// </summary>
	public GameObject IAPNoCoins1;

	public GameObject IAPNoCoins2;

	public GameObject IAPNoCoins3;

	public GameObject IAPNoCoins4;

	public GameObject IAPNoCoins5;

	public GameObject IAPStickersNoCoins1;

	public GameObject IAPStickersNoCoins2;

	public GameObject IAPStickersNoCoins3;

	public GameObject noVideoNoCoins;

	public GameObject restoreMenu;

	/// <summary>
	/// Inspector reference that Awake copies into the static idManager.
	/// </summary>
	public IDManager idManagerGO;

	/// <summary>
	/// Static access point to this manager, valid once Awake has run.
	/// </summary>
	public static IDManager idManager;

	/// <summary>
	/// Seconds counted since the last interstitial. Each ad method reads or resets it, and
	/// RewardVideo caps it at 110.
	/// </summary>
	private static int adsTimer;
}
