/*
 * Drives the eyes slot of the customisation screen. It steps through eye items described by
 * parallel per-index arrays, previews each one by setting a texture on the eyes material, and
 * handles buying, unlocking and equipping. The preview is texture-only: Destroy clears the texture
 * and Show loads Character/Eyes/Eyes plus the index, including index 0. Ownership, the equipped
 * index and new-item notices live in PlayerPrefs keys suffixed with the item index; ItemPurchased
 * writes them, then calls Init, which runs Destroy and then Show. itemInit is per instance, while
 * itemOrder and items are static.
 */
using UnityEngine;

public class DressingEyes : MonoBehaviour {

	public static int		itemOrder;
	/// <summary>
	/// Equipped index, read from PlayerPrefs in Awake and set by ItemPurchased; unlike itemOrder,
	/// it is per instance.
	/// </summary>
	private int itemInit;
	
	/// <summary>
	/// Count taken from levelRequired.Length in Start; every per-item array must have at least this
	/// many entries.
	/// </summary>
	public static int		items;
	
	/// <summary>
	/// The sign of priceCoin picks the payment: negative is free, zero means diamonds via
	/// priceDiamond, positive means coins.
	/// </summary>
	public int[]			priceCoin;
	public int[]			priceDiamond;
	/// <summary>
	/// Level-skip price in diamonds; OpenNoCoinsMenu replaces the current item's entry.
	/// </summary>
	public int[]			priceUnlock;
	public int[]			levelRequired;
	/// <summary>
	/// Mission number per item, 0 for none; Show also uses it to index missionsLabel and
	/// surpriseIcon.
	/// </summary>
	public int[]			surprise;
	public float[]			levelBoost;
	public string[]			itemName;

	private void Awake()
	{
		itemInit=PlayerPrefs.GetInt("Character_Custom_EyesInit");
	}

	public void Start()
	{
		items=levelRequired.Length;
		
		// Applies the equipped texture at startup without touching itemOrder or the panel.
		CharacterManager.characterManager.eyes.SetTexture("_MainTex", Resources.Load("Character/Eyes/Eyes"+itemInit, typeof(Texture2D)) as Texture2D);
	}
	
	public void Init()
	{
		itemOrder=itemInit;
		
		Destroy();
		
		Show();
	}
	
	/// <summary>
	/// Wraps within 1..items-1: with items=3, from 2 the clamp yields 3, which wraps to 1.
	/// </summary>
	public void Next()
	{
		Destroy();
		
		itemOrder=Mathf.Clamp(itemOrder+1, 0, items);
		
		if (itemOrder>=items)
		{
			itemOrder=1;
		}
		
		Show();
	}
	
	/// <summary>
	/// With items=3, from 1 the clamp yields 0, which wraps to 2; index 0 is reachable only via
	/// Init or ButtonOff.
	/// </summary>
	public void Previous()
	{
		Destroy();
		
		itemOrder=Mathf.Clamp(itemOrder-1, 0, items);
		
		if (itemOrder<=0)
		{
			itemOrder=items-1;
		}
		
		Show();
	}
	
	public void Purchase()
	{
		// An already owned item is simply equipped.
		if (PlayerPrefs.GetInt("Character_Custom_Eyes"+itemOrder)!=1)
		{
			if (int.Parse(Loader.levelCurrentLabel.text)>=levelRequired[itemOrder])
			{
				// The coin branches need a non-zero price, so the diamond branch applies only when
				// priceCoin is 0, and it does nothing if diamonds fall short. A negative price
				// only sets IDManager.customName here.
				if (priceCoin[itemOrder]<0)
				{
					ItemFree();
				}
				
				else if ((Loader.coins<priceCoin[itemOrder])&&(priceCoin[itemOrder]!=0))
				{
					// Tells Unlock that this unlock covers a coin shortfall.
					Custom.custom.completeCoins=true;
					
					OpenNoCoinsMenu();
				}
				
				else if ((Loader.coins>=priceCoin[itemOrder])&&(priceCoin[itemOrder]!=0))
				{
					Loader.coinsSubstract=priceCoin[itemOrder];
					
					Loader.CoinsImmediate();
					
					ItemPurchased();
				}
				
				else if (Loader.diamonds>=priceDiamond[itemOrder])
				{
					Loader.diamondsSubstract=priceDiamond[itemOrder];
					
					Loader.DiamondsImmediate();
					
					ItemPurchased();
				}
			}
			
			else
			{
				// Level not reached: show the unlock offer.
				OpenUnlockMenu();
			}
		}
		
		else
		{
			ItemPurchased();
		}
	}
	
