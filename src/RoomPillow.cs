/*
 * Runs a shop carousel for room pillow items. Parallel inspector arrays, indexed by the shared
 * static itemOrder, hold each item's coin, diamond and unlock prices, its level requirement, its
 * boost and its name key. Create sets the item count and spawns the saved choice. Init, Next and
 * Previous destroy the current preview and call Show, which instantiates
 * Custom/Room/Pillow/Pillow_{index} and updates the shared Custom UI. Purchase and Unlock spend
 * currency through Loader and end in ItemPurchased, which saves ownership and selection in
 * PlayerPrefs and then calls Init to redraw.
 */
using UnityEngine;

public class RoomPillow : MonoBehaviour {
	/// <summary>
	/// Static, so every RoomPillow instance shares it. It indexes every price and name array, and
	/// index 0 is the entry saved by ButtonOff.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// The index saved under Room_Custom_PillowInit, as read by Init. Show compares against it to
	/// choose the on or off button.
	/// </summary>
	private int itemInit;
	public GameObject Parent;
	private GameObject Prefab;
	public static int items;
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;
	/// <summary>
	/// These arrays are parallel by index. Since items comes from levelRequired.Length, every other
	/// array needs at least that many entries.
	/// </summary>
	public string[] itemName;

	public void Create () {
		// Must run before Next or Previous, which wrap on items. The prefab is spawned only while
		// Prefab is still unset.
		items = levelRequired.Length;
		if (Prefab == null) {
			Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Room/Pillow/Pillow_" + PlayerPrefs.GetInt ("Room_Custom_PillowInit")) as GameObject);
		}
	}

	public void Init () {
		itemInit = PlayerPrefs.GetInt ("Room_Custom_PillowInit");
		itemOrder = itemInit;
		Destroy ();
		Show ();
	}

	public void Next () {
		Destroy ();
		// Wraps forward but skips index 0. With items = 5, index 4 clamps to 5 and is then reset
		// to 1.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);
		if (itemOrder >= items) {
			itemOrder = 1;
		}
		Show ();
	}

	public void Previous () {
		Destroy ();
		// Wraps backward to the last item. With items = 5, index 1 becomes 0 and is set to 4, so
		// this path never reaches index 0.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);
		if (itemOrder <= 0) {
			itemOrder = items - 1;
		}
		Show ();
	}
	
