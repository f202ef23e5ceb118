/*
 * Handles choosing, buying and wearing shoes: the chosen index sets the main texture of the shoes
 * material and toggles itemGO. Awake restores the saved equipped index and a costume flag, and
 * Start shows the saved shoes only when no costume is marked as worn. Browsing moves the static
 * itemOrder, then calls Destroy and Show; Show redraws the shared store widgets on Custom.custom.
 * Purchase picks a payment path, and the successful ones call ItemPurchased, which saves
 * ownership, clears the costume flag and calls Init again.
 */
using UnityEngine;

public class DressingShoes : MonoBehaviour
{
	private void Awake()
	{
		DressingShoes.itemInit = PlayerPrefs.GetInt("Character_Custom_ShoesInit");
		// Any nonzero saved value means a costume covers the shoes; ItemPurchased clears this flag
		// again.
		if (PlayerPrefs.GetInt("Character_Custom_IsCostumesShoesInit") == 0)
		{
			DressingShoes.isCostumes = false;
		}
		else
		{
			DressingShoes.isCostumes = true;
		}
	}

	public void Start()
	{
		// The item count comes from levelRequired, so the other per-index arrays must be at least
		// as long.
		DressingShoes.items = this.levelRequired.Length;
		// Shoes are shown only when a nonzero index is saved and no costume is worn; otherwise
		// Start leaves itemGO as it is.
		if (DressingShoes.itemInit != 0 && !DressingShoes.isCostumes)
		{
			NGUITools.SetActive(this.itemGO, true);
			CharacterManager.characterManager.shoes.SetTexture("_MainTex", Resources.Load("Character/Shoes/Shoes" + DressingShoes.itemInit, typeof(Texture2D)) as Texture2D);
		}
	}

	public void Init()
	{
		// Resets the preview to the equipped shoes. Destroy hides itemGO before Show activates it
		// again for a nonzero index.
		DressingShoes.itemOrder = DressingShoes.itemInit;
		this.Destroy();
		this.Show();
	}

	public void Next()
	{
		this.Destroy();
		// Moving past the last index wraps to 1, not 0: with 6 items, 5 becomes 6 and then 1.
		DressingShoes.itemOrder = Mathf.Clamp(DressingShoes.itemOrder + 1, 0, DressingShoes.items);
		if (DressingShoes.itemOrder >= DressingShoes.items)
		{
			DressingShoes.itemOrder = 1;
		}
		this.Show();
	}

	public void Previous()
	{
		this.Destroy();
		// Moving back from 1 lands on 0 and wraps to items - 1, so the empty entry 0 is skipped in
		// both directions.
		DressingShoes.itemOrder = Mathf.Clamp(DressingShoes.itemOrder - 1, 0, DressingShoes.items);
		if (DressingShoes.itemOrder <= 0)
		{
			DressingShoes.itemOrder = DressingShoes.items - 1;
		}
		this.Show();
	}

	public void Purchase()
	{
		// Owned shoes are equipped again at no cost.
		if (PlayerPrefs.GetInt("Character_Custom_Shoes" + DressingShoes.itemOrder) != 1)
		{
			// The level check comes first. int.Parse reads the level from the label text and
			// throws if that text is not an integer.
			if (int.Parse(Loader.levelCurrentLabel.text) >= this.levelRequired[DressingShoes.itemOrder])
			{
				if (this.priceCoin[DressingShoes.itemOrder] < 0)
				{
					// Gift shoes only set IDManager.customName here; this method does not equip
					// them.
					this.ItemFree();
				}
				else if (Loader.coins < this.priceCoin[DressingShoes.itemOrder] && this.priceCoin[DressingShoes.itemOrder] != 0)
				{
					// Marks a coin shortfall, so a later Unlock also takes the player's remaining
					// coins.
					Custom.custom.completeCoins = true;
					this.OpenNoCoinsMenu();
				}
				else if (Loader.coins >= this.priceCoin[DressingShoes.itemOrder] && this.priceCoin[DressingShoes.itemOrder] != 0)
				{
					Loader.coinsSubstract = this.priceCoin[DressingShoes.itemOrder];
					Loader.CoinsImmediate();
					this.ItemPurchased();
				}
				else if (Loader.diamonds >= this.priceDiamond[DressingShoes.itemOrder])
				{
					// Reached only when priceCoin is 0, which means diamond pricing; with too few
					// diamonds, Purchase does nothing.
					Loader.diamondsSubstract = this.priceDiamond[DressingShoes.itemOrder];
					Loader.DiamondsImmediate();
					this.ItemPurchased();
				}
			}
			else
			{
				this.OpenUnlockMenu();
			}
		}
		else
		{
			this.ItemPurchased();
		}
	}

	public void Unlock()
	{
		// Pays priceUnlock in diamonds; it covers both the level gate and the coin shortfall that
		// OpenNoCoinsMenu computes.
		if (Loader.diamonds >= this.priceUnlock[DressingShoes.itemOrder])
		{
			Loader.diamondsSubstract = this.priceUnlock[DressingShoes.itemOrder];
			Loader.DiamondsImmediate();
			this.ItemPurchased();
			if (Custom.custom.completeCoins)
			{
				Custom.custom.completeCoins = false;
				// Subtracts the whole coin balance: shoes costing 600 coins with 150 owned give
				// priceUnlock 450 / 75 + 1 = 7, so 7 diamonds and 150 coins are spent.
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate();
			}
		}
	}

