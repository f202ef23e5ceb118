/*
 * Runs the hair slot of a character customisation screen. Awake restores the saved hair index,
 * costume flag and colour from PlayerPrefs, and spawns the hair prefab. Next, Previous and Init
 * pick an index and then redraw through Destroy followed by Show, which swaps the static prefab
 * and refreshes the shared store widgets on Custom.custom. Purchase, Unlock and ButtonOff spend
 * coins or diamonds through Loader and funnel into ItemPurchased, which saves the choice and calls
 * Init again. Every per-item array is indexed by itemOrder, and index 0 spawns no prefab.
 */
using UnityEngine;

public class DressingHairs : MonoBehaviour
{
	/// <summary>
	/// itemInit is the equipped index saved under Character_Custom_HairsInit, and itemOrder is the
	/// index being shown. Both are static, so every instance shares them.
	/// </summary>
	public static int itemInit = 0, itemOrder = 0;
	/// <summary>
	/// Static, so a spawned hair outlives this component. Awake loads one only while this is null.
	/// </summary>
	public static GameObject prefab;
	/// <summary>
	/// Renderer of the current prefab. Its blend shape 0 is driven to 100 when a hat is worn and to
	/// 0 otherwise.
	/// </summary>
	public static SkinnedMeshRenderer prefabBS;
	/// <summary>
	/// Parallel per-item arrays. A priceCoin below 0 marks a free gift item, 0 means the price is
	/// in diamonds, and above 0 means coins. A surprise value of 0 means no mission; otherwise it
	/// is a mission number. OpenNoCoinsMenu overwrites priceUnlock entries at runtime.
	/// </summary>
	public int[] priceCoin, priceDiamond, priceUnlock, levelRequired, surprise;
	public float[] levelBoost;
	/// <summary>
	/// Set in Start from levelRequired.Length, so the other arrays need at least that many entries.
	/// </summary>
	public static int items;
	public string[] itemName;
	public GameObject parent;
	/// <summary>
	/// When true, Awake skips spawning the saved hair. ItemPurchased clears it and saves 0.
	/// </summary>
	public static bool isCostumes;
	
	//Default init
	void Awake ()
	{	
		itemInit = PlayerPrefs.GetInt("Character_Custom_HairsInit");
		if (PlayerPrefs.GetInt("Character_Custom_IsCostumesHairsInit") == 0)
		{
			isCostumes = false;
		}
		else
		{
			isCostumes = true;
		}
		// Calls a ColorN method by name. A missing key reads as 0, which runs Color0; Color0
		// applies the same tint as Color1 and saves 1.
		Invoke("Color" + PlayerPrefs.GetInt("Character_Custom_HairsColorInit"), 0);
		// The null check stops a second copy when the static prefab already exists.
		if(prefab == null && itemInit != 0 && isCostumes == false)
		{
			prefab = NGUITools.AddChild (parent, Resources.Load("Character/Hairs/Hairs"+ itemInit) as GameObject);
			CharacterManager.characterManager.hairs.SetTexture ("_MainTex", (Resources.Load ("Character/Hairs/Textures/Hairs"+ itemInit, typeof (Texture2D)) as Texture2D));
			prefabBS = prefab.GetComponentInChildren<SkinnedMeshRenderer>();
		}
	}
	
	//Global init
	public void Start ()
	{
		items = levelRequired.Length;
		if (prefab != null && DressingHats.itemInit != 0)
		{
			// A nonzero DressingHats.itemInit means a hat is equipped, so the hair takes full
			// weight on blend shape 0.
			prefabBS.SetBlendShapeWeight(0, 100);
		}
	}
	
	//Colors init
	void Color0()
	{
		// Each ColorN saves its own index except Color0, so the next Awake replays the same
		// colour.
		CharacterManager.characterManager.hairs.color = new Color32(255, 207, 0, 255);
		PlayerPrefs.SetInt ("Character_Custom_HairsColorInit", 1);
	}
	
	public void Color1()
	{
		CharacterManager.characterManager.hairs.color = new Color32(255, 207, 0, 255);
		PlayerPrefs.SetInt ("Character_Custom_HairsColorInit", 1);
	}	
	
