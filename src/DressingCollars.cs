/*
 * Lets the player browse collars by index, preview each one on the character's collar material,
 * and buy, unlock or equip it, with ownership and the equipped index saved in PlayerPrefs. Awake
 * reads the saved index and a costume flag, and Start puts the saved texture back on unless a
 * costume is active. Init, Next and Previous each call Destroy and then Show. Show loads the
 * texture "Collars" plus the index and fills the shared Custom UI. Purchase and Unlock charge
 * coins or diamonds through Loader and then call ItemPurchased, which saves the item and runs Init
 * again. Index 0 means no collar.
 */
using UnityEngine;

public class DressingCollars : MonoBehaviour {

	/// <summary>
	/// Saved equipped index, kept static so every instance shares it; 0 means none.
	/// </summary>
	public static int itemInit;
	public static int items;
	/// <summary>
	/// Index currently shown; it indexes every array below.
	/// </summary>
	public static int itemOrder = 0;

	/// <summary>
	/// Parallel per-item arrays. A negative priceCoin marks a gift, and zero means the price is
	/// priceDiamond. OpenNoCoinsMenu overwrites priceUnlock entries at runtime.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	/// <summary>
	/// Mission number that gates the item, with 0 for none; it also indexes missionsLabel and
	/// surpriseIcon.
	/// </summary>
	public int[] surprise;
	public float[] levelBoost;

	public string[] itemName;

	public GameObject itemGO;
	/// <summary>
	/// True when the saved costume flag is nonzero; ItemPurchased clears it and saves 0.
	/// </summary>
	public static bool isCostumes;

	void Awake() {
	
		itemInit = PlayerPrefs.GetInt("Character_Custom_CollarsInit");
		if(PlayerPrefs.GetInt("Character_Custom_IsCostumesCollarsInit") == 0) {
			isCostumes = false;
		}else {
			isCostumes = true;
		}
	}

	public void Start() {
	
		// The item count comes from levelRequired, so every other array needs at least that many
		// entries.
		items = levelRequired.Length;
		if(itemInit != 0 && !isCostumes) {
			NGUITools.SetActive(itemGO, true);
			CharacterManager.characterManager.collar.SetTexture("_MainTex",  Resources.Load("Character/Collars/Collars"+itemInit,typeof(Texture2D)) as Texture2D);
		}
	}

	public void Init() {
	
		itemOrder = itemInit;
		Destroy();
		Show();
	}

	public void Next() {

		Destroy();
		// Wraps while skipping index 0: with items = 5, 4 goes to 5, which resets to 1.
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		if(itemOrder >= items) {itemOrder = 1;}

		Show();
	}

	public void Previous() {

		Destroy();
		// From 1 it goes to 0 and then to items-1, so browsing never lands on 0; only ButtonOff
		// selects it.
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		if(itemOrder <= 0) {itemOrder = items-1;}

		Show();
	}

