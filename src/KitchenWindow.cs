/*
 * Lets the player browse, buy and equip kitchen window variants, loading each as an indexed
 * Resources prefab described by parallel arrays of prices, level requirements, boosts and names.
 * Create fixes the catalogue size and spawns the saved window, and Init rereads the saved index
 * and redraws. Next and Previous move the static itemOrder and swap the prefab through Destroy
 * then Show. Purchase pays in coins or diamonds or opens a shared unlock menu whose Unlock call
 * pays in diamonds. Each completed path finishes in ItemPurchased, which saves ownership and the
 * equipped index and calls Init to refresh the shared Custom UI.
 */
using UnityEngine;

public class KitchenWindow : MonoBehaviour
{
	/// <summary>
	/// Static index of the window on display; Unlock and the menu methods act on whatever it holds.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Equipped index from the last Init, used by Show to choose the on or off button.
	/// </summary>
	private int itemInit;

	public GameObject Parent;
	private GameObject Prefab;

	/// <summary>
	/// Count of windows, taken from levelRequired.Length in Create; the wrap logic in Next and
	/// Previous depends on it.
	/// </summary>
	public static int items;

	/// <summary>
	/// A negative entry means free, zero switches to priceDiamond, and positive is a coin price.
	/// All these arrays are read at itemOrder and must cover every index below items.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	/// <summary>
	/// Diamond prices for the unlock menus; OpenNoCoinsMenu replaces an entry with a price derived
	/// from the coin shortfall.
	/// </summary>
	public int[] priceUnlock;

	public int[] levelRequired;
	public float[] levelBoost;
	public string[] itemName;

	/// <summary>
	/// Adds the saved window only when no instance exists yet, so calling it again does not
	/// duplicate it.
	/// </summary>
	public void Create ()
	{
		items = levelRequired.Length;
		
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Kitchen/Window/Window_" + PlayerPrefs.GetInt ("Kitchen_Custom_WindowInit")) as GameObject);
		}
	}

	public void Init ()
	{
		// A missing key reads as 0, so an unsaved game begins on index 0.
		itemInit = PlayerPrefs.GetInt ("Kitchen_Custom_WindowInit");
		itemOrder = itemInit;
		
		// Destroy runs before Show so the previous window instance is not left beside the new one.
		Destroy ();
		Show ();
	}

	public void Next ()
	{
		Destroy ();
		// Stepping past the end lands on 1, not 0: with items = 3, from 2 the clamp gives 3, which
		// resets to 1.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);
		
		if (itemOrder >= items){itemOrder = 1;}
		
		Show ();
	}

	public void Previous ()
	{
		Destroy ();
		// Stepping below 1 jumps to the last index: from 1 the clamp gives 0, which becomes items
		// - 1, that is 2 when items = 3.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);
		
		if (itemOrder <= 0){itemOrder = items - 1;}
		
		Show ();
	}

	public void Purchase ()
	{
		// Already owned: no charge, just equip through ItemPurchased.
		if (PlayerPrefs.GetInt ("Kitchen_Custom_Window" + itemOrder) != 1)
		{
			// The level comes from parsing the level label's text, which must be a plain integer.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder])
			{
				if (priceCoin [itemOrder] < 0)
				{
					ItemFree ();
				}
				else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0)
				{
					// Tells Unlock to also spend the player's remaining coins, since the diamond
					// price set next only covers the missing amount.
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
			
			// Only set on the coin-short path, where the player's coins go toward the item too.
			// All of them are taken and the flag is reset.
			if (Custom.custom.completeCoins)
			{
				Custom.custom.completeCoins = false;

				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate ();
			}
		}
	}

	/// <summary>
	/// Selects index 0 using the normal purchase path, which records it as owned and equipped.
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

		// Reuses the text Show last put in levelRequiredLabel, so Show must have drawn this same
		// item.
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	private void OpenNoCoinsMenu ()
	{
		// Diamonds for the missing coins at 75 each, plus one, truncated. A price of 500 with 20
		// coins gives 480 / 75 + 1 = 7.4, which becomes 7. This value stays in priceUnlock and is
		// what Unlock charges.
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
		// The homeDesigner count and the Level_Boost addition happen only the first time an index
		// is bought.
		if (PlayerPrefs.GetInt ("Kitchen_Custom_Window" + itemOrder) == 0)
		{
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost [itemOrder]);

			if (levelBoost [itemOrder] != 0)
			{
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}

		// These keys must be saved before Init, because Init reloads the equipped index from
		// PlayerPrefs.
		PlayerPrefs.SetInt ("Kitchen_Custom_Window" + itemOrder, 1);
		PlayerPrefs.SetInt ("Kitchen_Custom_WindowInit", itemOrder);

		PlayerPrefs.SetInt ("Kitchen_Notifs_Window" + itemOrder, 1);

		LevelManager.GetBoostValue ();
		Init ();
	}

	private void ItemFree ()
	{
		IDManager.customName = "KitchenWindow";
	}

	public void Destroy ()
	{
		NGUITools.Destroy (Prefab);

		// Frees the window asset now that its instance is destroyed and unreferenced.
		Resources.UnloadUnusedAssets ();
	}

	private void Show ()
	{
		// The Resources path is Window_ plus the index, so every index needs its own prefab.
		Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Kitchen/Window/Window_" + itemOrder) as GameObject);

		Custom.custom.itemNameLabel.text = Localization.Get (itemName [itemOrder]);


        // Splits between the buying view for unowned items and the equip view for owned ones.
        if (PlayerPrefs.GetInt ("Kitchen_Custom_Window" + itemOrder) == 0)
		{
			// Only one badge shows: gift for free, no-coin for coin-priced items the player cannot
			// afford, no-diamond for diamond-priced ones.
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

			// The same three-way sign rule on priceCoin sets the label text and enables exactly
			// one currency icon.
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


			// Saving the seen flag here means the new marker shows only on the first view after
			// the level is met.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Kitchen_Notifs_Window" + itemOrder) == 0)
			{
				PlayerPrefs.SetInt ("Kitchen_Notifs_Window" + itemOrder, 1);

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


			// Leaves the boost menu visible while the purchase animation plays, since
			// ItemPurchased redraws immediately after starting it.
			if (!Custom.custom.levelBoostAnimation.isPlaying)
			{
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}
			

			// On for the equipped window, off for other owned ones, and neither for index 0.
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