	/// <summary>
	/// Pays priceUnlock diamonds and equips the item. If the shortfall flag is set, the entire coin
	/// count is then handed to Loader.coinsSubstract and the flag is reset.
	/// </summary>
	public void Unlock()
	{
		if (Loader.diamonds>=priceUnlock[itemOrder])
		{
			Loader.diamondsSubstract=priceUnlock[itemOrder];
			
			Loader.DiamondsImmediate();
			
			ItemPurchased();
			
			if (Custom.custom.completeCoins==true)
			{
				Custom.custom.completeCoins=false;
				
				Loader.coinsSubstract=Loader.coins;
				
				Loader.CoinsImmediate();
			}
		}
	}
	
	/// <summary>
	/// Equips index 0 through ItemPurchased; Custom.isMenuEnabled is left unchanged here.
	/// </summary>
	public void ButtonOff()
	{
		itemOrder=0;
		
		ItemPurchased();
	}
	
	void OpenUnlockMenu()
	{
		if (Loader.diamonds<priceUnlock[itemOrder])
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		}
		
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
		}
		
		Custom.custom.unlockMenuLevelRequiredLabel.text=Custom.custom.levelRequiredLabel.text;

		Custom.custom.unlockMenuPriceLabel.text=priceUnlock[itemOrder].ToString("#,##0");
	}
	
	void OpenNoCoinsMenu()
	{		
		// Divides the coin shortfall by 75, adds 1 and truncates. For example, priceCoin 900 with
		// 150 coins gives 750/75+1 = 11 diamonds, which is stored for Unlock.
		priceUnlock[itemOrder]=(int)(((priceCoin[itemOrder]-Loader.coins)/75f)+1f);
		
		if (Loader.diamonds<priceUnlock[itemOrder])
		{
			NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
		}
		
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoCoins, false);
		}
		
		Custom.custom.unlockMenuNoCoinsLabel.text=priceUnlock[itemOrder].ToString("#,##0");
	}
	
	public void ItemPurchased()
	{
		NGUITools.SetActive(Custom.custom.surprise, false);
		
		// The counter and the boost only grow on the first ownership of an index.
		if (PlayerPrefs.GetInt("Character_Custom_Eyes"+itemOrder)==0)
		{
			PlayerPrefs.SetInt("fashion", (PlayerPrefs.GetInt("fashion")+1));
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost+levelBoost[itemOrder]);
			
			if(levelBoost[itemOrder]!=0f)
			{
				// Must run before Init, because Show keeps levelBoostMenu visible while this
				// animation plays.
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		
		PlayerPrefs.SetInt("Character_Custom_Eyes"+itemOrder, 1);
		// Persisted equipped index, read by Awake.
		PlayerPrefs.SetInt("Character_Custom_EyesInit", itemOrder);
		
		PlayerPrefs.SetInt("Notifs_Eyes"+itemOrder, 1);
		
		LevelManager.GetBoostValue();
		
		itemInit=itemOrder;
		
		// Re-applies the texture and redraws the panel in the owned state.
		Init();
		
		AnimationManager.animationManager.PurchaseDressing();
	}
	
	void ItemFree()
	{
		IDManager.customName="Eyes";
	}
	
	/// <summary>
	/// Clears the eyes texture and unloads unreferenced assets on every call, whether or not a
	/// texture was set.
	/// </summary>
	void Destroy()
	{
		CharacterManager.characterManager.eyes.SetTexture("_MainTex", null);
		
		Resources.UnloadUnusedAssets();
	}
	
	void Show()
	{
		// Index 0 also loads Eyes0, so the off state still shows a texture if one exists.
		CharacterManager.characterManager.eyes.SetTexture("_MainTex", Resources.Load("Character/Eyes/Eyes"+itemOrder, typeof(Texture2D)) as Texture2D);
			
		Custom.custom.itemNameLabel.text=Localization.Get(itemName[itemOrder]);
		
		if (PlayerPrefs.GetInt("Character_Custom_Eyes"+itemOrder)==0)
		{
			// Badge: gift for a negative price, no-coin when coins fall short of a coin price,
			// no-diamond when a diamond-only price exceeds the diamond balance.
			if (priceCoin[itemOrder]<0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			}
			
			else if ((Loader.coins<priceCoin[itemOrder])&&(priceCoin[itemOrder]!=0))
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, true);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			
			else if(priceCoin[itemOrder]==0&&Loader.diamonds<priceDiamond[itemOrder])	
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
			
			Custom.custom.priceLabel.enabled=true;
			
			NGUITools.SetActive(Custom.custom.purchaseButton, true);
			
			if (levelBoost[itemOrder]!=0f)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text="+"+levelBoost[itemOrder].ToString();
			}
			
			else
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			// Default price display; the mission block further down may replace it.
			if (priceCoin[itemOrder]<0)
			{
				Custom.custom.priceLabel.text=Localization.Get("Free");
				Custom.custom.diamondIcon.enabled=false;
				Custom.custom.coinIcon.enabled=false;
				Custom.custom.giftIcon.enabled=true;
				Custom.custom.lockIcon.enabled=false;
			}
			
			else if (priceCoin[itemOrder]==0)
			{
				Custom.custom.priceLabel.text=priceDiamond[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled=true;
				Custom.custom.coinIcon.enabled=false;
				Custom.custom.giftIcon.enabled=false;
				Custom.custom.lockIcon.enabled=false;
			}
			
			else 
			{
				Custom.custom.priceLabel.text=priceCoin[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled=false;
				Custom.custom.coinIcon.enabled=true;
				Custom.custom.giftIcon.enabled=false;
				Custom.custom.lockIcon.enabled=false;
			}
			
			if (int.Parse(Loader.levelCurrentLabel.text)>=levelRequired[itemOrder])
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			}
			
			else
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				
				Custom.custom.levelRequiredLabel.text=levelRequired[itemOrder].ToString();
			}
			
			// The new badge appears once: the level is met, the notice is not yet recorded, and
			// the mission is done or there is none. The key is set as the badge shows.
			if ((int.Parse(Loader.levelCurrentLabel.text)>=levelRequired[itemOrder])&&(PlayerPrefs.GetInt("Notifs_Eyes"+itemOrder)==0))
			{
				if ((PlayerPrefs.GetInt("Mission"+surprise[itemOrder])==1)||(surprise[itemOrder]==0))
				{
					NGUITools.SetActive(Custom.custom.itemNew, true);
					
					PlayerPrefs.SetInt("Notifs_Eyes"+itemOrder, 1);
					
					NotifsManager.notifs.InitEyesNotifs();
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
			
			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);
			
			// An unfinished mission locks the item and shows the mission name, number and icon in
			// place of the price.
			if (surprise[itemOrder]==0)
			{
				NGUITools.SetActive(Custom.custom.surprise, false);
			}
			
			else if (PlayerPrefs.GetInt("Mission"+surprise[itemOrder])==1)
			{
				NGUITools.SetActive(Custom.custom.surprise, false);
				
				Custom.custom.priceLabel.text=Localization.Get("Free");
			}
			
			else
			{	
				Custom.custom.diamondIcon.enabled=false;
				Custom.custom.coinIcon.enabled=false;
				Custom.custom.giftIcon.enabled=false;
				Custom.custom.lockIcon.enabled=true;
				
				NGUITools.SetActive(Custom.custom.surprise, true);
				
				Custom.custom.priceLabel.text=Localization.Get("Free");
					
				Custom.custom.missionLabel.text=Localization.Get(MissionsManager.missionsManager.missionsLabel[surprise[itemOrder]]);
					
				Custom.custom.missionNumberLabel.text=surprise[itemOrder].ToString();
					
				// This loop does not hide index 0 of surpriseIcon.
				for (int a=1; a<Custom.custom.surpriseIcon.Length; a++)
				{
					NGUITools.SetActive(Custom.custom.surpriseIcon[a], false);
				}
					
				NGUITools.SetActive(Custom.custom.surpriseIcon[surprise[itemOrder]], true);
			}
		}
		
		else 
		{
			NGUITools.SetActive(Custom.custom.surprise, false);
			
			Custom.custom.lockIcon.enabled=false;
			Custom.custom.priceLabel.enabled=false;
			
			NGUITools.SetActive(Custom.custom.purchaseButton, false);
			NGUITools.SetActive(Custom.custom.itemNew, false);
			
			Custom.custom.diamondIcon.enabled=false;
			Custom.custom.coinIcon.enabled=false;
			Custom.custom.giftIcon.enabled=false;
			
			NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			NGUITools.SetActive(Custom.custom.customNoDiamond, false);
			NGUITools.SetActive(Custom.custom.customNoCoin, false);
			NGUITools.SetActive(Custom.custom.customGift, false);
			
			// Leaves the boost menu up during the purchase animation.
			if (!Custom.custom.levelBoostAnimation.isPlaying)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			// An equipped non-zero item hides both the on and off buttons.
			if ((itemOrder==itemInit)&&(itemOrder!=0))
			{
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}
			
			else
			{
				// A pending menu flag closes menuStore and is cleared; without it, offButton shows
				// for any owned item that is not equipped or is index 0.
				if (Custom.isMenuEnabled==true)
				{
					NGUITools.SetActive(Custom.custom.menuStore, false);
					Custom.isMenuEnabled=false;
				}
				
				else 
				{
					if (itemOrder==0)
					{
						NGUITools.SetActive(Custom.custom.onButton, false);
						NGUITools.SetActive(Custom.custom.offButton, true);
					}
					
					else
					{
						NGUITools.SetActive(Custom.custom.onButton, false);
						NGUITools.SetActive(Custom.custom.offButton, true);
					}
				}
			}
		}
	}
}
