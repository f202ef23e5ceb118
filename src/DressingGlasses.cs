/*
 * Runs the glasses page of a character dressing shop, previewing one item at a time and handling
 * buying and equipping it. The shared static state holds the saved equipped index (itemInit), the
 * previewed index (itemOrder) and the one spawned glasses object (prefab). Awake reads the saved
 * choice and Start spawns it unless costume mode is on. Next and Previous move itemOrder, then
 * Destroy the old object and Show the new one. Purchase and Unlock spend coins or diamonds and end
 * in ItemPurchased, which saves the item as owned and equipped and rebuilds the preview through
 * Init.
 */
using UnityEngine;

public class DressingGlasses : MonoBehaviour {
	/// <summary>
	/// Saved equipped index, where 0 means no glasses; Start and Show load nothing for 0.
	/// </summary>
	public static int itemInit;
	/// <summary>
	/// Static, so every instance shares one spawned object; Destroy must run before Show spawns
	/// another.
	/// </summary>
	public static GameObject prefab;
	public static int items;
	/// <summary>
	/// Index into all the parallel arrays below for the item being previewed.
	/// </summary>
	public static int itemOrder = 0;
	public GameObject parent;
	/// <summary>
	/// The arrays are parallel and indexed by itemOrder, and items is taken from
	/// levelRequired.Length. A negative coin price marks a free gift, and a zero coin price means
	/// the item is paid in diamonds.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	/// <summary>
	/// Mission number gating the item, where 0 means no mission.
	/// </summary>
	public int[] surprise;
	public float[] levelBoost;
	public string[] itemName;
	public static bool isCostumes;

	void Awake () {
		itemInit = PlayerPrefs.GetInt("Character_Custom_GlassesInit");

		// GetInt returns 0 for a missing key, so costume mode starts off on a first run.
		if(PlayerPrefs.GetInt("Character_Custom_IsCostumesGlassesInit") == 0) {
			isCostumes = false;
		}
		else {
			isCostumes = true;
		}
	}

	public void Start () {
		items = levelRequired.Length;

		// The null check keeps a second spawn from happening, because prefab is static and may
		// already be set.
		if(prefab == null && itemInit != 0 && isCostumes == false) {
			prefab = NGUITools.AddChild(parent, Resources.Load("Character/Glasses/Glasses" + itemInit) as GameObject);

			CharacterManager.characterManager.glasses.SetTexture("_MainTex", Resources.Load("Character/Glasses/Textures/Glasses" + itemInit, typeof(Texture2D)) as Texture2D);
		}
	}

	public void Init () {
		itemOrder = itemInit;
		Destroy();
		Show();
	}

	public void Next () {
		Destroy();
		// Wraps past the end to 1, not 0, so cycling never lands on the empty slot; with items =
		// 5, index 4 goes to 5, clamps to 5, then becomes 1.
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);

		if(itemOrder >= items) {
			itemOrder = 1;
		}

