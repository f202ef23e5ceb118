/*
 * Runs a browse-and-buy carousel for lamp items, keeping per-item owned and seen flags and the
 * equipped index in PlayerPrefs. Create sets the shared item count and spawns the equipped prefab.
 * Init reloads the equipped index and redraws, while Next and Previous move itemOrder and redraw.
 * Purchase and Unlock charge coins or diamonds through Loader and end in ItemPurchased, which
 * records ownership, equips the item and calls Init. Each redraw is a Destroy followed by Show,
 * which spawns the prefab for itemOrder and updates the shared Custom.custom widgets.
 */
using UnityEngine;

public class RoomLamp : MonoBehaviour 
{
	/// <summary>
	/// Static and shared by every instance; this is the index of the lamp on screen and indexes
	/// every per-item array below.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Equipped index as read by Init; Show compares itemOrder with it to choose the on and off
	/// buttons.
	/// </summary>
	int itemInit;
	public GameObject Parent;
	GameObject Prefab;
	/// <summary>
	/// Item count set by Create; Next and Previous wrap against it, so Create has to run first.
	/// </summary>
	public static int items;
	/// <summary>
	/// Parallel arrays indexed by itemOrder, each needing at least items entries. A negative
	/// priceCoin means free and a zero priceCoin means a diamond price.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;
	public string[] itemName;

	public void Create()
	{
		// The prefab is spawned only when none exists, so calling this again adds no copy; an
		// unset equipped key reads as 0.
		items = levelRequired.Length;

		if (Prefab == null)
			Prefab = NGUITools.AddChild(Parent, Resources.Load ("Custom/Room/Lamp/Lamp_" + PlayerPrefs.GetInt ("Room_Custom_LampInit")) as GameObject);
	}

	public void Init()
	{
		itemInit = PlayerPrefs.GetInt("Room_Custom_LampInit");
		itemOrder = itemInit;
		
		// Show always adds a fresh child, so the previous prefab is removed first.
		Destroy ();
		Show ();
	}

	public void Next()
	{
		Destroy ();
		
		// Index 0 is left out of cycling: with items = 5, going forward from 4 gives 5, which
		// wraps to 1.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);

		if (itemOrder >= items)
			itemOrder = 1;
		
		Show ();
	}
	
	public void Previous()
	{
		Destroy ();
		
		// Going back from 1 gives 0, which wraps to items - 1, so 0 is reached only by ButtonOff
		// or a saved equipped index.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);
		
		if (itemOrder <= 0)
			itemOrder = items - 1;
		
		Show ();
	}

	public void Purchase()
	{
		// Owned lamps are re-equipped through ItemPurchased without charging.
		if (PlayerPrefs.GetInt ("Room_Custom_Lamp" + itemOrder) != 1)
		{
			// Check level required
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder])
			{
				// The level comes from parsing the on-screen label text, which must hold a plain
				// integer.
				if (priceCoin [itemOrder] < 0)
				{
					// A free lamp only records the category name here; nothing is charged or
					// marked owned.
					ItemFree ();
				}
				else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0)
				{
					// Flags that Unlock must also take the leftover coins once diamonds cover the
					// gap.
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
					// Only reached with priceCoin 0, since a positive price always takes a coin
					// branch; if diamonds fall short, nothing happens.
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
		// Once OpenNoCoinsMenu has run, this entry holds the computed top-up instead of the
		// configured price; too few diamonds means no effect.
		if (Loader.diamonds >= priceUnlock [itemOrder])
		{
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate();
			ItemPurchased ();

			if (Custom.custom.completeCoins)
			{
				Custom.custom.completeCoins = false;
				// Taking the whole balance spends the coins that, together with the diamonds, paid
				// for the lamp.
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate();
			}
		}
	}

	public void ButtonOff()
	{
		// Equips index 0 via the normal purchase path, saving 0 as the equipped index.
		itemOrder = 0;
		ItemPurchased ();
	}

	void OpenUnlockMenu()
	{
		if (Loader.diamonds < priceUnlock [itemOrder])
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		else
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);

		// Copies the level Show wrote, so Show must already have run for this lamp.
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	void OpenNoCoinsMenu()
	{
		// Replaces the entry with one diamond per 75 missing coins plus one, truncated: price 1000
		// with 400 coins gives 600 / 75 + 1 = 9.
		priceUnlock [itemOrder] = (int)((priceCoin [itemOrder] - Loader.coins) / 75f + 1f);

		if (Loader.diamonds < priceUnlock [itemOrder])
			NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
		else
			NGUITools.SetActive(Custom.custom.unlockNoCoins, false);

		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	public void ItemPurchased()
	{
		// This check must come before the owned flag is set below, so the boost and the
		// homeDesigner count apply only once per item.
		if (PlayerPrefs.GetInt ("Room_Custom_Lamp" + itemOrder) == 0)
		{
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);
		
			if (levelBoost [itemOrder] != 0)
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
		}

		// Marks owned, saves as equipped and marks seen, so the new badge stays off.
		PlayerPrefs.SetInt("Room_Custom_Lamp" + itemOrder, 1);
		PlayerPrefs.SetInt("Room_Custom_LampInit", itemOrder);
		PlayerPrefs.SetInt("Room_Notifs_Lamp" + itemOrder, 1);

		LevelManager.GetBoostValue ();
		// Reloading via Init keeps the lamp on screen, now shown as owned.
		Init ();
	}
	
	void ItemFree()
	{
		IDManager.customName = "RoomLamp";
	}
	
	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
		// Frees assets left unreferenced once the prefab is destroyed; this runs on every redraw.
		Resources.UnloadUnusedAssets ();
	}

	void Show()
	{
		Prefab = NGUITools.AddChild(Parent, Resources.Load ("Custom/Room/Lamp/Lamp_" + itemOrder) as GameObject);
		
		Custom.custom.itemNameLabel.text = Localization.Get(itemName [itemOrder]);
		
		// Unowned lamps show price, warnings and buy button; owned ones hide them all.
		if (PlayerPrefs.GetInt ("Room_Custom_Lamp" + itemOrder) == 0)
		{
			// Badge choice: gift when free, missing coins when a coin price exceeds the balance,
			// missing diamonds for a diamond price above the balance, otherwise none.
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

			// Follows Purchase's sign rule: negative is free, zero is a diamond price, positive is
			// a coin price.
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
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Room_Notifs_Lamp" + itemOrder) == 0)
			{
				// Because the seen flag is saved immediately, the badge appears only on the first
				// view once the level is met.
				PlayerPrefs.SetInt ("Room_Notifs_Lamp" + itemOrder, 1);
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

			// ItemPurchased starts the boost animation right before Init, so hiding the menu
			// mid-play would cut it short.
			if (!Custom.custom.levelBoostAnimation.isPlaying)
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);

			// Off button
			if (itemOrder == itemInit && itemOrder != 0)
			{
				// The equipped non-zero lamp shows onButton, other owned non-zero lamps show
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
