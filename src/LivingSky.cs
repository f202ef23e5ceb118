/*
 * Drives a browse-and-buy selector for sky variants, where each index takes its entries from the
 * parallel price, level, boost, name and surprise arrays and maps to a prefab under
 * Custom/Living/Sky. Create sizes the catalog and spawns the equipped sky. Next and Previous tear
 * down and rebuild the preview, and Show sets the shared Custom.custom UI to match the item's
 * price, level, mission and ownership. Purchase and Unlock charge the player and end in
 * ItemPurchased, which writes ownership and the equipped index to PlayerPrefs and calls Init to
 * redisplay. itemOrder and items are static, so every instance shares the browsed index and count.
 */
using UnityEngine;

public class LivingSky : MonoBehaviour
{
	/// <summary>
	/// Index currently previewed. Browsing never lands on 0; only ButtonOff or a stored equipped
	/// index of 0 selects it.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Equipped index as last read from PlayerPrefs by Init; Show compares itemOrder against it to
	/// pick the on or off button.
	/// </summary>
	int itemInit;
	
	public GameObject Parent;
	
	GameObject Prefab;
	
	/// <summary>
	/// Catalog size, set by Create from levelRequired.Length; every parallel array is indexed by
	/// itemOrder and must be at least this long.
	/// </summary>
	public static int items;
	
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	/// <summary>
	/// Mission number gating each item: 0 means no mission, otherwise it indexes the Mission
	/// PlayerPrefs keys, the mission labels and the surprise icons.
	/// </summary>
	public int[] surprise;
	
	public float[] levelBoost;
	
	public string[] itemName;
	