		Show();
	}

	public void Previous () {
		Destroy();
		// Going back from 1 gives 0, which wraps to items - 1; only ButtonOff sets index 0.
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);

		if(itemOrder <= 0) {
			itemOrder = items - 1;
		}

		Show();
	}

	public void Purchase () {
		// An item already owned is equipped again without charge.
		if(PlayerPrefs.GetInt("Character_Custom_Glasses" + itemOrder) != 1) {
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]) {
				// At most one branch pays. A positive coin price is always caught by one of the
				// two coin branches, so the diamond branch only runs for a zero coin price. When
				// diamonds are short there, nothing happens.
				if(priceCoin[itemOrder] < 0) {
					ItemFree();
				}
				else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] !=0) {
					// Marks that the player came from the no-coins menu, so Unlock will also drain
					// all coins.
					Custom.custom.completeCoins = true;
					OpenNoCoinsMenu();
				}
				else if(Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] !=0) {
					Loader.coinsSubstract = priceCoin[itemOrder];
					Loader.CoinsImmediate();
					ItemPurchased();
				}
				else if(Loader.diamonds >= priceDiamond[itemOrder]) {
					Loader.diamondsSubstract = priceDiamond[itemOrder];
					Loader.DiamondsImmediate();
					ItemPurchased();
				}
			}
			else {
				OpenUnlockMenu();
			}
		}
		else {
			ItemPurchased();
		}
	}

	public void Unlock() {
		// Does nothing when diamonds are short. After the no-coins menu, priceUnlock holds the
		// diamond cost of the coin shortfall set by OpenNoCoinsMenu.
		if(Loader.diamonds >= priceUnlock[itemOrder]) {
			Loader.diamondsSubstract = priceUnlock[itemOrder];
			Loader.DiamondsImmediate();
			ItemPurchased();

			if(Custom.custom.completeCoins == true) {
				Custom.custom.completeCoins = false;
				// Subtracting the whole balance sets coins to zero, since the diamonds paid for
				// the missing part.
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate();
			}
		}
	}

	public void ButtonOff () {
		// Sets a one-shot flag that the owned branch of Show consumes. ItemPurchased then saves
		// index 0 as equipped, so no glasses are worn.
		Custom.isMenuEnabled = true;
		itemOrder = 0;
		ItemPurchased();
	}

	void OpenUnlockMenu () {
		if(Loader.diamonds < priceUnlock[itemOrder]) {
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		}
		else {
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
		}

		// Copies the level text that Show put in levelRequiredLabel for this item.
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0"); 
	}

	void OpenNoCoinsMenu () {
		// Overwrites the stored unlock price with diamonds for the coin shortfall at 75 coins
		// each, plus one, truncated. For a price of 1000 with 260 coins, 740/75 + 1 = 10.87, which
		// becomes 10.
		priceUnlock[itemOrder] = (int)((priceCoin[itemOrder] - Loader.coins)/75f+1f);

		if(Loader.diamonds < priceUnlock[itemOrder]) {
			NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
		}
		else {
			NGUITools.SetActive(Custom.custom.unlockNoCoins, false);
		}

		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString("#,##0"); 
	}

	public void ItemPurchased() {
		NGUITools.SetActive(Custom.custom.surprise, false);

		// Only the first time an item is owned does it add to the fashion count and the saved
		// level boost.
		if(PlayerPrefs.GetInt("Character_Custom_Glasses" + itemOrder) == 0) {
			PlayerPrefs.SetInt("fashion", PlayerPrefs.GetInt("fashion") + 1);

			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);

			if(levelBoost[itemOrder] != 0) {
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}

		// The item is saved as owned, equipped and already announced, so Show will not mark it as
		// new.
		PlayerPrefs.SetInt("Character_Custom_Glasses" + itemOrder, 1);
		PlayerPrefs.SetInt("Character_Custom_GlassesInit", itemOrder);
		PlayerPrefs.SetInt("Notifs_Glasses" + itemOrder, 1);

		LevelManager.GetBoostValue();

		isCostumes = false;
		PlayerPrefs.SetInt("Character_Custom_IsCostumesGlassesInit", 0);

		// Init rebuilds the preview, and because the flag is now 1, Show takes the owned branch.
		itemInit = itemOrder;
		Init();

		AnimationManager.animationManager.PurchaseDressing();
	}

	void ItemFree() {
		IDManager.customName = "Glasses";
	}

	public void Destroy() {
		if(prefab != null) {
			NGUITools.Destroy(prefab);
			prefab = null;

			CharacterManager.characterManager.glasses.SetTexture("_MainTex", null);
			
			// Asks Unity to free the prefab and texture that were loaded through Resources and are
			// no longer referenced.
			Resources.UnloadUnusedAssets();	
		}		
	}

	void Show() {
		// Index 0 spawns nothing but still sets the name label from itemName[0].
		if(itemOrder != 0) {
			prefab = NGUITools.AddChild(parent, Resources.Load("Character/Glasses/Glasses" + itemOrder) as GameObject);

			CharacterManager.characterManager.glasses.SetTexture("_MainTex", Resources.Load("Character/Glasses/Textures/Glasses" + itemOrder, typeof(Texture2D)) as Texture2D);
		}

		Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder]);

		if(PlayerPrefs.GetInt("Character_Custom_Glasses" + itemOrder) == 0) {
			// Picks one warning in priority order: gift, too few coins, too few diamonds for a
			// diamond-priced item, or none.
			if(priceCoin[itemOrder] < 0) {
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			}
			else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0) {
				NGUITools.SetActive(Custom.custom.customNoCoin, true);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			else if(priceCoin[itemOrder] == 0 && Loader.diamonds < priceDiamond[itemOrder]) {
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, true);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			else {
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);	
				NGUITools.SetActive(Custom.custom.customGift, false);
			}

			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive(Custom.custom.purchaseButton, true);

			if(levelBoost[itemOrder] != 0) {
				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);

				Custom.custom.levelBoostLabel.text = ("+" + levelBoost[itemOrder].ToString());
			}
			else {
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}

			if(priceCoin[itemOrder] < 0) {
				Custom.custom.priceLabel.text = Localization.Get("Free");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
				Custom.custom.lockIcon.enabled = false;
			}
			else if(priceCoin[itemOrder] == 0) {
				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0"); 
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}
			else {
				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0"); 
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}


			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]) {
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			}
			else {
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);

				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString(); 
			}

			// The new badge shows at most once. It needs the level to be met, no earlier notice
			// and the mission done or absent, and the notice is saved right away.
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Notifs_Glasses" + itemOrder) == 0 && (PlayerPrefs.GetInt("Mission" + surprise[itemOrder]) == 1 || surprise[itemOrder] == 0)) {
				NGUITools.SetActive(Custom.custom.itemNew, true);
				PlayerPrefs.SetInt("Notifs_Glasses" + itemOrder, 1);
				NotifsManager.notifs.InitGlassesNotifs();
			}
			else {
				NGUITools.SetActive(Custom.custom.itemNew, false);
			}

			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);

			if(surprise[itemOrder] == 0) {
				NGUITools.SetActive(Custom.custom.surprise, false);
			}
			else if(PlayerPrefs.GetInt("Mission" + surprise[itemOrder]) == 1) {
				NGUITools.SetActive(Custom.custom.surprise, false);

				Custom.custom.priceLabel.text = Localization.Get("Free");
			}
			else {
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = true;

				NGUITools.SetActive(Custom.custom.surprise, true);

				Custom.custom.priceLabel.text = Localization.Get("Free");
				Custom.custom.missionLabel.text = Localization.Get(MissionsManager.missionsManager.missionsLabel[surprise[itemOrder]]);
				Custom.custom.missionNumberLabel.text = surprise[itemOrder].ToString();

				// Hides the icons from index 1 up, then shows the one whose index is the mission
				// number.
				for(int i = 1; i < Custom.custom.surpriseIcon.Length; i++) {
					NGUITools.SetActive(Custom.custom.surpriseIcon[i], false);
				}

				NGUITools.SetActive(Custom.custom.surpriseIcon[surprise[itemOrder]], true);
			}
		}
		else {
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

			// Leaves the boost panel visible while the purchase animation is still playing.
			if(Custom.custom.levelBoostAnimation.isPlaying == false) {
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}

			// The equipped item shows the on button. A pending ButtonOff flag only hides the store
			// menu and clears the flag. Every other owned item shows the off button.
			if(itemOrder == itemInit && itemOrder != 0) {
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}
			else if(Custom.isMenuEnabled == true) {
				NGUITools.SetActive(Custom.custom.menuStore, false);
				Custom.isMenuEnabled  = false;
			}
			else if(itemOrder == 0) {
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);
			}
			else {
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);
			}
		}
	}
}
