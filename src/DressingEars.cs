/*
 * Drives the ears slot of a character customisation screen. It steps through a catalogue of ear
 * items described by parallel per-index arrays, previews each one by instantiating a prefab under
 * parent and setting the ears material texture, and handles buying, unlocking and equipping. Next,
 * Previous and Init each call Destroy before Show, so only one preview prefab exists at a time.
 * Ownership, the equipped index and new-item notices are kept in PlayerPrefs keys suffixed with
 * the item index; ItemPurchased writes them and then calls Init to redraw. itemOrder, itemInit and
 * prefab are static, so all instances share them.
 */
using UnityEngine;

public class DressingEars : MonoBehaviour {

	/// <summary>
	/// Index of the item being previewed. Every per-item array is read at this index, so each array
	/// needs at least items entries.
	/// </summary>
	public static int		itemOrder;
	/// <summary>
	/// Equipped index, loaded from PlayerPrefs in Awake and updated by ItemPurchased; 0 means no
	/// ears are shown.
	/// </summary>
	public static int		itemInit;
	
	/// <summary>
	/// Current preview instance. It is static, so it outlives this component, and Start skips
	/// re-creating it when it is already set.
	/// </summary>
	public static GameObject	prefab;
	/// <summary>
	/// Item count taken from levelRequired.Length in Start; Next and Previous wrap against it.
	/// </summary>
	public static int			items;

	public GameObject		parent;
	
	/// <summary>
	/// The sign of priceCoin picks the payment mode in both Purchase and Show: negative is free,
	/// zero means pay priceDiamond, positive means pay coins.
	/// </summary>
	public int[]			priceCoin;
	public int[]			priceDiamond;
	/// <summary>
	/// Diamond cost to skip a level requirement; OpenNoCoinsMenu overwrites the entry for the
	/// current item with a computed value.
	/// </summary>
	public int[]			priceUnlock;
	public int[]			levelRequired;
	/// <summary>
	/// Mission number per item. 0 means no mission; otherwise Show keeps the item locked until
	/// PlayerPrefs "Mission"+number is 1.
	/// </summary>
	public int[]			surprise;
	public float[]			levelBoost;
	public string[]			itemName;

	private void Awake()
	{
		itemInit=PlayerPrefs.GetInt("Character_Custom_EarsInit");
	}

	public void Start()
	{
		items=levelRequired.Length;
		
		// Rebuilds the equipped preview only when none exists yet and ears are equipped; index 0
		// loads nothing.
		if ((prefab==null)&&(itemInit!=0))
		{
			prefab = NGUITools.AddChild(parent, Resources.Load("Character/Ears/Ears" + itemInit) as GameObject);
			CharacterManager.characterManager.ears.SetTexture("_MainTex", Resources.Load("Character/Ears/Textures/Ears"+itemInit, typeof(Texture2D)) as Texture2D);
		}
	}
	
	public void Init()
	{
		itemOrder=itemInit;
		
		Destroy();
		
		Show();
	}
	
	/// <summary>
	/// Cycles through 1..items-1 and never lands on 0. With items=5, from 4 the clamp gives 5,
	/// which is &gt;= items, so it wraps to 1.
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
	/// Mirror of Next: with items=5, from 1 the clamp gives 0, which wraps to 4. Index 0 is
	/// therefore reached only through Init or ButtonOff.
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
		// An owned item skips payment and is simply equipped through ItemPurchased.
		if (PlayerPrefs.GetInt("Character_Custom_Ears"+itemOrder)!=1)
		{
			// The player's level is read by parsing the text of Loader.levelCurrentLabel.
			if (int.Parse(Loader.levelCurrentLabel.text)>=levelRequired[itemOrder])
			{
				// Both coin branches require a non-zero coin price, so the diamond branch is
				// reached only when priceCoin is 0, and nothing happens if diamonds are short. A
				// negative price only records the slot name in IDManager.customName and does not
				// mark the item owned here.
				if (priceCoin[itemOrder]<0)
				{
					ItemFree();
				}
				
				else if ((Loader.coins<priceCoin[itemOrder])&&(priceCoin[itemOrder]!=0))
				{
					// Flags that the unlock will be paid in diamonds to cover a coin shortfall;
					// Unlock reads this flag to also take the coins.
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
				// Level too low: show the diamond price to unlock the item regardless of level.
				OpenUnlockMenu();
			}
		}
		
		else
		{
			ItemPurchased();
		}
	}

	/// <summary>
	/// Spends priceUnlock diamonds, which after OpenNoCoinsMenu holds the coin shortfall converted
	/// to diamonds. When completeCoins is set, the whole current coin count is then passed to
	/// Loader.coinsSubstract and the flag is cleared.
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
	/// Equips index 0 (no ears) through ItemPurchased. Setting isMenuEnabled makes Show hide
	/// menuStore once instead of setting the on/off buttons.
	/// </summary>
	public void ButtonOff()
	{
		Custom.isMenuEnabled=true;
		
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
		
		// Copies the level text that Show put in levelRequiredLabel for this item.
		Custom.custom.unlockMenuLevelRequiredLabel.text=Custom.custom.levelRequiredLabel.text;

		Custom.custom.unlockMenuPriceLabel.text=priceUnlock[itemOrder].ToString("#,##0");
	}
	
