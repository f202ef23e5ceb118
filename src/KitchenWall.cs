/*
 * Lets the player browse, buy and equip kitchen wall variants. Each variant is a prefab loaded
 * from Resources by its index and described by parallel per-index arrays of prices, level
 * requirements, boosts and names. Create sizes the catalogue and spawns the equipped wall, and
 * Init reads the equipped index from PlayerPrefs and redraws. Next and Previous step the static
 * itemOrder and rebuild through Destroy then Show. Purchase routes by level and price to a coin or
 * diamond payment or to a shared unlock menu. Every completed path ends in ItemPurchased, which
 * saves ownership and the equipped index and calls Init to refresh the shared Custom UI.
 */
using UnityEngine;

public class KitchenWall : MonoBehaviour
{
	/// <summary>
	/// Index of the item on display, shared by all instances because it is static. Unlock and the
	/// private menu methods read it to know which item the player is acting on.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Equipped index as read by the last Init. Show compares against it to pick the on or off
	/// button.
	/// </summary>
	private int itemInit;

	public GameObject Parent;
	private GameObject Prefab;

	/// <summary>
	/// Catalogue size, set from levelRequired.Length in Create. Next and Previous wrap with it, so
	/// Create must have run first.
	/// </summary>
	public static int items;

	/// <summary>
	/// The sign picks the currency: negative is free, zero means priceDiamond applies, and positive
	/// is a coin price. Each array here is indexed by itemOrder and needs at least items entries.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	/// <summary>
	/// Diamond cost of the unlock menus; OpenNoCoinsMenu overwrites an entry with a shortfall-based
	/// price.
	/// </summary>
	public int[] priceUnlock;

	public int[] levelRequired;
	public float[] levelBoost;
	public string[] itemName;