	public void Color2()
	{
		CharacterManager.characterManager.hairs.color = new Color32(255, 172, 66, 255);
		PlayerPrefs.SetInt ("Character_Custom_HairsColorInit", 2);
	}
	
	public void Color3()
	{
		CharacterManager.characterManager.hairs.color = new Color32(255, 170, 235, 255);
		PlayerPrefs.SetInt ("Character_Custom_HairsColorInit", 3);
	}
	
	public void Color4()
	{
		CharacterManager.characterManager.hairs.color = new Color32(0, 232, 255, 255);
		PlayerPrefs.SetInt ("Character_Custom_HairsColorInit", 4);
	}
	
	public void Color5()
	{
		CharacterManager.characterManager.hairs.color = new Color32(0, 255, 200, 255);
		PlayerPrefs.SetInt ("Character_Custom_HairsColorInit", 5);
	}
	
	public void Color6()
	{
		CharacterManager.characterManager.hairs.color = new Color32(146, 151, 255, 255);
		PlayerPrefs.SetInt ("Character_Custom_HairsColorInit", 6);
	}
	
	public void Color7()
	{
		CharacterManager.characterManager.hairs.color = new Color32(255, 66, 101, 255);
		PlayerPrefs.SetInt ("Character_Custom_HairsColorInit", 7);
	}
	
	public void Color8()
	{
		CharacterManager.characterManager.hairs.color = new Color32(255, 255, 255, 255);
		PlayerPrefs.SetInt ("Character_Custom_HairsColorInit", 8);
	}
	
	public void Color9()
	{
		CharacterManager.characterManager.hairs.color = new Color32(0, 30, 70, 255);
		PlayerPrefs.SetInt ("Character_Custom_HairsColorInit", 9);
	}

	
	/******************************************	INTERACTIONS	*************************************/	
	//Initialize item
	public void Init()	
	{
		// Returns the view to the equipped item. ItemPurchased also relies on this to redraw after
		// saving.
		itemOrder = itemInit;	
		Destroy();
		Show ();
	}
	
	//Next item
	public void Next()	
	{
		Destroy();
		// Wraps around past the last item to index 1, so stepping never lands on 0. With items = 5
		// and itemOrder = 4, the result is 5, which clamps to 5 and then wraps to 1.
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		if (itemOrder >= 	items) 
		{
			itemOrder = 1;
		}
		Show();
	}
	
	//Previous item
	public void Previous()	
	{
		Destroy();
		// With itemOrder = 1, the result is 0, which wraps to items - 1. For items = 5 that is 4.
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		if (itemOrder <= 0) 
		{
			itemOrder = items - 1;
		}
		Show();
	}