	public void ButtonOff()
	{
		// Index 0 stands for no shoes. Going through ItemPurchased saves it as equipped, and the
		// flag lets Show close menuStore instead of toggling the on and off buttons.
		Custom.isMenuEnabled = true;
		DressingShoes.itemOrder = 0;
		this.ItemPurchased();
	}

	private void OpenUnlockMenu()
	{
		// Toggles the not-enough-diamonds marker; the level shown is whatever Show last wrote to
		// levelRequiredLabel.
		if (Loader.diamonds < this.priceUnlock[DressingShoes.itemOrder])
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		}
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
		}
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = this.priceUnlock[DressingShoes.itemOrder].ToString("#,##0");
	}

	private void OpenNoCoinsMenu()
	{
		// The shortfall costs one diamond per 75 coins plus one, cast to int: being 160 coins
		// short gives 2.13 + 1 = 3.13, stored as 3. This replaces the item's priceUnlock value for
		// the rest of the run.
		this.priceUnlock[DressingShoes.itemOrder] = (int)((this.priceCoin[DressingShoes.itemOrder] - Loader.coins) / 75f + 1f);
		if (Loader.diamonds < this.priceUnlock[DressingShoes.itemOrder])
		{
			NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
		}
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoCoins, false);
		}
		Custom.custom.unlockMenuNoCoinsLabel.text = this.priceUnlock[DressingShoes.itemOrder].ToString("#,##0");
	}

	public void ItemPurchased()
	{
		NGUITools.SetActive(Custom.custom.surprise, false);
		// Only on first acquisition: add one to the fashion counter and add this item's boost to
		// the saved total.
		if (PlayerPrefs.GetInt("Character_Custom_Shoes" + DressingShoes.itemOrder) == 0)
		{
			PlayerPrefs.SetInt("fashion", PlayerPrefs.GetInt("fashion") + 1);
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + this.levelBoost[DressingShoes.itemOrder]);
			if (this.levelBoost[DressingShoes.itemOrder] != 0f)
			{
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		PlayerPrefs.SetInt("Character_Custom_Shoes" + DressingShoes.itemOrder, 1);
		// Saves the equipped index, ownership and the seen notification, so the next Awake
		// restores these shoes.
		PlayerPrefs.SetInt("Character_Custom_ShoesInit", DressingShoes.itemOrder);
		PlayerPrefs.SetInt("Notifs_Shoes" + DressingShoes.itemOrder, 1);
		LevelManager.GetBoostValue();
		// Buying or equipping shoes means no costume covers them any more, both in memory and in
		// the saved pref.
		DressingShoes.isCostumes = false;
		PlayerPrefs.SetInt("Character_Custom_IsCostumesShoesInit", 0);
		// Sets itemInit before Init, so Show can match itemOrder to it and show the on button.
		DressingShoes.itemInit = DressingShoes.itemOrder;
		this.Init();
		AnimationManager.animationManager.PurchaseDressing();
	}

	private void ItemFree()
	{
		IDManager.customName = "Shoes";
	}

	public void Destroy()
	{
		// The active state of itemGO tells whether shoes are shown; only then is the texture
		// cleared and unused assets released.
		if (this.itemGO.activeSelf)
		{
			NGUITools.SetActive(this.itemGO, false);
			CharacterManager.characterManager.shoes.SetTexture("_MainTex", null);
			Resources.UnloadUnusedAssets();
		}
	}

	private void Show()
	{
		if (DressingShoes.itemOrder != 0)
		{
			NGUITools.SetActive(this.itemGO, true);
			// Loads "Character/Shoes/Shoes" plus the index, so index 2 gives
			// "Character/Shoes/Shoes2"; for index 0, itemGO stays inactive after Destroy.
			CharacterManager.characterManager.shoes.SetTexture("_MainTex", Resources.Load("Character/Shoes/Shoes" + DressingShoes.itemOrder, typeof(Texture2D)) as Texture2D);
		}
		Custom.custom.itemNameLabel.text = Localization.Get(this.itemName[DressingShoes.itemOrder], true);
		if (PlayerPrefs.GetInt("Character_Custom_Shoes" + DressingShoes.itemOrder) == 0)
		{
			// At most one availability marker is shown: gift for a negative price, no-coin when a
			// positive coin price is unaffordable, no-diamond when a diamond price is
			// unaffordable.
			if (this.priceCoin[DressingShoes.itemOrder] < 0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			}
			else if (Loader.coins < this.priceCoin[DressingShoes.itemOrder] && this.priceCoin[DressingShoes.itemOrder] != 0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, true);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			else if (this.priceCoin[DressingShoes.itemOrder] == 0 && Loader.diamonds < this.priceDiamond[DressingShoes.itemOrder])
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
			// The boost label shows the float as it is, so 0.5 gives "+0.5".
			if (this.levelBoost[DressingShoes.itemOrder] != 0f)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + this.levelBoost[DressingShoes.itemOrder];
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			// Price text: "Free" for a negative price, the diamond price for 0, the coin price for
			// a positive price, formatted with thousands separators.
			if (this.priceCoin[DressingShoes.itemOrder] < 0)
			{
				Custom.custom.priceLabel.text = Localization.Get("Free", true);
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
				Custom.custom.lockIcon.enabled = false;
			}
			else if (this.priceCoin[DressingShoes.itemOrder] == 0)
			{
				Custom.custom.priceLabel.text = this.priceDiamond[DressingShoes.itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}
			else
			{
				Custom.custom.priceLabel.text = this.priceCoin[DressingShoes.itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}
			if (int.Parse(Loader.levelCurrentLabel.text) >= this.levelRequired[DressingShoes.itemOrder])
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = this.levelRequired[DressingShoes.itemOrder].ToString();
			}
			// The badge is shown once. It requires the level met, a notification pref still at 0,
			// and either no mission or a completed mission; the pref is written at once and the
			// notification counts are refreshed.
			if (int.Parse(Loader.levelCurrentLabel.text) >= this.levelRequired[DressingShoes.itemOrder] && PlayerPrefs.GetInt("Notifs_Shoes" + DressingShoes.itemOrder) == 0 && (PlayerPrefs.GetInt("Mission" + this.surprise[DressingShoes.itemOrder]) == 1 || this.surprise[DressingShoes.itemOrder] == 0))
			{
				NGUITools.SetActive(Custom.custom.itemNew, true);
				PlayerPrefs.SetInt("Notifs_Shoes" + DressingShoes.itemOrder, 1);
				NotifsManager.notifs.InitShoesNotifs();
			}
			else
			{
				NGUITools.SetActive(Custom.custom.itemNew, false);
			}
			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);
			// Shoes locked behind a mission swap the price icon for the lock and show the mission
			// text and number; a completed mission shows "Free".
			if (this.surprise[DressingShoes.itemOrder] == 0)
			{
				NGUITools.SetActive(Custom.custom.surprise, false);
			}
			else if (PlayerPrefs.GetInt("Mission" + this.surprise[DressingShoes.itemOrder]) == 1)
			{
				NGUITools.SetActive(Custom.custom.surprise, false);
				Custom.custom.priceLabel.text = Localization.Get("Free", true);
			}
			else
			{
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = true;
				NGUITools.SetActive(Custom.custom.surprise, true);
				Custom.custom.priceLabel.text = Localization.Get("Free", true);
				Custom.custom.missionLabel.text = Localization.Get(MissionsManager.missionsManager.missionsLabel[this.surprise[DressingShoes.itemOrder]], true);
				Custom.custom.missionNumberLabel.text = this.surprise[DressingShoes.itemOrder].ToString();
				// Hides the icons from slot 1 up, then shows the one at the mission number.
				for (int i = 1; i < Custom.custom.surpriseIcon.Length; i++)
				{
					NGUITools.SetActive(Custom.custom.surpriseIcon[i], false);
				}
				NGUITools.SetActive(Custom.custom.surpriseIcon[this.surprise[DressingShoes.itemOrder]], true);
			}
		}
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
			// The boost panel stays visible while the purchase animation started by ItemPurchased
			// is still playing.
			if (!Custom.custom.levelBoostAnimation.isPlaying)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			// Equipped nonzero shoes get the on button; after ButtonOff the store menu closes
			// once; any other owned index shows the off button.
			if (DressingShoes.itemOrder == DressingShoes.itemInit && DressingShoes.itemOrder != 0)
			{
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}
			else if (Custom.isMenuEnabled)
			{
				NGUITools.SetActive(Custom.custom.menuStore, false);
				Custom.isMenuEnabled = false;
			}
			else if (DressingShoes.itemOrder == 0)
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

	/// <summary>
	/// Previewed index, static and shared by every instance.
	/// </summary>
	public static int itemOrder = 0;

	/// <summary>
	/// Equipped index, saved as "Character_Custom_ShoesInit".
	/// </summary>
	public static int itemInit;

	public static int items;

	/// <summary>
	/// Coin price per index; its sign selects gift, diamond or coin pricing.
	/// </summary>
	public int[] priceCoin;

	public int[] priceDiamond;

	/// <summary>
	/// Diamond cost to skip the level requirement or to cover a coin shortfall.
	/// </summary>
	public int[] priceUnlock;

	public int[] levelRequired;

	/// <summary>
	/// Mission number per index; 0 means no mission lock.
	/// </summary>
	public int[] surprise;

	public float[] levelBoost;

	public string[] itemName;

	/// <summary>
	/// Shoe object toggled along with the texture; Destroy and Show use its active state.
	/// </summary>
	public GameObject itemGO;

	/// <summary>
	/// True while the saved state says a costume is worn, which keeps Start from showing the saved
	/// shoes.
	/// </summary>
	public static bool isCostumes;
}
