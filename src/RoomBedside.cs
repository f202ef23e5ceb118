/*
 * Runs a browse-and-buy carousel for bedside items, keeping per-item owned and seen flags and the
 * equipped index in PlayerPrefs. Create sets the shared item count and spawns the equipped prefab.
 * Init reloads the equipped index and redraws, and Next and Previous step itemOrder and redraw.
 * Purchase and Unlock charge coins or diamonds through Loader and end in ItemPurchased, which
 * records ownership, equips the item and calls Init. Each redraw is a Destroy followed by Show,
 * which spawns the prefab for itemOrder and updates the shared Custom.custom widgets.
 */
using UnityEngine;

public class RoomBedside : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared by every instance; this is the index of the item on screen and
	/// indexes every per-item array below.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Equipped index as read by Init; Show compares itemOrder against it to choose the on and off
	/// buttons.
	/// </summary>
	int itemInit;
	public GameObject Parent;
	GameObject Prefab;
	/// <summary>
	/// Item count, set by Create; Next and Previous wrap against it, so Create must run before
	/// them.
	/// </summary>
	public static int items;
	/// <summary>
	/// Parallel arrays indexed by itemOrder, each needing at least items entries. A negative
	/// priceCoin marks a free item and a zero priceCoin means the item is priced in diamonds.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;
	public string[] itemName;

	public void Create()
	{
		// The prefab spawns only when none exists, so repeated calls do not stack copies; an unset
		// equipped key reads as 0.
		items = levelRequired.Length;

		if (Prefab == null)
			Prefab = NGUITools.AddChild(Parent, Resources.Load ("Custom/Room/Bedside/Bedside_" + PlayerPrefs.GetInt ("Room_Custom_BedsideInit")) as GameObject);
	}

	public void Init()
	{
		itemInit = PlayerPrefs.GetInt("Room_Custom_BedsideInit");
		itemOrder = itemInit;
		
		// Show always adds a new child, so the old prefab must be removed first.
		Destroy ();
		Show ();
	}

	public void Next()
	{
		Destroy ();
		
		// Index 0 is skipped when cycling: with items = 5, stepping from 4 gives 5, which wraps to
		// 1.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);

		if (itemOrder >= items)
			itemOrder = 1;
		
		Show ();
	}
	
	public void Previous()
	{
		Destroy ();
		
		// Stepping back from 1 gives 0, which wraps to items - 1 (4 when items = 5), so 0 is
		// reached only through ButtonOff or a saved equipped index.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);
		
		if (itemOrder <= 0)
			itemOrder = items - 1;
		
		Show ();
	}

	public void Purchase()
	{
		// An owned item is equipped again through ItemPurchased with no charge.
		if (PlayerPrefs.GetInt ("Room_Custom_Bedside" + itemOrder) != 1)
		{
			// Check level required
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder])
			{
				// The level is parsed from the on-screen label text, so that label must hold a
				// plain integer.
				if (priceCoin [itemOrder] < 0)
				{
					// Free items only record the category name here; nothing is charged or marked
					// owned in this method.
					ItemFree ();
				}
				else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0)
				{
					// Tells Unlock to also take the remaining coins once diamonds cover the
					// shortfall.
					Custom.custom.completeCoins = true;
					OpenNoCoinsMenu ();
				}
				else if (Loader.coins >= priceCoin [itemOrder] && priceCoin [itemOrder] != 0)
				{
					Loader.coinsSubstract = priceCoin [itemOrder];
					Loader.CoinsImmediate();
					ItemPurchased ();
				}
				else if (Loader.diamonds >= priceDiamond [itemOrder])
				{
					// Reached only when priceCoin is 0, since a positive price always takes one of
					// the two coin branches; with too few diamonds no branch runs and nothing
					// happens.
					Loader.diamondsSubstract = priceDiamond [itemOrder];
					Loader.DiamondsImmediate();
					ItemPurchased ();
				}
			}
			else
			{
				OpenUnlockMenu ();
			}
		}
		else
			ItemPurchased ();
	}

	public void Unlock()
	{
		// After OpenNoCoinsMenu this entry holds the computed top-up rather than the configured
		// price; with too few diamonds the call does nothing.
		if (Loader.diamonds >= priceUnlock [itemOrder])
		{
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate();
			ItemPurchased ();

			if (Custom.custom.completeCoins)
			{
				Custom.custom.completeCoins = false;
				// Subtracting the whole balance spends the coins that, together with the diamonds,
				// paid for the item.
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate();
			}
		}
	}

	public void ButtonOff()
	{
		// Equips index 0 through the normal purchase path, which saves 0 as the equipped index.
		itemOrder = 0;
		ItemPurchased ();
	}

	void OpenUnlockMenu()
	{
		if (Loader.diamonds < priceUnlock [itemOrder])
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		else
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);

		// Copies the level that Show wrote, so Show must already have run for the current item.
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	void OpenNoCoinsMenu()
	{
		// Overwrites the entry with one diamond per 75 missing coins plus one, truncated: price
		// 1000 with 400 coins gives 600 / 75 + 1 = 9; with 750 coins, 250 / 75 + 1 = 4.33, stored
		// as 4.
		priceUnlock [itemOrder] = (int)((priceCoin [itemOrder] - Loader.coins) / 75f + 1f);

		if (Loader.diamonds < priceUnlock [itemOrder])
			NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
		else
			NGUITools.SetActive(Custom.custom.unlockNoCoins, false);

		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	public void ItemPurchased()
	{
		// The owned flag is checked before it is set below, so homeDesigner and the level boost
		// are granted only on the first acquisition of each item.
		if (PlayerPrefs.GetInt ("Room_Custom_Bedside" + itemOrder) == 0)
		{
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);
		
			if (levelBoost [itemOrder] != 0)
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
		}

		// Marks the item owned, saves it as equipped and marks it seen, so its new badge does not
		// come back.
		PlayerPrefs.SetInt("Room_Custom_Bedside" + itemOrder, 1);
		PlayerPrefs.SetInt("Room_Custom_BedsideInit", itemOrder);
		PlayerPrefs.SetInt("Room_Notifs_Bedside" + itemOrder, 1);

		LevelManager.GetBoostValue ();
		// Init reloads the index just saved, so the item stays on screen in its owned state.
		Init ();
	}
	
	void ItemFree()
	{
		IDManager.customName = "RoomBedside";
	}
	
	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
		// Frees assets no longer referenced after the prefab is gone; this runs on every redraw.
		Resources.UnloadUnusedAssets ();
	}

	void Show()
	{
		Prefab = NGUITools.AddChild(Parent, Resources.Load ("Custom/Room/Bedside/Bedside_" + itemOrder) as GameObject);

		Custom.custom.itemNameLabel.text = Localization.Get(itemName [itemOrder]);
		
		// Unowned items get the price, warnings and buy button; owned items hide all of them.
		if (PlayerPrefs.GetInt ("Room_Custom_Bedside" + itemOrder) == 0)
		{
			// Warning badge: gift for free items, missing coins when a coin price exceeds the
			// balance, missing diamonds for a diamond price above the balance, otherwise none.
			if (priceCoin [itemOrder] < 0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			}
			else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, true);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			else if (priceCoin [itemOrder] == 0 && Loader.diamonds < priceDiamond [itemOrder])
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, true);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			
			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive(Custom.custom.purchaseButton, true);

			if (levelBoost [itemOrder] != 0)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + levelBoost [itemOrder];
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}

			// Uses the same sign rule as Purchase: negative is free, zero is a diamond price,
			// positive is a coin price.
			if (priceCoin [itemOrder] < 0)
			{
				Custom.custom.priceLabel.text = Localization.Get("Free");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
			}

			else if (priceCoin [itemOrder] == 0)
			{
				Custom.custom.priceLabel.text = priceDiamond [itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
			}
			else
			{
				Custom.custom.priceLabel.text = priceCoin [itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
			}
			
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder])
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			else
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired [itemOrder].ToString ();
			}

			// New menu notifs
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Room_Notifs_Bedside" + itemOrder) == 0)
			{
				// Writing the seen flag at once means the badge shows only on the first view after
				// the level is reached.
				PlayerPrefs.SetInt ("Room_Notifs_Bedside" + itemOrder, 1);
				NGUITools.SetActive(Custom.custom.itemNew, true);
			}
			else
				NGUITools.SetActive(Custom.custom.itemNew, false);
			
			// Off button
			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);
		}
		else
		{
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

			// ItemPurchased starts the boost animation just before calling Init, so hiding the
			// menu while it plays would cut it off.
			if (!Custom.custom.levelBoostAnimation.isPlaying)
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);

			// Off button
			if (itemOrder == itemInit && itemOrder != 0)
			{
				// The equipped non-zero item shows onButton, another owned non-zero item shows
				// offButton, and index 0 shows neither.
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}
			else if (itemOrder == 0)
			{
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);
			}
		}
	}
}
