/*
 * Runs a browse-and-buy carousel for table variants. Create and Init spawn the equipped table
 * under Parent. Next and Previous move the static itemOrder and respawn. Show writes the shared
 * Custom.custom panel from the parallel price and level arrays. Purchase routes to a free, coin,
 * coin-shortfall or diamond path, and Unlock spends diamonds for a level lock or a coin shortfall.
 * Ownership, the equipped index and seen-badges are PlayerPrefs keys suffixed with the index;
 * ItemPurchased stores them and calls Init to redraw.
 */
using UnityEngine;


public class KitchenTable : MonoBehaviour {

	/// <summary>
	/// Index of the table being shown. It is static, so all instances of this class share it, and
	/// Show, Purchase and both menus read it.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Equipped index read by Init from PlayerPrefs. Show uses it to decide which of the on and off
	/// buttons is visible.
	/// </summary>
	int itemInit;
	public GameObject Parent;
	private GameObject Prefab;

	/// <summary>
	/// Number of variants, taken from levelRequired.Length in Create; Next and Previous rely on
	/// Create having run.
	/// </summary>
	public static int items;
	
	/// <summary>
	/// Per-variant arrays indexed by itemOrder, each needing at least items entries. A coin price
	/// below zero means free, exactly zero means the diamond price applies, and above zero is a
	/// coin cost.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;
	public string[] itemName;

	/// <summary>
	/// Adds the equipped prefab only when none is held, so calling Create again does not stack
	/// copies.
	/// </summary>
	public void Create() {
		items = levelRequired.Length;
		if (Prefab == null) {
			Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Kitchen/Table/Table_" + PlayerPrefs.GetInt ("Kitchen_Custom_TableInit")) as GameObject);
		}
	}

	/// <summary>
	/// Returns the view to the equipped table and replaces the current prefab.
	/// </summary>
	public void Init () {
		itemInit = PlayerPrefs.GetInt("Kitchen_Custom_TableInit");
		itemOrder = itemInit;
		Destroy();
		Show();
	}
	
	public void Next() {
		Destroy();
		// Forward step that skips 0. With items = 4, from 3 the clamp yields 4, which is >= 4, so
		// itemOrder wraps to 1.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);
		if (itemOrder >= items) { itemOrder = 1; }
		Show();
	}
	
	public void Previous() {
		Destroy();
		// Backward step: with items = 4, from 1 the clamp yields 0, so itemOrder wraps to 3. With
		// two or more items, index 0 is only set by Init or ButtonOff.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);
		if (itemOrder <= 0) { itemOrder = items - 1; }
		Show();
	}

