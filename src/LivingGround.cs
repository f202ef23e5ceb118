/*
 * Runs the floor-covering picker with the same flow as the carpet picker, but reads prefabs from
 * Custom/Living/Ground and keeps state under Living_Custom_Ground keys. Its static itemOrder and
 * items are separate from the carpet's, so both pickers can coexist. Create sets items from
 * levelRequired and spawns the saved ground. Next, Previous and Init rebuild the preview through
 * Destroy and Show. Purchase, Unlock and ButtonOff all save through ItemPurchased, which ends by
 * calling Init to redraw.
 */
using UnityEngine;


public class LivingGround : MonoBehaviour
{
	/// <summary>
	/// Shared by all instances of this class; it selects the entry in every array below.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Equipped index cached by Init and used only to choose the on or off button.
	/// </summary>
	int itemInit;
	public GameObject Parent;

	GameObject Prefab;
	/// <summary>
	/// Must be set by Create before browsing, or Next and Previous wrap over zero entries.
	/// </summary>
	public static int items;

	/// <summary>
	/// A negative priceCoin means a free gift and zero means a diamond price; priceUnlock holds the
	/// level-unlock cost until a coin shortfall replaces it.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;
	public string[] itemName;

	public void Create()
	{
		items = levelRequired.Length;
		// The null check keeps repeated Create calls from adding duplicate children.
		if (Prefab == null)
			Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Living/Ground/Ground_" + PlayerPrefs.GetInt ("Living_Custom_GroundInit")) as GameObject);
	}
	public void Init()
	{
		itemInit = PlayerPrefs.GetInt ("Living_Custom_GroundInit");
		itemOrder = itemInit;
		Destroy ();
		Show ();
	}
	public void Next ()
	{
		Destroy ();
		// With items = 4, stepping from 3 clamps to 4 and wraps to 1, so index 0 is never reached
		// by browsing.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);
		if (itemOrder >= items)
			itemOrder = 1;
		Show ();
	}
	public void Previous()
	{
		Destroy();
		// Stepping back from 1 lands on 0 and wraps to the last entry, items - 1.
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		if(itemOrder <= 0)
			itemOrder = items - 1;
		Show();
	}
	public void Purchase()
	{
		if (PlayerPrefs.GetInt ("Living_Custom_Ground" + itemOrder) != 1) {
			// The level gate is checked first and the coin price second; the diamond branch is
			// reached only when priceCoin is zero.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
				if (priceCoin [itemOrder] < 0) {
					ItemFree ();
				} else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
					// Marks that the unlock will also consume the coins the player already has.
					Custom.custom.completeCoins = true;
					OpenNoCoinsMenu ();
				} else if (Loader.coins >= priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
					Loader.coinsSubstract = priceCoin [itemOrder];
					Loader.CoinsImmediate ();
					ItemPurchased ();
				} else if (Loader.diamonds >= priceDiamond [itemOrder]) {
					Loader.diamondsSubstract = priceDiamond [itemOrder];
					Loader.DiamondsImmediate ();
					ItemPurchased ();
				}
			} else {
				OpenUnlockMenu();
			}
		} else {
			ItemPurchased ();
		}
	}
	/// <summary>
	/// Charges the current priceUnlock in diamonds and saves the item. Then, if completeCoins was
	/// set, it deducts all remaining coins.
	/// </summary>
	public void Unlock()
	{
		if (Loader.diamonds >= priceUnlock [itemOrder]) {
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate ();
			ItemPurchased ();
			if (Custom.custom.completeCoins == true) {
				Custom.custom.completeCoins = false;
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate ();
			}
		}
	}
	/// <summary>
	/// Index 0 is written as equipped, and its owned key is set the first time.
	/// </summary>
	public void ButtonOff()
	{
		itemOrder = 0;
		ItemPurchased();
	}
	void OpenUnlockMenu ()
	{
		if (Loader.diamonds < priceUnlock[itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, false);
		}
		// Shows the level that Show last wrote into levelRequiredLabel.
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}
	void OpenNoCoinsMenu ()
	{
		// The missing coins divided by 75, plus one, truncated: 160 short gives 2.13 + 1, stored
		// as 3.
		priceUnlock [itemOrder] = (int)((priceCoin [itemOrder] - Loader.coins) / 75f + 1);

		if (Loader.diamonds < priceUnlock [itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoCoins, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoCoins, false);
		}
		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}
	public void ItemPurchased()
	{
		// Only a first purchase grows homeDesigner and Level_Boost and plays the boost animation.
		if (PlayerPrefs.GetInt ("Living_Custom_Ground" + itemOrder) == 0) {
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);
			if (levelBoost [itemOrder] != 0) {
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		PlayerPrefs.SetInt ("Living_Custom_Ground" + itemOrder, 1);
		PlayerPrefs.SetInt("Living_Custom_GroundInit", itemOrder);
		PlayerPrefs.SetInt ("Living_Notifs_Ground" + itemOrder, 1);
		// The boost is recomputed before Init redraws, so the new value is ready for the view.
		LevelManager.GetBoostValue ();
		Init();
	}

	void ItemFree()
	{
		// Hands the gift flow the customizer name only; ownership is not changed.
		IDManager.customName = "LivingGround";
	}
	public void Destroy()
	{
		// The prefab is destroyed before unused assets are unloaded, so the previous ground's
		// assets can be released.
		NGUITools.Destroy(Prefab);
		Resources.UnloadUnusedAssets();
	}
	void Show()
	{
		Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Living/Ground/Ground_" + itemOrder) as GameObject);
		Custom.custom.itemNameLabel.text = Localization.Get (itemName [itemOrder]);
		// Ownership decides between the purchase layout and the owned layout.
		if (PlayerPrefs.GetInt ("Living_Custom_Ground" + itemOrder) == 0) {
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
			// The price label, icons and level button are set after the badges; the lock icon is
			// always hidden here.
			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive (Custom.custom.purchaseButton, true);
			if (levelBoost[itemOrder] != 0) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + levelBoost [itemOrder].ToString ();
			} else {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}

			if (priceCoin [itemOrder] < 0) {
				Custom.custom.priceLabel.text = Localization.Get ("Free");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
				Custom.custom.lockIcon.enabled = false;
			} else if (priceCoin [itemOrder] == 0) {
				Custom.custom.priceLabel.text = priceDiamond [itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			} else {
				Custom.custom.priceLabel.text = priceCoin [itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}

			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, false);
			} else {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired [itemOrder].ToString ();
			}

			// The new badge shows only on the first view after the level is met, because it writes
			// the notification key at once.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Living_Notifs_Ground" + itemOrder) == 0) {
				PlayerPrefs.SetInt ("Living_Notifs_Ground" + itemOrder, 1);
				NGUITools.SetActive (Custom.custom.itemNew, true);
			} else {
				NGUITools.SetActive (Custom.custom.itemNew, false);
			}

			NGUITools.SetActive (Custom.custom.offButton, false);
			NGUITools.SetActive (Custom.custom.onButton, false);
		}
		else
		{
			Custom.custom.priceLabel.enabled = false;
			NGUITools.SetActive (Custom.custom.purchaseButton, false);
			NGUITools.SetActive (Custom.custom.itemNew, false);
			Custom.custom.diamondIcon.enabled = false;
			Custom.custom.coinIcon.enabled = false;
			Custom.custom.giftIcon.enabled = false;
			NGUITools.SetActive (Custom.custom.levelRequiredButton, false);
			NGUITools.SetActive (Custom.custom.customNoDiamond, false);
			NGUITools.SetActive (Custom.custom.customNoCoin, false);
			NGUITools.SetActive (Custom.custom.customGift, false);
			if (!Custom.custom.levelBoostAnimation.isPlaying) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}

			// The equipped non-zero index shows on, other owned indices show off, and index 0
			// shows neither.
			if(itemOrder == itemInit && itemOrder != 0) {
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			} else if(itemOrder == 0) {
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, false);				
			} else {
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);
			}
		}
	}
}