	/// <summary>
	/// Spawns the equipped wall once; the null check keeps repeated calls from stacking copies
	/// under Parent.
	/// </summary>
	public void Create ()
	{
		items = levelRequired.Length;
		
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Kitchen/Wall/Wall_" + PlayerPrefs.GetInt ("Kitchen_Custom_WallInit")) as GameObject);
		}
	}

	public void Init ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save starts on index 0.
		itemInit = PlayerPrefs.GetInt ("Kitchen_Custom_WallInit");
		itemOrder = itemInit;
		
		// The old instance is removed before Show adds the new one, so only one wall sits under
		// Parent.
		Destroy ();
		Show ();
	}

	public void Next ()
	{
		Destroy ();
		// Wraps forward past index 0: with items = 5, from 4 the clamp gives 5, which resets to 1.
		// Index 0 is reached only through ButtonOff or the saved value.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);
		
		if (itemOrder >= items){itemOrder = 1;}
		
		Show ();
	}

	public void Previous ()
	{
		Destroy ();
		// Wraps backward the same way: from 1 the clamp gives 0, which becomes items - 1, that is
		// 4 when items = 5.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);
		
		if (itemOrder <= 0){itemOrder = items - 1;}
		
		Show ();
	}

	public void Purchase ()
	{
		// An owned item skips payment and is simply equipped through ItemPurchased.
		if (PlayerPrefs.GetInt ("Kitchen_Custom_Wall" + itemOrder) != 1)
		{
			// The level is parsed from the level label text, so that label must hold a plain
			// integer.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder])
			{
				if (priceCoin [itemOrder] < 0)
				{
					ItemFree ();
				}
				else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0)
				{
					// Marks that a later Unlock should also take the remaining coins, because the
					// diamond price from OpenNoCoinsMenu covers only the shortfall.
					Custom.custom.completeCoins = true;
					
					OpenNoCoinsMenu ();
				}
				else if (Loader.coins >= priceCoin [itemOrder] && priceCoin [itemOrder] != 0)
				{
					Loader.coinsSubstract = priceCoin [itemOrder];
					Loader.CoinsImmediate ();

					ItemPurchased ();
				}
				else if (Loader.diamonds >= priceDiamond [itemOrder])
				{
					Loader.diamondsSubstract = priceDiamond [itemOrder];
					Loader.DiamondsImmediate ();
				
					ItemPurchased ();
				}
			}
			else
			{
				OpenUnlockMenu ();
			}
		}
		else
		{
			ItemPurchased ();
		}
	}

	public void Unlock ()
	{
		if (Loader.diamonds >= priceUnlock [itemOrder])
		{
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate ();
			
			ItemPurchased ();
			
			// The flag is set only by the coin-short path in Purchase, where the remaining coins
			// count toward the item. So all current coins are subtracted and the flag is cleared.
			if (Custom.custom.completeCoins)
			{
				Custom.custom.completeCoins = false;

				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate ();
			}
		}
	}

	/// <summary>
	/// Equips index 0 through the ordinary purchase path, which saves it as owned and as the
	/// equipped index.
	/// </summary>
	public void ButtonOff ()
	{
		itemOrder = 0;
		ItemPurchased ();
	}

	private void OpenUnlockMenu ()
	{
		if (Loader.diamonds < priceUnlock [itemOrder])
		{
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, true);
		}
		else
		{
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, false);
		}

		// Copies the requirement text that Show last wrote, so it relies on Show having run for
		// this item.
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	private void OpenNoCoinsMenu ()
	{
		// Shortfall in coins at 75 coins per diamond, plus one, truncated. Price 1000 with 250
		// coins gives 750 / 75 + 1 = 11, and a 760 shortfall gives 11.13, which becomes 11. Unlock
		// then charges this stored amount.
		priceUnlock [itemOrder] = (int) (((priceCoin [itemOrder] - Loader.coins) / 75f) + 1f);

		if (Loader.diamonds < priceUnlock [itemOrder])
		{
			NGUITools.SetActive (Custom.custom.unlockNoCoins, true);
		}
		else
		{
			NGUITools.SetActive (Custom.custom.unlockNoCoins, false);
		}

		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	public void ItemPurchased ()
	{
		// Only a first purchase counts toward homeDesigner and adds this item's boost to the
		// stored Level_Boost.
		if (PlayerPrefs.GetInt ("Kitchen_Custom_Wall" + itemOrder) == 0)
		{
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);

			if (levelBoost [itemOrder] != 0)
			{
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}

		// Ownership, equipped index and the seen flag are written before Init, which reads the
		// equipped index back to redraw.
		PlayerPrefs.SetInt ("Kitchen_Custom_Wall" + itemOrder, 1);
		PlayerPrefs.SetInt ("Kitchen_Custom_WallInit", itemOrder);

		PlayerPrefs.SetInt ("Kitchen_Notifs_Wall" + itemOrder, 1);

		LevelManager.GetBoostValue ();
		Init ();
	}

	private void ItemFree ()
	{
		IDManager.customName = "KitchenWall";
	}

	public void Destroy ()
	{
		NGUITools.Destroy (Prefab);

		// Unloads the wall asset once its instance is gone and nothing else references it.
		Resources.UnloadUnusedAssets ();
	}

	private void Show ()
	{
		// Loads Wall_ plus the index, so each index from 0 to items - 1 needs a matching prefab.
		Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Kitchen/Wall/Wall_" + itemOrder) as GameObject);

		Custom.custom.itemNameLabel.text = Localization.Get (itemName [itemOrder]);


        // Unowned items show price, warnings and requirements; owned items hide those and show the
        // equip state.
        if (PlayerPrefs.GetInt ("Kitchen_Custom_Wall" + itemOrder) == 0)
		{
			// The gift badge marks free items. The coin warning applies only to coin-priced items,
			// and the diamond warning only when priceCoin is 0.
			if (priceCoin [itemOrder] < 0)
			{
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);

				NGUITools.SetActive (Custom.custom.customGift, true);
			}
			else
			if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0)
			{
				NGUITools.SetActive (Custom.custom.customNoCoin, true);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);

				NGUITools.SetActive (Custom.custom.customGift, false);
			}
			else if (priceCoin [itemOrder] == 0 && Loader.diamonds < priceDiamond [itemOrder])
			{
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, true);

				NGUITools.SetActive (Custom.custom.customGift, false);
			}
			else
			{
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);

				NGUITools.SetActive (Custom.custom.customGift, false);
			}

			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive (Custom.custom.purchaseButton, true);

			if (levelBoost [itemOrder] != 0)
			{
				NGUITools.SetActive (Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + levelBoost [itemOrder].ToString ();
			}
			else
			{
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}

			// Follows the same sign rule as priceCoin to choose the label text and which one of
			// the three icons is enabled.
			if (priceCoin [itemOrder] < 0)
			{
				Custom.custom.priceLabel.text = Localization.Get ("Free");

				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
            }
            else 
            if (priceCoin[itemOrder] == 0)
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
			{
				NGUITools.SetActive (Custom.custom.levelRequiredButton, false);
			}
			else
			{
				NGUITools.SetActive (Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired [itemOrder].ToString ();
			}


			// The new marker appears only once, because the seen flag is saved the first time the
			// item is shown with the level met.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Kitchen_Notifs_Wall" + itemOrder) == 0)
			{
				PlayerPrefs.SetInt ("Kitchen_Notifs_Wall" + itemOrder, 1);

				NGUITools.SetActive (Custom.custom.itemNew, true);
            }
			else
			{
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


			// Keeps the boost menu up while the animation started in ItemPurchased still plays,
			// since ItemPurchased redraws through Init right after starting it.
			if (!Custom.custom.levelBoostAnimation.isPlaying)
			{
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}
			

			// The equipped item shows the on button, other owned items show the off button, and
			// index 0 shows neither.
			if (itemOrder == itemInit && itemOrder != 0)
			{
				NGUITools.SetActive (Custom.custom.onButton, true);
				NGUITools.SetActive (Custom.custom.offButton, false);
			}
			else if (itemOrder == 0)
			{
				NGUITools.SetActive (Custom.custom.onButton, false);
				NGUITools.SetActive (Custom.custom.offButton, false);
			}
			else
			{
				NGUITools.SetActive (Custom.custom.onButton, false);
				NGUITools.SetActive (Custom.custom.offButton, true);
			}
		}
	}
}