	public void Purchase () {
		// Any flag other than 1 counts as unowned. An owned item goes straight to ItemPurchased,
		// which selects it without charging.
		if (PlayerPrefs.GetInt ("Room_Custom_Pillow" + itemOrder) != 1) {
			// The level is parsed from the label's text, and int.Parse throws if that text is not
			// an integer.
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]) {
				// A negative coin price marks a free item, and a coin price of 0 means the item is
				// paid in diamonds by the last branch. If neither currency suffices, nothing
				// happens.
				if (priceCoin[itemOrder] < 0) {
					ItemFree ();
				} else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0) {
					// Flags the coin shortfall so that Unlock also spends the remaining coins once
					// the diamond difference is paid.
					Custom.custom.completeCoins = true;
					OpenNoCoinsMenu ();
				} else if (Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0) {
					Loader.coinsSubstract = priceCoin[itemOrder];
					Loader.CoinsImmediate ();
					ItemPurchased ();
				} else if (Loader.diamonds >= priceDiamond[itemOrder]) {
					Loader.diamondsSubstract = priceDiamond[itemOrder];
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

	public void Unlock () {
		// Serves both the level unlock menu and the no-coins menu, since priceUnlock may hold the
		// shortfall cost written by OpenNoCoinsMenu. Level and ownership are not checked here.
		if (Loader.diamonds >= priceUnlock[itemOrder]) {
			Loader.diamondsSubstract = priceUnlock[itemOrder];
			Loader.DiamondsImmediate ();
			ItemPurchased ();
			if (Custom.custom.completeCoins) {
				Custom.custom.completeCoins = false;
				// Takes the whole coin balance, because the diamonds paid for the rest of the coin
				// price.
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate ();
			}
		}
	}

	public void ButtonOff () {
		// Index 0 is saved as the selection; this method is the only way to reach it.
		itemOrder = 0;
		ItemPurchased ();
	}

	void OpenUnlockMenu () {
		if (Loader.diamonds < priceUnlock[itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, false);
		}
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}

	void OpenNoCoinsMenu () {
		// Converts the coin shortfall into diamonds at 75 coins each, plus one, truncated. A price
		// of 1000 with 650 coins gives 350 / 75 + 1 = 5.67, so 5. The result overwrites this
		// index's unlock price for later calls.
		priceUnlock[itemOrder] = (int)((priceCoin[itemOrder] - Loader.coins) / 75f + 1f);
		if (Loader.diamonds < priceUnlock[itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoCoins, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoCoins, false);
		}
		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}

	public void ItemPurchased () {
		// The rewards apply only on the first acquisition of an index: the homeDesigner count goes
		// up and Level_Boost becomes LevelManager.boost plus this item's boost.
		if (PlayerPrefs.GetInt ("Room_Custom_Pillow" + itemOrder) == 0) {
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
			if (levelBoost[itemOrder] != 0) {
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase",
				AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay ,
				AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		// These flags are written before GetBoostValue and Init, so the redraw shows the item as
		// owned and selected.
		PlayerPrefs.SetInt ("Room_Custom_Pillow" + itemOrder, 1);
		PlayerPrefs.SetInt ("Room_Custom_PillowInit", itemOrder);
		PlayerPrefs.SetInt ("Room_Notifs_Pillow" + itemOrder, 1);
		LevelManager.GetBoostValue ();
		Init ();
	}

	void ItemFree () {
		IDManager.customName = "RoomPillow";
	}

	public void Destroy () {
		NGUITools.Destroy (Prefab);
		// Unloads the asset of the removed preview before Show loads the next one.
		Resources.UnloadUnusedAssets ();
	}

	void Show () {
		// The resource path comes from the index, so each index needs a matching Pillow_ prefab.
		Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Room/Pillow/Pillow_" + itemOrder) as GameObject);
		Custom.custom.itemNameLabel.text = Localization.Get (itemName[itemOrder], true);

		if (PlayerPrefs.GetInt ("Room_Custom_Pillow" + itemOrder) == 0) {
			// Badge choice: gift for a free item, no-coin when coins fall short of a coin price,
			// no-diamond when a diamond-only item is unaffordable, and none otherwise.
			if (priceCoin[itemOrder] < 0) {
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, true);
			} else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0) {
				NGUITools.SetActive (Custom.custom.customNoCoin, true);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, false);
			} else if (priceCoin[itemOrder] == 0 && Loader.diamonds < priceDiamond[itemOrder]) {
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, true);
				NGUITools.SetActive (Custom.custom.customGift, false);
			} else {
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, false);
			}
			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive (Custom.custom.purchaseButton, true);
			if (levelBoost[itemOrder] != 0) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder].ToString();
			} else {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}
			if (priceCoin[itemOrder] < 0) {
				Custom.custom.priceLabel.text = Localization.Get ("Free", true);
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
			} else if (priceCoin[itemOrder] == 0) {
				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
			} else {
				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
			}
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]) {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, false);
			} else {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}
			// Shows the new badge only once per item, because its flag is saved on first display
			// and later calls hide it. ItemPurchased also sets this flag.
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt ("Room_Notifs_Pillow" + itemOrder) == 0) {
				PlayerPrefs.SetInt ("Room_Notifs_Pillow" + itemOrder, 1);
				NGUITools.SetActive (Custom.custom.itemNew, true);
			} else {
				NGUITools.SetActive (Custom.custom.itemNew, false);
			}
			NGUITools.SetActive (Custom.custom.offButton, false);
			NGUITools.SetActive (Custom.custom.onButton, false);
		} else {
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

			// Leaves the boost menu visible while the purchase animation started by ItemPurchased
			// is still playing.
			if (Custom.custom.levelBoostAnimation.isPlaying == false) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}
			// The saved selection gets the on button, other owned items get the off button, and
			// index 0 gets neither.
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
