/*
 * Drives a carpet picker: it previews one carpet prefab at a time, steps through the catalogue,
 * and handles buying, level unlocks and equipping. Prices, level gates and boosts sit in parallel
 * arrays indexed by the static itemOrder. Ownership, the equipped index and seen badges persist in
 * PlayerPrefs keys suffixed by that index. Create must run first to set items. After that, Next,
 * Previous and Init each destroy the current prefab and call Show, which redraws the shared shop
 * UI on Custom.custom. Purchase, Unlock and ButtonOff all end in ItemPurchased, which saves the
 * choice and calls Init to redraw.
 */
using UnityEngine;


public class LivingCarpet : MonoBehaviour
{
	/// <summary>
	/// Index of the carpet being previewed; it is static, so every instance of this class reads and
	/// writes the same value.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Equipped index as read by the last Init; Show compares against it to pick the on or off
	/// button.
	/// </summary>
	int itemInit;
	public GameObject Parent;

	GameObject Prefab;
	/// <summary>
	/// Entry count taken from levelRequired in Create; Next and Previous wrap with it.
	/// </summary>
	public static int items;

	/// <summary>
	/// Parallel arrays indexed by itemOrder: a negative priceCoin marks a free gift item, zero
	/// means the price is in priceDiamond, and priceUnlock is overwritten by OpenNoCoinsMenu.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;
	public string[] itemName;

	/// <summary>
	/// Spawns the saved carpet only when no instance exists, so repeated calls don't stack copies.
	/// </summary>
	public void Create()
	{
		items = levelRequired.Length;
		if (Prefab == null)
			Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Living/Carpet/Carpet_" + PlayerPrefs.GetInt ("Living_Custom_CarpetInit")) as GameObject);
	}
	public void Init()
	{
		itemInit = PlayerPrefs.GetInt ("Living_Custom_CarpetInit");
		itemOrder = itemInit;
		Destroy ();
		Show ();
	}
	/// <summary>
	/// Cycling skips index 0: with items = 5, index 4 clamps to 5, which wraps to 1.
	/// </summary>
	public void Next ()
	{
		Destroy ();
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);
		if (itemOrder >= items)
			itemOrder = 1;
		Show ();
	}
	/// <summary>
	/// From index 1 the clamp gives 0, which wraps to items - 1, so 0 is reached only through
	/// ButtonOff or a saved equipped value.
	/// </summary>
	public void Previous()
	{
		Destroy();
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		if(itemOrder <= 0)
			itemOrder = items - 1;
		Show();
	}
	/// <summary>
	/// An owned item is just re-equipped. A level shortfall opens the unlock menu, and a negative
	/// coin price goes to ItemFree. A coin shortfall sets completeCoins and prices the gap in
	/// diamonds. Otherwise coins are spent, or diamonds when the coin price is zero; if diamonds
	/// fall short there, nothing happens.
	/// </summary>
	public void Purchase()
	{
		if (PlayerPrefs.GetInt ("Living_Custom_Carpet" + itemOrder) != 1) {
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
				if (priceCoin [itemOrder] < 0) {
					ItemFree ();
				} else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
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
	/// Spends priceUnlock diamonds, which covers either the level price or the shortfall price set
	/// by OpenNoCoinsMenu; after a shortfall, the remaining coins are also subtracted and the flag
	/// is cleared.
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
	/// Selects index 0 and routes it through ItemPurchased, so index 0 is saved as equipped and
	/// marked owned.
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
		// Reuses the level text that Show wrote, so Show must already have run for this index.
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}
	void OpenNoCoinsMenu ()
	{
		// Converts the coin shortfall to diamonds at 75 coins each, plus one, truncated: a price
		// of 500 with 200 coins gives 300/75 + 1 = 5; a shortfall of 100 gives 2.33, stored as 2.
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
		// The boost and homeDesigner count grow only the first time an index becomes owned; the
		// three keys below are written on every call.
		if (PlayerPrefs.GetInt ("Living_Custom_Carpet" + itemOrder) == 0) {
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);
			if (levelBoost [itemOrder] != 0) {
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		PlayerPrefs.SetInt ("Living_Custom_Carpet" + itemOrder, 1);
		PlayerPrefs.SetInt("Living_Custom_CarpetInit", itemOrder);
		PlayerPrefs.SetInt ("Living_Notifs_Carpet" + itemOrder, 1);
		LevelManager.GetBoostValue ();
		Init();
	}

	/// <summary>
	/// Only records which customizer asked; nothing is marked owned here.
	/// </summary>
	void ItemFree()
	{
		IDManager.customName = "LivingCarpet";
	}
	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
		// Frees the previous carpet's assets before Show loads the next one.
		Resources.UnloadUnusedAssets();
	}
	void Show()
	{
		Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Living/Carpet/Carpet_" + itemOrder) as GameObject);
		Custom.custom.itemNameLabel.text = Localization.Get (itemName [itemOrder]);
		// Unowned path: the warning badges reflect what the player can afford right now, checking
		// coins before diamonds.
		if (PlayerPrefs.GetInt ("Living_Custom_Carpet" + itemOrder) == 0) {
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

			// The new badge appears once, because showing it sets the notification key.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Living_Notifs_Carpet" + itemOrder) == 0) {
				PlayerPrefs.SetInt ("Living_Notifs_Carpet" + itemOrder, 1);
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
			// The boost panel stays up while its purchase animation is still playing.
			if (!Custom.custom.levelBoostAnimation.isPlaying) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}

			// On marks the equipped item, off appears on other owned items, and index 0 shows
			// neither.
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
