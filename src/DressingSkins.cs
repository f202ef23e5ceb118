/*
 * Runs the skin wardrobe. The player steps through skins by index, and that index reads the
 * parallel price, level, surprise, boost and name arrays that drive the store panel and decide how
 * Purchase pays. Ownership, the equipped skin, the new-item notice and the boost total are kept in
 * PlayerPrefs keyed by index. itemOrder is the browsed index and itemInit the equipped one. Each
 * change of index runs Destroy, which clears the texture and unloads assets, and then Show, which
 * loads the new texture and rebuilds the panel.
 */
using UnityEngine;

public class DressingSkins : MonoBehaviour
{
	public static int itemOrder;
	/// <summary>
	/// Equipped skin index, read in Awake and updated by ItemPurchased; Init returns browsing to
	/// it.
	/// </summary>
	int itemInit;
	/// <summary>
	/// Skin count, taken from levelRequired's length in Start; every other per-item array is read
	/// at the same index.
	/// </summary>
	public static int items;
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	/// <summary>
	/// Mission number per skin; 0 means no mission, otherwise Show puts the skin behind that
	/// mission until the PlayerPrefs key Mission plus that number is 1.
	/// </summary>
	public int[] surprise;
	public float[] levelBoost;
	public string[] itemName;
	
	void Awake ()
	{
		itemInit = PlayerPrefs.GetInt ("Character_Custom_SkinsInit");
	}

	public void Start ()
	{
		items = levelRequired.Length;
		// Awake runs before Start, so itemInit already holds the saved equipped skin here.
		CharacterManager.characterManager.skin.SetTexture ("_Skin", Resources.Load ("Character/Skins/Skins" + itemInit, typeof(Texture2D)) as Texture2D);
	}

	public void Init ()
	{
		itemOrder = itemInit;
		
		Destroy ();
		Show ();
	}

	public void Next ()
	{
		Destroy ();
		
		// Wraps forward past the end to 1, skipping 0: with items = 5, going on from 4 gives 5,
		// which becomes 1.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);
		
		if (itemOrder >= items) {
			itemOrder = 1;
		}
		
		Show ();
	}

	public void Previous ()
	{
		Destroy ();

		// Wraps backward, also skipping 0: from 1 the result is 0, which becomes items - 1, so
		// browsing never lands on index 0.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);
		
		if (itemOrder <= 0) {
			itemOrder = items - 1;
		}
		
		Show ();
	}
	