	//Purchase item
	public void Purchase()
	{
		// An item already owned skips payment and is simply equipped by ItemPurchased.
		if (PlayerPrefs.GetInt("Character_Custom_Hairs" + itemOrder) != 1)
		{
			// The player level is read by parsing the text of Loader.levelCurrentLabel.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				// A gift item only sets IDManager.customName here and is not marked as owned.
				if (priceCoin[itemOrder] < 0)
				{
					ItemFree();
				}
				else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
				{
					// Unlock reads this flag later and then spends the player's remaining coins.
					Custom.custom.completeCoins = true;
					OpenNoCoinsMenu();
					return;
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
	
	//Unlock item
	public void Unlock()
	{
		// After OpenNoCoinsMenu, priceUnlock holds the diamond price of the coin shortfall. When
		// completeCoins is set, paying it also subtracts all current coins.
		if(Loader.diamonds >= priceUnlock[itemOrder])
		{
			Loader.diamondsSubstract = priceUnlock[itemOrder];
			Loader.DiamondsImmediate();
			ItemPurchased();
			
			if (Custom.custom.completeCoins)
			{
				Custom.custom.completeCoins = false;
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate();
			}
		}
	}
	
	public void ButtonOff()
	{
		// Index 0 means no hair, and ItemPurchased saves it as equipped. isMenuEnabled makes Show
		// close menuStore and then clear the flag.
		Custom.isMenuEnabled = true;
		itemOrder = 0;
		ItemPurchased();
	}
	
	//Unlock Menu
	void OpenUnlockMenu()
	{
		// Toggles the warning widget only. The level and price labels below are filled either way.
		if(Loader.diamonds < priceUnlock[itemOrder]) //If diamonds insuffisants
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		}
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
		}
		
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString ("#,##0");
	}
	
	//No Coins Menu
	void OpenNoCoinsMenu()
	{
		// Shortfall at 75 coins per diamond plus one, truncated by the int cast. With priceCoin
		// 1000 and coins 700: 300 / 75 + 1 = 5. With coins 710: 290 / 75 + 1 ≈ 4.87, which becomes
		// 4.
		priceUnlock[itemOrder] = (int) (((priceCoin[itemOrder] - Loader.coins) / 75f) + 1f); //Convert price diamond
		
		if(Loader.diamonds < priceUnlock[itemOrder]) //If diamonds insuffisants
		{
			NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
		}
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoCoins, false);
		}
		
		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString ("#,##0");
	}
	
	//Item purchased by coins or diamonds
	public void ItemPurchased()
	{
		NGUITools.SetActive(Custom.custom.surprise, false);
		// Only the first purchase of an index raises the fashion counter and adds its level boost,
		// so re-equipping does not count twice.
		if (PlayerPrefs.GetInt("Character_Custom_Hairs" + itemOrder) == 0)
		{
			PlayerPrefs.SetInt("fashion", PlayerPrefs.GetInt("fashion") + 1);
			// The saved boost is LevelManager.boost plus this item's bonus.
			// LevelManager.GetBoostValue is called once the flags below are written.
			PlayerPrefs.SetFloat ("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
			
			if (levelBoost[itemOrder] != 0)
			{
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		
		// Ownership and equip state must be saved before Init, because Show reads
		// Character_Custom_Hairs to choose the purchased layout.
		PlayerPrefs.SetInt ("Character_Custom_Hairs" + itemOrder, 1);
		PlayerPrefs.SetInt ("Character_Custom_HairsInit", itemOrder);
		PlayerPrefs.SetInt ("Notifs_Hairs" + itemOrder, 1);
		LevelManager.GetBoostValue ();
		isCostumes = false;
		PlayerPrefs.SetInt ("Character_Custom_IsCostumesHairsInit", 0);
		
		itemInit = itemOrder;
		// itemInit now equals itemOrder, so Init redraws the same item with the on button.
		Init();
		
		AnimationManager.animationManager.PurchaseDressing();  //Anim
	}

	//Item free
	void ItemFree ()
	{
		IDManager.customName = "Hairs";
	}
	

	/******************************************	PREFAB	*************************************/
	//Destroy object
	public void Destroy()
	{
		// Clears the texture along with the prefab so no stale hair shows. It does nothing when no
		// prefab exists.
		if (prefab != null)
		{
			NGUITools.Destroy (prefab);
			prefab = null;
			CharacterManager.characterManager.hairs.SetTexture ("_MainTex", null);
			// Releases assets no longer referenced after the prefab is destroyed.
			Resources.UnloadUnusedAssets (); //Unload Ram
		}
	}
	
	//Hat compatibility
	public void BlendShape ()
	{
		if(prefab != null)
		{
			// Checks the hat prefab itself, whereas Start checks the saved hat index.
			if (DressingHats.prefab != null)
			{
				prefabBS.SetBlendShapeWeight(0, 100);
			}
			else
			{
				prefabBS.SetBlendShapeWeight(0, 0);
			}
		}
	}
	
	//Display Object
	void Show()
	{
		// Index 0 loads nothing, so after Destroy the character shows no hair.
		if (itemOrder != 0)
		{
			prefab = NGUITools.AddChild (parent, Resources.Load("Character/Hairs/Hairs"+ itemOrder) as GameObject);
			CharacterManager.characterManager.hairs.SetTexture ("_MainTex", (Resources.Load ("Character/Hairs/Textures/Hairs"+ itemOrder, typeof (Texture2D)) as Texture2D));
			prefabBS = prefab.GetComponentInChildren<SkinnedMeshRenderer>();
		}
		
		Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder]);
		
		//Locked
		if (PlayerPrefs.GetInt("Character_Custom_Hairs" + itemOrder) == 0)
		{
			// Picks one warning badge: gift, not enough coins, or not enough diamonds for a
			// diamond-priced item. Otherwise all are hidden.
			if (priceCoin[itemOrder] < 0)
			{
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, true);
			}
			else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
			{
				NGUITools.SetActive (Custom.custom.customNoCoin, true);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, false);
			}
			else if (priceCoin[itemOrder] == 0 && Loader.diamonds < priceDiamond[itemOrder])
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
			NGUITools.SetActive(Custom.custom.purchaseButton, true);
			
			if (levelBoost[itemOrder] != 0)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder];
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			// The sign of priceCoin picks the label and icon: below 0 shows Free with a gift icon,
			// 0 shows the diamond price, and above 0 shows the coin price.
			if (priceCoin[itemOrder] < 0)
			{
				//Price in free
				Custom.custom.priceLabel.text = Localization.Get("Free");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
				Custom.custom.lockIcon.enabled = false;
			}
			else if (priceCoin[itemOrder] == 0)
			{
				//Price in diamond
				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}
			else
			{
				//Price in coin
				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}
			
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}

			// The "new" badge shows once per item, when the level is met and any linked mission is
			// done. Saving Notifs_Hairs stops it from reappearing.
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Notifs_Hairs" + itemOrder) == 0)
			{
				if (PlayerPrefs.GetInt("Mission" + surprise[itemOrder]) == 1 || surprise[itemOrder] == 0)
				{
					NGUITools.SetActive(Custom.custom.itemNew, true);
					PlayerPrefs.SetInt ("Notifs_Hairs" + itemOrder, 1);
					NotifsManager.notifs.InitHairsNotifs();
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
			
			// A completed mission turns the price label into Free. An unfinished one shows a lock
			// icon with that mission's text and number.
			if(surprise[itemOrder] == 0)
			{
				NGUITools.SetActive(Custom.custom.surprise, false);
			}
			else if(PlayerPrefs.GetInt ("Mission" + surprise[itemOrder]) == 1)
			{
				NGUITools.SetActive(Custom.custom.surprise, false);
				Custom.custom.priceLabel.text = Localization.Get("Free");
			}
			else
			{
				//Steel icon
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = true;
					
				//Mission surprise
				NGUITools.SetActive(Custom.custom.surprise, true);
				Custom.custom.priceLabel.text = Localization.Get("Free");
				Custom.custom.missionLabel.text = Localization.Get (MissionsManager.missionsManager.missionsLabel[surprise[itemOrder]]);
				Custom.custom.missionNumberLabel.text = surprise[itemOrder].ToString();
				
				// Starts at 1, so icon 0 is never hidden here. The icon at the surprise index is
				// then shown on its own.
				for(int a = 1; a < Custom.custom.surpriseIcon.Length; a ++) {
					NGUITools.SetActive(Custom.custom.surpriseIcon[a], false);	
				}
					
				NGUITools.SetActive(Custom.custom.surpriseIcon[surprise[itemOrder]], true);	
			}
		}
		//Purchased
		else
		{
			NGUITools.SetActive(Custom.custom.surprise, false);
			Custom.custom.lockIcon.enabled = false;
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
			
			// Leaves the boost menu up while its purchase animation is still playing.
			if(!Custom.custom.levelBoostAnimation.isPlaying)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			
			
			//Init func
			if (itemOrder == itemInit && itemOrder != 0)
			{
				// The item shown is the one equipped, so the on state is displayed.
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}
			else if (Custom.isMenuEnabled)
				{
					// Reached after ButtonOff, where itemOrder and itemInit are both 0. This
					// closes menuStore once and resets the flag.
					NGUITools.SetActive(Custom.custom.menuStore, false);
					Custom.isMenuEnabled = false;
				}
			else if (itemOrder == 0)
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
