/*
 * Runs a browse-and-buy selector for bed variants stored as prefabs under Custom/Room/Bed, with
 * each index taking its price, required level, boost and name from parallel arrays. Create sets
 * the catalog size and spawns the equipped bed. Next and Previous destroy and rebuild the preview,
 * and Show configures the shared Custom.custom UI for the item's price, level and ownership.
 * Purchase and Unlock charge coins or diamonds and end in ItemPurchased, which records ownership
 * and the equipped index under Room_Custom_Bed keys and calls Init to redisplay. The browsed index
 * and catalog size are static and shared by every instance.
 */
using UnityEngine;

public class RoomBed : MonoBehaviour
{
	/// <summary>
	/// Browsing never reaches 0; only ButtonOff or a stored equipped index of 0 selects it.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Equipped index read by Init; Show compares it with itemOrder to choose the on or off button.
	/// </summary>
	int itemInit;
	
	public GameObject Parent;
	
	GameObject Prefab;
	
	public static int items;
	
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	
	public float[] levelBoost;
	
	public string[] itemName;
	
	//Item create
	public void Create()
	{
		// Next and Previous depend on this count, so Create must run first.
		items = levelRequired.Length;
		
		// Spawns only when no preview exists; a missing BedInit key reads as 0 and loads Bed_0.
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Room/Bed/Bed_" + PlayerPrefs.GetInt("Room_Custom_BedInit")) as GameObject);
		}
	}
	
	//Item init
	public void Init()
	{
		itemInit = PlayerPrefs.GetInt("Room_Custom_BedInit");
		itemOrder = itemInit;
		
		Destroy();
		Show();
	}
	
	//Item next
	public void Next()
	{
		Destroy();
		
		// Example with items = 4: from 3, 4 clamps to 4, meets items and wraps to 1, so index 0 is
		// skipped.
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		if (itemOrder >= items)
		{
			itemOrder = 1;
		}
		
		Show();
	}
	
	//Item previous
	public void Previous()
	{
		Destroy();
		
		// Stepping back from 1 reaches 0 and wraps to items - 1.
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		if (itemOrder <= 0)
		{
			itemOrder = items - 1;
		}
		
		Show();
	}

	//Item purchase
	public void Purchase()
	{
		// An owned item skips payment and is only re-equipped.
		if (PlayerPrefs.GetInt("Room_Custom_Bed" + itemOrder) != 1)
		{
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				// A negative coin price means free via ItemFree. Zero means diamond-priced,
				// handled by the last branch, which does nothing when diamonds are short.
				if (priceCoin[itemOrder] < 0)
				{
					ItemFree();
				}
				else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
				{
					// Tells Unlock that the diamonds cover only a coin shortfall, so it also takes
					// the remaining coins.
					Custom.custom.completeCoins = true;
					OpenNoCoinsMenu();
				}
				else if (Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
				{
					Loader.coinsSubstract = priceCoin[itemOrder];
					Loader.CoinsImmediate();
					ItemPurchased();
				}
				else if (Loader.diamonds >= priceDiamond[itemOrder])
				{
					Loader.diamondsSubstract = priceDiamond[itemOrder];
					Loader.DiamondsImmediate();
					ItemPurchased();
				}
			}
			else
			{
				OpenUnlockMenu();
			}
		}
		else
		{
			ItemPurchased();
		}
	}

	//Item unlock
	public void Unlock()
	{
		// priceUnlock here is either the level-skip price or the shortfall cost OpenNoCoinsMenu
		// wrote for this index.
		if (Loader.diamonds >= priceUnlock[itemOrder])
		{
			Loader.diamondsSubstract = priceUnlock[itemOrder];
			Loader.DiamondsImmediate();
	
			ItemPurchased();
			
			//Complete coins
			if (Custom.custom.completeCoins)
			{
				Custom.custom.completeCoins = false;
				// Requests deduction of the whole current coin balance after the diamond payment.
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate();
			}
		}
	}

	//Item off
	public void ButtonOff()
	{
		// Index 0 is saved as the equipped bed through the normal purchase path.
		itemOrder = 0;
		ItemPurchased();
	}

	//Open unlock menu
	void OpenUnlockMenu()
	{
		if (Loader.diamonds < priceUnlock[itemOrder])
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		}
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
		}
	
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}

	//Open no coins menu
	void OpenNoCoinsMenu()
	{
		// Converts the coin shortfall to diamonds at 75 per diamond plus one, truncated, and
		// stores it over the unlock price: a shortfall of 225 gives 4, and a shortfall of 80 gives
		// 2.07, stored as 2.
		priceUnlock[itemOrder] = (int)((priceCoin[itemOrder] - Loader.coins) / 75.0f + 1.0f);
		
		if (Loader.diamonds < priceUnlock[itemOrder])
		{
			NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
		}
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoCoins, false);
		}
	
		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}
	
	//Item purchased
	public void ItemPurchased()
	{
		// Checked before the flag is set, so the designer count and boost are added once per item.
		if (PlayerPrefs.GetInt("Room_Custom_Bed" + itemOrder) == 0)
		{
			PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner") + 1);
			
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
			
			if (levelBoost[itemOrder] != 0.0f)
			{
				ActiveAnimation.Play( Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		
		PlayerPrefs.SetInt("Room_Custom_Bed" + itemOrder, 1);
		
		// Saving the equipped index before Init makes itemInit equal itemOrder, so Show displays
		// the on button.
		PlayerPrefs.SetInt("Room_Custom_BedInit", itemOrder);
		PlayerPrefs.SetInt("Room_Notifs_Bed" + itemOrder, 1);
		
		LevelManager.GetBoostValue();
		
		Init();
	}
	
	//Item free
	void ItemFree()
	{
		// Only sets IDManager.customName to this selector's name; no ownership is written here.
		IDManager.customName = "RoomBed"; //Call ID Manager
	}
	
	//Item destroy
	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
		Resources.UnloadUnusedAssets();
	}
	
	//Show
	void Show()
	{
		// Requires a Bed_N prefab for every index below items.
		Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Room/Bed/Bed_" + itemOrder) as GameObject);
		Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder]);

		//Check item state
		if (PlayerPrefs.GetInt("Room_Custom_Bed" + itemOrder) == 0)
		{
			//No coins/No diamonds
			if (priceCoin[itemOrder] < 0)
			{
				// Same branch order as Purchase: gift panel for free items, no coin panel when
				// coins fall short of a coin price, and no diamond panel for unaffordable
				// diamond-priced items.
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			}
			else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, true);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			else if (priceCoin[itemOrder] == 0 && Loader.diamonds < priceDiamond[itemOrder])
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
			
			//Show item buttons
			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive(Custom.custom.purchaseButton, true);
			
			//Show level boost
			if (levelBoost[itemOrder] != 0.0f)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
				
				Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder].ToString();
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			//Free/Coins/Diamonds icon		
			if (priceCoin[itemOrder] < 0)
			{
				Custom.custom.priceLabel.text = Localization.Get("Free");
				
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
			}
			else if (priceCoin[itemOrder] == 0)
			{
				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
					
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
			}
			else
			{
				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
				
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
			}
			
			//Level status
			//Level OK
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);//Disable item level required
			}
			//Level KO
			else
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);//Enable item level required
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}
			
			//Item New Status
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Room_Notifs_Bed" + itemOrder) == 0)
			{
				// Writing the notification flag while showing the tag makes the new marker appear
				// only on the first visit after the level is reached.
				PlayerPrefs.SetInt("Room_Notifs_Bed" + itemOrder, 1);
				NGUITools.SetActive(Custom.custom.itemNew, true);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.itemNew, false);
			}
			
			//Hide On/Off buttons
			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);
		}
		//Purchased state
		else
		{
			//Hide item buttons
			Custom.custom.priceLabel.enabled = false;
			NGUITools.SetActive(Custom.custom.purchaseButton, false);
			NGUITools.SetActive(Custom.custom.itemNew, false);
			
			//Free/Coins/Diamonds icon
			Custom.custom.diamondIcon.enabled = false;
			Custom.custom.coinIcon.enabled = false;
			Custom.custom.giftIcon.enabled = false;
			
			//Hide level required
			NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			
			//Hide No Diamond Menu
			NGUITools.SetActive(Custom.custom.customNoDiamond, false);
			
			//Hide No Coin Menu
			NGUITools.SetActive(Custom.custom.customNoCoin, false);
				
			//Hide Gift Menu
			NGUITools.SetActive(Custom.custom.customGift, false);

			//Hide level boost
			if (Custom.custom.levelBoostAnimation.isPlaying != true)
			{
				// Kept visible while the boost animation from ItemPurchased is still playing,
				// since Init redraws immediately.
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			// The equipped non-zero bed shows on, index 0 shows neither, and other owned beds show
			// off.
			if (itemOrder == itemInit && itemOrder != 0)
			{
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