	public void Purchase () {
		// An owned table needs no payment; ItemPurchased just makes it equipped again.
		if (PlayerPrefs.GetInt ("Kitchen_Custom_Table" + itemOrder) != 1) {
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
				// Branches are tested in order: free, coin shortfall, then coin payment. The
				// diamond branch is left only for a zero coin price, and it does nothing if
				// diamonds are short.
				if (priceCoin [itemOrder] < 0) {
					ItemFree ();
				} else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
					// Tells Unlock to also spend the remaining coins when the shortfall is paid in
					// diamonds.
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
				OpenUnlockMenu ();
			}
		} else {
			ItemPurchased ();
		}
	}

	/// <summary>
	/// Spends priceUnlock diamonds, either the inspector value for a level lock or the shortfall
	/// set by OpenNoCoinsMenu. When completeCoins is set, the player's whole coin balance is then
	/// deducted too.
	/// </summary>
	public void Unlock () {
		if (Loader.diamonds >= priceUnlock [itemOrder]) {
			Loader.diamondsSubstract = priceUnlock[itemOrder];
			Loader.DiamondsImmediate();
			ItemPurchased();
			if (Custom.custom.completeCoins == true) {
				Custom.custom.completeCoins = false;
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate ();
			}
		}
	}

	/// <summary>
	/// Stores index 0 as the equipped choice by way of ItemPurchased.
	/// </summary>
	public void ButtonOff() {
		itemOrder = 0;
		ItemPurchased ();
	}

	/// <summary>
	/// Shows the diamond-short marker when needed and reuses the level text that Show wrote for
	/// this table.
	/// </summary>
	void OpenUnlockMenu() {
		if (Loader.diamonds < priceUnlock [itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, false);
		}
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	void OpenNoCoinsMenu () {
		// Replaces priceUnlock for this table with the missing coins divided by 75, plus 1,
		// truncated to int. With a 2000 price and 500 coins: 1500/75 = 20, plus 1 = 21 diamonds.
		priceUnlock [itemOrder] = (int)((priceCoin [itemOrder] - Loader.coins) / 75f + 1);
		if (Loader.diamonds < priceUnlock [itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoCoins, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoCoins, false);
		}
		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	public void ItemPurchased() {
		// Applies only on first acquisition: increments homeDesigner and adds the table's boost to
		// the saved Level_Boost; repeat calls skip this.
		if (PlayerPrefs.GetInt ("Kitchen_Custom_Table" + itemOrder) == 0) {
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);
			if (levelBoost [itemOrder] != 0) {
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		// Saves ownership, the equipped index and the seen flag before Init reloads from
		// PlayerPrefs.
		PlayerPrefs.SetInt ("Kitchen_Custom_Table" + itemOrder, 1);
		PlayerPrefs.SetInt ("Kitchen_Custom_TableInit", itemOrder);
		PlayerPrefs.SetInt ("Kitchen_Notifs_Table" + itemOrder, 1);
		LevelManager.GetBoostValue();
		Init ();
	}
	
	void ItemFree () {
		// Only sets the category name here; nothing is granted in this method.
		IDManager.customName = "KitchenTable";
	}
	
	/// <summary>
	/// Removes the spawned prefab, then asks Unity to unload assets nothing references.
	/// </summary>
	public void Destroy() {
		NGUITools.Destroy(Prefab);
		Resources.UnloadUnusedAssets();
	}

	void Show() {
		// Loads Table_ plus the index, so a resource is needed for every index from 0 to items-1.
		Prefab = NGUITools.AddChild(Parent , Resources.Load("Custom/Kitchen/Table/Table_" + itemOrder) as GameObject);
		Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder], true);

		// Key value 0 means unowned and shows purchase details; any other value shows the owned
		// layout.
		if (PlayerPrefs.GetInt ("Kitchen_Custom_Table" + itemOrder) == 0) {

			// Mirrors Purchase: a gift marker for free tables, a coin marker when short of coins,
			// and a diamond marker only for diamond-priced tables lacking diamonds.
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
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}

			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive(Custom.custom.purchaseButton, true);
			if (levelBoost [itemOrder] != 0) {
				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + levelBoost [itemOrder].ToString ();
			} else {
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			if (priceCoin [itemOrder] < 0) {
				Custom.custom.priceLabel.text = Localization.Get("Free", true);
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
			} else if (priceCoin [itemOrder] == 0) {
				// The format "#,##0" adds group separators, for example 3500 becomes 3,500 under a
				// comma-grouping culture.
				Custom.custom.priceLabel.text = priceDiamond [itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
			} else {
				Custom.custom.priceLabel.text = priceCoin [itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
			}
			
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, false);
			} else {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired [itemOrder].ToString ();
			}
			
			// The badge shows on the first visit at the required level only, because that visit
			// sets the seen key.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Kitchen_Notifs_Table" + itemOrder) == 0) {
				PlayerPrefs.SetInt ("Kitchen_Notifs_Table" + itemOrder, 1);
				NGUITools.SetActive (Custom.custom.itemNew, true);
			} else {
				NGUITools.SetActive (Custom.custom.itemNew, false);
			}
			
			NGUITools.SetActive (Custom.custom.offButton, false);
			NGUITools.SetActive (Custom.custom.onButton, false);
			
		} else {
			Custom.custom.priceLabel.enabled = false;
			NGUITools.SetActive(Custom.custom.purchaseButton, false);
			NGUITools.SetActive(Custom.custom.itemNew, false);
			Custom.custom.diamondIcon.enabled = false;
			Custom.custom.coinIcon.enabled = false;
			Custom.custom.giftIcon.enabled = false;
			NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			NGUITools.SetActive(Custom.custom.customNoDiamond, false);
			NGUITools.SetActive(Custom.custom.customNoCoin, false);
			NGUITools.SetActive(Custom.custom.customGift, false);
			// Leaves the boost panel visible while the purchase animation started by ItemPurchased
			// is still playing, since Init brings control straight here.
			if (!Custom.custom.levelBoostAnimation.isPlaying) {
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}

			// The equipped table other than index 0 gets the on button, other owned tables get the
			// off button, and index 0 gets neither.
			if (itemOrder == itemInit && itemOrder != 0) {
				NGUITools.SetActive (Custom.custom.onButton, true);
				NGUITools.SetActive (Custom.custom.offButton, false);
			} else if (itemOrder == 0) {
				NGUITools.SetActive (Custom.custom.onButton, false);
				NGUITools.SetActive (Custom.custom.offButton, false);
			} else {
				NGUITools.SetActive (Custom.custom.onButton, false);
				NGUITools.SetActive (Custom.custom.offButton, true);
			}
		}
	}

}