	public void Purchase ()
	{
		// An owned skin is simply equipped. Until the bonus tutorial ends, any skin is granted
		// without payment, which matches Show's first-is-free label.
		if (PlayerPrefs.GetInt ("Character_Custom_Skins" + itemOrder) != 1) {
			if (TutoManager.isTutoBonusEnable) {
				if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
					// A negative coin price marks a gift; this path only sets
					// IDManager.customName.
					if (priceCoin [itemOrder] < 0) {
						ItemFree ();
						
					} else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
						// Short of coins: completeCoins makes a later Unlock also take the coins
						// the player still has, and the shortfall is priced in diamonds.
						Custom.custom.completeCoins = true;
						OpenNoCoinsMenu ();
						
					} else if (Loader.coins >= priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
						Loader.coinsSubstract = priceCoin [itemOrder];
						Loader.CoinsImmediate ();
						
						ItemPurchased ();
						
					} else if (Loader.diamonds >= priceDiamond [itemOrder]) {
						// A coin price of 0 falls through to here; if diamonds are short as well,
						// no branch runs and the tap does nothing.
						Loader.diamondsSubstract = priceDiamond [itemOrder];
						Loader.DiamondsImmediate ();
						
						ItemPurchased ();
					}
					
				} else {
					// Level too low: fills the unlock panel with the diamond price, which Unlock
					// charges with no level check.
					OpenUnlockMenu ();
				}
				
			} else {
				ItemPurchased ();
			}
			
		} else {
			ItemPurchased ();
		}
	}
	
	public void Unlock ()
	{
		// Grants the skin for priceUnlock diamonds. After the no-coins path, priceUnlock holds the
		// value OpenNoCoinsMenu computed, and the player's remaining coins are taken as well.
		if (Loader.diamonds >= priceUnlock [itemOrder]) {
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate ();
			
			ItemPurchased ();
			
			if (Custom.custom.completeCoins) {
				Custom.custom.completeCoins = false;
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate ();
			}
		}
	}

	public void ButtonOff ()
	{
		// Index 0 is what this button equips; it goes through ItemPurchased like any skin, so it
		// is saved as owned and equipped.
		itemOrder = 0;
		ItemPurchased ();
	}

	void OpenUnlockMenu ()
	{
		// The no-diamond marker appears when the unlock price can't be paid; the level label is
		// copied from what Show last wrote.
		if (Loader.diamonds < priceUnlock [itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, false);
		}

		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}
	
	void OpenNoCoinsMenu ()
	{
		// Overwrites this item's priceUnlock with the coin shortfall divided by 75, plus 1, then
		// truncated: a shortfall of 150 gives 3, and a shortfall of 100 gives 2.33, which becomes
		// 2.
		priceUnlock [itemOrder] = (int)((priceCoin [itemOrder] - Loader.coins) / 75f + 1f);
		
		if (Loader.diamonds < priceUnlock [itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoCoins, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoCoins, false);
		}
		
		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}
	
	public void ItemPurchased ()
	{
		NGUITools.SetActive (Custom.custom.surprise, false);
		
		// Owned and new skins both reach this method; the first-claim block runs only while the
		// ownership key is still 0.
		if (PlayerPrefs.GetInt ("Character_Custom_Skins" + itemOrder) == 0) {
			// The first skin claimed ends the bonus tutorial: the buy buttons appear, TutoBonus is
			// saved, and Purchase starts charging from then on.
			if (!TutoManager.isTutoBonusEnable) {
				NGUITools.SetActive (Custom.custom.dressingButtons, true);
				TutoManager.isTutoBonusEnable = true;
				PlayerPrefs.SetInt ("TutoBonus", 1);
			}
			// Counts distinct skins claimed and adds this skin's boost to the saved total once,
			// because the ownership key is set to 1 just below.
			PlayerPrefs.SetInt ("fashion", PlayerPrefs.GetInt ("fashion") + 1);
			
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);
			
			if (levelBoost [itemOrder] != 0) {
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		
		// Marks the skin as owned, equipped and already notified, so Show won't flag it as new
		// later.
		PlayerPrefs.SetInt ("Character_Custom_Skins" + itemOrder, 1);
		PlayerPrefs.SetInt ("Character_Custom_SkinsInit", itemOrder);
		PlayerPrefs.SetInt ("Notifs_Skins" + itemOrder, 1);
		
		LevelManager.GetBoostValue ();
		
		// Syncing itemInit before Init makes Init show this skin again; for a nonzero index,
		// Show's owned branch then hides both on and off buttons.
		itemInit = itemOrder;
		
		Init ();
		AnimationManager.animationManager.PurchaseDressing ();
	}

	void ItemFree ()
	{
		IDManager.customName = "Skins";
	}

	void Destroy ()
	{
		// The texture reference is dropped before the unload so the previous skin is no longer in
		// use.
		CharacterManager.characterManager.skin.SetTexture ("_Skin", null);
		Resources.UnloadUnusedAssets ();
	}

	void Show ()
	{
		// Two main branches follow: an unowned skin gets its pricing, level lock, new badge and
		// surprise lock, and an owned skin hides the purchase UI and picks the on/off buttons.
		CharacterManager.characterManager.skin.SetTexture ("_Skin", Resources.Load ("Character/Skins/Skins" + itemOrder, typeof(Texture2D)) as Texture2D);

		Custom.custom.itemNameLabel.text = Localization.Get (itemName [itemOrder]);
		
		if (PlayerPrefs.GetInt ("Character_Custom_Skins" + itemOrder) == 0) {
			if (TutoManager.isTutoBonusEnable) {
				
				// The warning badges follow Purchase's price rules: a negative price is a gift, a
				// positive coin price above the player's coins shows no-coin, and a coin price of
				// 0 with too few diamonds shows no-diamond.
				if (priceCoin [itemOrder] < 0) {
					NGUITools.SetActive (Custom.custom.customNoCoin, false);
					NGUITools.SetActive (Custom.custom.customNoDiamond, false);
					NGUITools.SetActive (Custom.custom.customGift, true);

				} else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
					NGUITools.SetActive (Custom.custom.customNoCoin, true);
					NGUITools.SetActive (Custom.custom.customNoDiamond, false);
					NGUITools.SetActive (Custom.custom.customGift, false);

				} else if (priceCoin [itemOrder] == 0 && Loader.diamonds < priceDiamond [itemOrder]) {
					NGUITools.SetActive (Custom.custom.customNoCoin, false);
					NGUITools.SetActive (Custom.custom.customNoDiamond, true);
					NGUITools.SetActive (Custom.custom.customGift, false);

				} else {
					NGUITools.SetActive (Custom.custom.customNoCoin, false);
					NGUITools.SetActive (Custom.custom.customNoDiamond, false);
					NGUITools.SetActive (Custom.custom.customGift, false);
				}

				if (levelBoost [itemOrder] != 0) {
					NGUITools.SetActive (Custom.custom.levelBoostMenu, true);
					Custom.custom.levelBoostLabel.text = "+" + levelBoost [itemOrder];
				} else {
					NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
				}
				
				// A negative price shows Free with a gift icon, 0 shows the diamond price, and
				// anything else shows the coin price, all with digit grouping.
				if (priceCoin [itemOrder] < 0) {
					Custom.custom.priceLabel.text = Localization.Get ("Free");
					Custom.custom.diamondIcon.enabled = false;
					Custom.custom.coinIcon.enabled = false;
					Custom.custom.giftIcon.enabled = true;
					Custom.custom.lockIcon.enabled = false;
					Custom.custom.freeIcon.enabled = false;

				} else if (priceCoin [itemOrder] == 0) {
					Custom.custom.priceLabel.text = priceDiamond [itemOrder].ToString ("#,##0");
					Custom.custom.diamondIcon.enabled = true;
					Custom.custom.coinIcon.enabled = false;
					Custom.custom.giftIcon.enabled = false;
					Custom.custom.lockIcon.enabled = false;
					Custom.custom.freeIcon.enabled = false;
					
				} else {
					Custom.custom.priceLabel.text = priceCoin [itemOrder].ToString ("#,##0");
					Custom.custom.diamondIcon.enabled = false;
					Custom.custom.coinIcon.enabled = true;
					Custom.custom.giftIcon.enabled = false;
					Custom.custom.lockIcon.enabled = false;
					Custom.custom.freeIcon.enabled = false;
				}
				
				// The level comes from parsing the current level label, so that label must hold a
				// plain integer.
				if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
					NGUITools.SetActive (Custom.custom.levelRequiredButton, false);
					
				} else {
					NGUITools.SetActive (Custom.custom.levelRequiredButton, true);
					Custom.custom.levelRequiredLabel.text = levelRequired [itemOrder].ToString ();
				}
				
				// The new badge shows once: the first time an unowned skin is seen at a high
				// enough level, with its mission done or with none, Notifs_Skins is set to 1, so
				// later views skip it.
				if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Notifs_Skins" + itemOrder) == 0) {
					if (PlayerPrefs.GetInt ("Mission" + surprise [itemOrder]) == 1 || surprise [itemOrder] == 0) {
						NGUITools.SetActive (Custom.custom.itemNew, true);
						
						PlayerPrefs.SetInt ("Notifs_Skins" + itemOrder, 1);
						NotifsManager.notifs.InitSkinsNotifs ();
					} else {
						NGUITools.SetActive (Custom.custom.itemNew, false);
					}
				} else {
					NGUITools.SetActive (Custom.custom.itemNew, false);
				}
				
			} else {
				// Before the bonus tutorial ends, every unowned skin is offered as the free first
				// pick.
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, false);
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
				NGUITools.SetActive (Custom.custom.itemNew, false);
				NGUITools.SetActive (Custom.custom.levelRequiredButton, false);
				
				Custom.custom.priceLabel.text = Localization.Get ("First is free");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.freeIcon.enabled = true;
			}
			
			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive (Custom.custom.purchaseButton, true);
			NGUITools.SetActive (Custom.custom.offButton, false);
			NGUITools.SetActive (Custom.custom.onButton, false);
			
			// Runs after the pricing above and can override it: a finished mission changes the
			// price text to Free, and an unfinished one shows the lock icon and that mission's
			// label and number.
			if (surprise [itemOrder] == 0) {
				NGUITools.SetActive (Custom.custom.surprise, false);
			} else if (PlayerPrefs.GetInt ("Mission" + surprise [itemOrder]) == 1) {
				NGUITools.SetActive (Custom.custom.surprise, false);
				Custom.custom.priceLabel.text = Localization.Get ("Free");
			} else {
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.freeIcon.enabled = false;
				Custom.custom.lockIcon.enabled = true;
				
				NGUITools.SetActive (Custom.custom.surprise, true);
				Custom.custom.priceLabel.text = Localization.Get ("Free");
				
				//Missions GetSurprise
				Custom.custom.missionLabel.text = Localization.Get (MissionsManager.missionsManager.missionsLabel [surprise [itemOrder]]);
				Custom.custom.missionNumberLabel.text = surprise [itemOrder].ToString ();
				
				// Hides surprise icons from index 1 up, then shows the one at this mission number,
				// so surprise values index surpriseIcon directly.
				for (int a = 1; a < Custom.custom.surpriseIcon.Length; a++) {
					NGUITools.SetActive (Custom.custom.surpriseIcon [a], false);
				}

				NGUITools.SetActive (Custom.custom.surpriseIcon [surprise [itemOrder]], true);
			}
			
		} else {
			NGUITools.SetActive (Custom.custom.surprise, false);
			Custom.custom.lockIcon.enabled = false;
			
			Custom.custom.priceLabel.enabled = false;
			
			NGUITools.SetActive (Custom.custom.purchaseButton, false);
			NGUITools.SetActive (Custom.custom.itemNew, false);
			
			Custom.custom.diamondIcon.enabled = false;
			Custom.custom.coinIcon.enabled = false;
			Custom.custom.giftIcon.enabled = false;
			Custom.custom.freeIcon.enabled = false;
			Custom.custom.freeIcon.enabled = false;
			
			NGUITools.SetActive (Custom.custom.levelRequiredButton, false);
			NGUITools.SetActive (Custom.custom.customNoDiamond, false);
			NGUITools.SetActive (Custom.custom.customNoCoin, false);
			NGUITools.SetActive (Custom.custom.customGift, false);
			
			// The boost panel stays up while the purchase boost animation plays, so that animation
			// isn't cut off.
			if (!Custom.custom.levelBoostAnimation.isPlaying) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}
			
			// An equipped nonzero skin hides both buttons, and a pending store menu is closed
			// instead. In both other cases the off button shows.
			if (itemOrder == itemInit && itemOrder != 0) {
				NGUITools.SetActive (Custom.custom.onButton, false);
				NGUITools.SetActive (Custom.custom.offButton, false);
				
			} else if (Custom.isMenuEnabled) {
				NGUITools.SetActive (Custom.custom.menuStore, false);
				
				Custom.isMenuEnabled = false;
				
			} else if (itemOrder == 0) {
				NGUITools.SetActive (Custom.custom.onButton, false);
				NGUITools.SetActive (Custom.custom.offButton, true);
			} else {
				NGUITools.SetActive (Custom.custom.onButton, false);
				NGUITools.SetActive (Custom.custom.offButton, true);
			}
		}
	}
}