	void OpenNoCoinsMenu()
	{	
		// Converts the coin shortfall to diamonds and stores it as this item's unlock price for
		// Unlock. With priceCoin 500 and 200 coins: 300/75 = 4, plus 1, gives 5. A shortfall of
		// 310 gives 4.13+1, which truncates to 5.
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
		
		// Runs on first-time ownership only: it bumps the fashion count and saves the boost total,
		// so repeat equips or ButtonOff on an owned index add nothing.
		if (PlayerPrefs.GetInt("Character_Custom_Ears"+itemOrder)==0)
		{
			PlayerPrefs.SetInt("fashion", (PlayerPrefs.GetInt("fashion")+1));
			// Written before LevelManager.GetBoostValue runs below.
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost+levelBoost[itemOrder]);
			
			if(levelBoost[itemOrder]!=0f)
			{
				// Started before Init so that Show sees the animation playing and leaves
				// levelBoostMenu visible.
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		
		PlayerPrefs.SetInt("Character_Custom_Ears"+itemOrder, 1);
		// Saved as the equipped index, which Awake reads next time.
		PlayerPrefs.SetInt("Character_Custom_EarsInit", itemOrder);
		
		PlayerPrefs.SetInt("Notifs_Ears"+itemOrder, 1);
		
		LevelManager.GetBoostValue();
		
		itemInit=itemOrder;
		
		// Reloads the preview from the new itemInit and redraws the panel as owned.
		Init();
		
		AnimationManager.animationManager.PurchaseDressing();
	}
	
	void ItemFree()
	{
		IDManager.customName="Ears";
	}
	
	/// <summary>
	/// Does nothing when there is no preview. Otherwise it destroys the preview, clears the ears
	/// texture and unloads assets no longer referenced.
	/// </summary>
	public void Destroy()
	{
		if (prefab!=null)
		{
			NGUITools.Destroy(prefab);
			prefab=null;
			
			CharacterManager.characterManager.ears.SetTexture("_MainTex", null);
			
			Resources.UnloadUnusedAssets();
		}
	}
	
	void Show()
	{
		// Index 0 has no prefab or texture, but the name label below is still set from
		// itemName[0].
		if (itemOrder!=0)
		{
			prefab = NGUITools.AddChild(parent, Resources.Load("Character/Ears/Ears"+itemOrder) as GameObject);
			CharacterManager.characterManager.ears.SetTexture("_MainTex", Resources.Load("Character/Ears/Textures/Ears"+itemOrder, typeof(Texture2D)) as Texture2D);
		}
			
		Custom.custom.itemNameLabel.text=Localization.Get(itemName[itemOrder]);
		
		// Unowned items get the purchase UI; owned ones get the equip state in the else branch.
		if (PlayerPrefs.GetInt("Character_Custom_Ears"+itemOrder)==0)
		{
			// Badge choice: a negative price shows the gift badge, a coin price above the balance
			// shows the no-coin badge, and a diamond-only price above the diamond balance shows
			// the no-diamond badge.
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
			
			// Price text and icon follow the same sign rule as Purchase; the mission block below
			// can replace them.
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
			
			// The new badge shows at most once per item. The notice key is set as soon as the
			// badge appears, and only when the level is met and any mission is done.
			if ((int.Parse(Loader.levelCurrentLabel.text)>=levelRequired[itemOrder])&&(PlayerPrefs.GetInt("Notifs_Ears"+itemOrder)==0))
			{
				if ((PlayerPrefs.GetInt("Mission"+surprise[itemOrder])==1)||(surprise[itemOrder]==0))
				{
					NGUITools.SetActive(Custom.custom.itemNew, true);
					
					PlayerPrefs.SetInt("Notifs_Ears"+itemOrder, 1);
					
					NotifsManager.notifs.InitEarsNotifs();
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
			
			// An unfinished mission overrides the price display with a lock icon, the mission's
			// name and number, and its icon.
			if (surprise[itemOrder]==0)
			{
				NGUITools.SetActive(Custom.custom.surprise, false);
			}
			
			else if (PlayerPrefs.GetInt("Mission"+surprise[itemOrder])==1)
			{
				NGUITools.SetActive(Custom.custom.surprise, false);
				
				// A finished mission makes the item read as Free, replacing the price text set
				// above.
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
					
				// The loop starts at 1, so surpriseIcon[0] is never hidden here; surprise values
				// index this array directly.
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
			
			// Keeps the boost menu up while the purchase animation from ItemPurchased is still
			// playing.
			if (!Custom.custom.levelBoostAnimation.isPlaying)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			// An equipped non-zero item shows onButton.
			if ((itemOrder==itemInit)&&(itemOrder!=0))
			{
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}
			
			else
			{
				// Otherwise a pending ButtonOff closes menuStore and clears the flag, leaving the
				// on/off buttons as they were. Without that flag, offButton shows for both index 0
				// and other owned items.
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