	public void Purchase() {
	
		// An item already owned is equipped without any charge.
		if(PlayerPrefs.GetInt("Character_Custom_Collars"+itemOrder) != 1) {
		
			// The player level is parsed from the label text, so that text must hold an integer.
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]) {

				// Branch order matters. A gift only calls ItemFree. Too few coins opens the
				// no-coins menu and sets completeCoins. A coin price is charged if affordable. A
				// diamond price is charged only if affordable, and otherwise nothing happens.
				if(priceCoin[itemOrder] < 0) {

					ItemFree();
				}else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0) {
					
					Custom.custom.completeCoins = true;
					OpenNoCoinsMenu();
				}else if(Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0) {
		
					// The amount is staged in coinsSubstract before CoinsImmediate is called.
					Loader.coinsSubstract = priceCoin[itemOrder];
					Loader.CoinsImmediate();
					ItemPurchased();
				}else if(Loader.diamonds >= priceDiamond[itemOrder]) {

					Loader.diamondsSubstract = priceDiamond[itemOrder];
					Loader.DiamondsImmediate();
					ItemPurchased();
				}
			}else {

				OpenUnlockMenu();
			}
		}else {

			ItemPurchased();
		}
	}

	/// <summary>
	/// Pays priceUnlock in diamonds and does nothing if they fall short. After the no-coins path,
	/// where completeCoins is true, it also spends all current coins.
	/// </summary>
	public void Unlock() {
	
		if(Loader.diamonds >= priceUnlock[itemOrder]) {

			Loader.diamondsSubstract = priceUnlock[itemOrder];
			Loader.DiamondsImmediate();
			ItemPurchased();

			if(Custom.custom.completeCoins) {
		
				Custom.custom.completeCoins = false;
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate();
			}
		}
	}

	/// <summary>
	/// Equips index 0, meaning no collar. isMenuEnabled makes Show hide menuStore and then clear
	/// the flag.
	/// </summary>
	public void ButtonOff() {
	
		Custom.isMenuEnabled = true;
		itemOrder = 0;
		ItemPurchased();
	}

	void OpenUnlockMenu() {
	
		if(Loader.diamonds < priceUnlock[itemOrder]) {

			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);

		}else {

			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
		}

		// Reuses the level text that Show wrote when the level was too low.
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}

	void OpenNoCoinsMenu() {
	
		// Turns the coin shortfall into diamonds at 75 coins each plus 1, truncated. A price of
		// 500 with 200 coins gives 300/75+1 = 5, and a shortfall of 350 gives 5.67, which becomes
		// 5. Unlock then charges this value.
		priceUnlock[itemOrder] = (int)(((priceCoin[itemOrder] - Loader.coins))/75f + 1);
		if(Loader.diamonds < priceUnlock[itemOrder]) {

			NGUITools.SetActive(Custom.custom.unlockNoCoins, true);

		}else {

			NGUITools.SetActive(Custom.custom.unlockNoCoins, false);
		}

		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}

	public void ItemPurchased() {

		NGUITools.SetActive(Custom.custom.surprise, false);
		// Runs only on first acquisition: it bumps the fashion count and saves the new
		// Level_Boost, so re-equipping adds nothing.
		if(PlayerPrefs.GetInt("Character_Custom_Collars"+itemOrder) == 0) {
			PlayerPrefs.SetInt("fashion", PlayerPrefs.GetInt("fashion") + 1);
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);

			if(levelBoost[itemOrder] != 0) {
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		// Marks the item owned, equipped and already notified.
		PlayerPrefs.SetInt("Character_Custom_Collars"+itemOrder, 1);
		PlayerPrefs.SetInt("Character_Custom_CollarsInit", itemOrder);
		PlayerPrefs.SetInt("Notifs_Collars"+itemOrder, 1);

		// Called after Level_Boost has been saved.
		LevelManager.GetBoostValue();
		isCostumes = false;
		PlayerPrefs.SetInt("Character_Custom_IsCostumesCollarsInit", 0);
		// Set before Init, so Init shows this same index and Show can treat it as equipped.
		itemInit = itemOrder;
		Init();
		AnimationManager.animationManager.PurchaseDressing();
	}

	void ItemFree() {

		IDManager.customName = "Collars";
	}
		
	public void Destroy() {
	
		// Acts only while itemGO is active, so a second call does nothing. Unloading unused assets
		// frees the texture that was just cleared.
		if(itemGO.activeSelf) {
			NGUITools.SetActive(itemGO, false);
			CharacterManager.characterManager.collar.SetTexture("_MainTex",  null);
			Resources.UnloadUnusedAssets();
		}
	}

	void Show() {
	
		// Index 0 loads no texture; Destroy has already cleared the previous one.
		if(itemOrder != 0) {
			NGUITools.SetActive(itemGO, true);
			CharacterManager.characterManager.collar.SetTexture("_MainTex",  Resources.Load("Character/Collars/Collars"+itemOrder,typeof(Texture2D)) as Texture2D);
		}
 
		// Runs even for index 0, so itemName[0] must exist.
		Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder]);

		// Not owned: the indicators, price, boost and lock are built for a purchase.
		if(PlayerPrefs.GetInt("Character_Custom_Collars"+itemOrder) == 0) {

			if(priceCoin[itemOrder] < 0) {
			
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			}else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0) {
			
				NGUITools.SetActive(Custom.custom.customNoCoin, true);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}else if(priceCoin[itemOrder] == 0 && Loader.diamonds < priceDiamond[itemOrder]) {
			
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, true);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}else {
			
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
				
			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive(Custom.custom.purchaseButton, true);

			if(levelBoost[itemOrder] != 0) {

				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+"+levelBoost[itemOrder].ToString();
			}else {

				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			 

			// Negative means "Free" with a gift icon, zero means a diamond price, and anything
			// else is a coin price.
			if(priceCoin[itemOrder] < 0) {
			
				Custom.custom.priceLabel.text = Localization.Get("Free");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
				Custom.custom.lockIcon.enabled = false;

			}else if(priceCoin[itemOrder] == 0) {

				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;

			}else {

				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}

			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]) {

				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			}else {

				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}

			// The "new" badge shows at most once. It needs the level met, no earlier notice, and
			// the mission done or absent. Saving the flag hides it on later calls.
			if((int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]) && PlayerPrefs.GetInt("Notifs_Collars"+itemOrder) == 0) {
			
				if(PlayerPrefs.GetInt("Mission"+surprise[itemOrder]) == 1 || surprise[itemOrder] == 0) {
				
					NGUITools.SetActive(Custom.custom.itemNew, true);
					PlayerPrefs.SetInt("Notifs_Collars"+itemOrder, 1);
					NotifsManager.notifs.InitCollarsNotifs();
				}else {

					NGUITools.SetActive(Custom.custom.itemNew, false);
				}
			}else {

				NGUITools.SetActive(Custom.custom.itemNew, false);
			}

			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);

			// A mission gate overrides the price text with "Free". While the mission is
			// unfinished, the lock icon and mission details replace the price icons.
			if(surprise[itemOrder] == 0) {

				NGUITools.SetActive(Custom.custom.surprise, false);

			}else if(PlayerPrefs.GetInt("Mission"+surprise[itemOrder]) == 1) {

				NGUITools.SetActive(Custom.custom.surprise, false);
				Custom.custom.priceLabel.text = Localization.Get("Free");

			}else {

				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = true;

				NGUITools.SetActive(Custom.custom.surprise, true);
				Custom.custom.priceLabel.text = Localization.Get("Free");
				Custom.custom.missionLabel.text = Localization.Get(MissionsManager.missionsManager.missionsLabel[surprise[itemOrder]]);
				Custom.custom.missionNumberLabel.text = surprise[itemOrder].ToString();

				// Starts at 1 and leaves element 0 alone; the surprise value must be below
				// surpriseIcon.Length.
				for(int i = 1; i < Custom.custom.surpriseIcon.Length;i++) {

					NGUITools.SetActive(Custom.custom.surpriseIcon[i], false);
				}

				NGUITools.SetActive(Custom.custom.surpriseIcon[surprise[itemOrder]], true);
			}

		}else {

			// Owned: all purchase controls are hidden.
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

			// The boost menu stays up while the purchase animation from ItemPurchased is still
			// playing.
			if(!Custom.custom.levelBoostAnimation.isPlaying) {

				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			 
			// The equipped nonzero item gets the on button. After ButtonOff, the store menu closes
			// instead, and the off button shows otherwise.
			if(itemOrder == itemInit && itemOrder != 0) {
			
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			
			}else if(Custom.isMenuEnabled) {
			
				NGUITools.SetActive(Custom.custom.menuStore, false);
				Custom.isMenuEnabled = false;	

			}else if(itemOrder == 0) {
			
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);
			}else {
			
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);
			}

		}
	}
}