	//Item create
	public void Create()
	{
		// Must run before Next or Previous, which wrap against items.
		items = levelRequired.Length;
		
		// Spawns only when nothing exists, so repeated calls keep one preview; a missing SkyInit
		// key reads as 0, giving Sky_0.
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Living/Sky/Sky_" + PlayerPrefs.GetInt("Living_Custom_SkyInit")) as GameObject);
		}
	}
	
	//Item init
	public void Init()
	{
		itemInit = PlayerPrefs.GetInt("Living_Custom_SkyInit");
		itemOrder = itemInit;
		
		Destroy();
		Show();
	}
	
	//Item next
	public void Next()
	{
		// Wrap example with items = 5: from 4, 4 + 1 clamps to 5, which is >= items, so itemOrder
		// becomes 1 and index 0 is skipped.
		Destroy();
		
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		if (itemOrder >= items)
		{
			itemOrder = 1;
		}
		
		Show();
		
		CustomSound.PlayCustomSound();
	}
	
	//Item previous
	public void Previous()
	{
		Destroy();
		
		// From 1 the step reaches 0, hits the <= 0 check and wraps to items - 1, so browsing
		// backwards also skips index 0.
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		if (itemOrder <= 0)
		{
			itemOrder = items - 1;
		}
		
		Show();
		
		CustomSound.PlayCustomSound();
	}
	
	//Item purchase
	public void Purchase()
	{
		// Owned items (flag 1) skip payment and go straight to ItemPurchased, which just equips
		// them.
		if (PlayerPrefs.GetInt("Living_Custom_Sky" + itemOrder) != 1)
		{
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				// A negative coin price marks a free item handled through ItemFree. A zero coin
				// price means the item is priced in diamonds and falls through to the last branch,
				// which does nothing when diamonds are short.
				if (priceCoin[itemOrder] < 0)
				{
					ItemFree();
				}
				else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
				{
					// Flags that diamonds will cover a coin shortfall, so Unlock later spends the
					// remaining coins too.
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
				// Below the required level, the unlock menu offers to skip the level for
				// priceUnlock diamonds.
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
		// Does nothing when diamonds are short; priceUnlock may have been rewritten by
		// OpenNoCoinsMenu for the current index.
		if (Loader.diamonds >= priceUnlock[itemOrder])
		{
			Loader.diamondsSubstract = priceUnlock[itemOrder];
			Loader.DiamondsImmediate();
	
			ItemPurchased();
			
			//Complete coins
			if (Custom.custom.completeCoins)
			{
				Custom.custom.completeCoins = false;
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate();
			}
		}
	}
	
	//Item off
	public void ButtonOff()
	{
		// Selecting index 0 and passing it through the purchase path stores 0 as the equipped sky.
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
		// Overwrites the stored unlock price with a diamond cost for the coin shortfall at 75
		// coins per diamond plus one, truncated: a price of 500 with 350 coins gives 150 / 75 + 1
		// = 3, and a shortfall of 100 gives 2.33, stored as 2.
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
		NGUITools.SetActive(Custom.custom.surprise, false); //Disable Coming Up Tag
		
		// The unowned check runs before the ownership flag is written, so the designer counter and
		// level boost grow only on the first acquisition, not on re-equipping.
		if (PlayerPrefs.GetInt("Living_Custom_Sky" + itemOrder) == 0)
		{
			PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner") + 1);
			
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
			
			if (levelBoost[itemOrder] != 0.0f)
			{
				ActiveAnimation.Play( Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		
		PlayerPrefs.SetInt("Living_Custom_Sky" + itemOrder, 1);
		
		// Saving the equipped index before Init makes itemInit equal itemOrder, so Show displays
		// the on button.
		PlayerPrefs.SetInt("Living_Custom_SkyInit", itemOrder);
		// Marks the item as seen so its new tag no longer appears.
		PlayerPrefs.SetInt("Living_Notifs_Sky" + itemOrder, 1);
		
		LevelManager.GetBoostValue();
		
		Init();
	}
	
	//Item free
	void ItemFree()
	{
		// Only records this selector's name in IDManager.customName; nothing here writes
		// ownership.
		IDManager.customName = "LivingSky"; //Call ID Manager
	}
	
	//Item destroy
	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
		// Frees assets no longer referenced once the previous preview is gone.
		Resources.UnloadUnusedAssets();
	}
	
	//Show
	void Show()
	{
		// Loads the prefab by index, so a Sky_N resource must exist for every index below items.
		Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Living/Sky/Sky_" + itemOrder) as GameObject);
		Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder]);

		//Check item state
		if (PlayerPrefs.GetInt("Living_Custom_Sky" + itemOrder) == 0)
		{
			//No coins/No diamonds
			if (priceCoin[itemOrder] < 0)
			{
				// The warning panels follow the same branch order as Purchase: gift for free
				// items, no coin when a coin price exceeds the balance, and no diamond only for
				// diamond-priced items the player cannot afford.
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
				
				//Lock not visible
				Custom.custom.lockIcon.enabled = false;
			}
			else if (priceCoin[itemOrder] == 0)
			{
				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
					
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				
				//Lock not visible
				Custom.custom.lockIcon.enabled = false;
			}
			else
			{
				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
				
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
				
				//Lock not visible
				Custom.custom.lockIcon.enabled = false;
			}
			
			//Level status
			//Level OK
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);//Disable level required
			}
			//Level KO
			else
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);//Enable level required
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}
			
			//Item New Status
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Living_Notifs_Sky" + itemOrder) == 0)
			{
				// The new tag and its notification flag are set only when the mission is done or
				// there is none, so a mission-locked item keeps its new tag for a later visit.
				if (PlayerPrefs.GetInt("Mission" + surprise[itemOrder]) == 1 || surprise[itemOrder] == 0)
				{
					PlayerPrefs.SetInt("Living_Notifs_Sky" + itemOrder, 1);
					NotifsManager.notifs.InitSkyLivingNotifs();
					NGUITools.SetActive(Custom.custom.itemNew, true);
				}
				else
				{
					NGUITools.SetActive(Custom.custom.itemNew, false);
				}
			}
			else
			{
				NGUITools.SetActive(Custom.custom.itemNew, false);
			}
			
			//Surprise Status
			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);
			// The surprise state overrides the price display set above: a finished mission shows
			// Free, and an unfinished one hides every currency icon and shows the lock plus the
			// mission's label, number and icon.
			if (surprise[itemOrder] == 0)
			{
				//No Surprise
				NGUITools.SetActive(Custom.custom.surprise, false);
			}
			else if (PlayerPrefs.GetInt("Mission" + surprise[itemOrder]) == 1)
			{
				//Complete Mission
				NGUITools.SetActive(Custom.custom.surprise, false);
				Custom.custom.priceLabel.text = Localization.Get("Free");
			}
			else
			{
				//Mission not Complete
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				
				//Lock visible
				Custom.custom.lockIcon.enabled = true;
				
				NGUITools.SetActive(Custom.custom.surprise, true);
				Custom.custom.priceLabel.text = Localization.Get("Free");
				Custom.custom.missionLabel.text = Localization.Get(MissionsManager.missionsManager.missionsLabel[surprise[itemOrder]]);
				Custom.custom.missionNumberLabel.text = surprise[itemOrder].ToString();
				//Hide Custom Surprise
				for (int i = 1;i < Custom.custom.surpriseIcon.Length; i++)
				{
					// Icon 0 is left untouched by this loop; afterwards only the icon for this
					// mission number is shown.
					NGUITools.SetActive(Custom.custom.surpriseIcon[i], false);
				}
				NGUITools.SetActive(Custom.custom.surpriseIcon[surprise[itemOrder]], true);
			}
		}
		//Purchased state
		else
		{
			//Disable Surprise
			NGUITools.SetActive(Custom.custom.surprise, false);
			
			//Lock not visible
			Custom.custom.lockIcon.enabled = false;
			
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
				// The boost panel stays up while the purchase animation from ItemPurchased plays,
				// since Init calls Show right after starting it.
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			// The equipped non-zero item shows the on button, index 0 shows neither, and owned but
			// unequipped items show the off button.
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
