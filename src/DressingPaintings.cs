/*
 * Lets the player browse, buy and equip painting textures for the character skin, one index at a
 * time. Awake and Start restore the saved equipped index and apply its texture. Next, Previous and
 * Init move the static preview index, then call Destroy and Show; Show swaps the "_Painting"
 * texture and rebuilds the shared store widgets on Custom.custom. Purchase chooses a coin,
 * diamond, level-unlock or coin top-up path, and each successful path ends in ItemPurchased, which
 * saves ownership to PlayerPrefs and runs Init again. Index 0 means no painting, so Show loads no
 * texture for it.
 */
using UnityEngine;

public class DressingPaintings : MonoBehaviour
{
	private void Awake()
	{
		// Awake runs before Start, so the saved equipped index is ready when Start applies it; a
		// missing key reads as 0, which means no painting.
		DressingPaintings.itemInit = PlayerPrefs.GetInt("Character_Custom_PaintingsInit");
	}

	public void Start()
	{
		// Every per-item array is indexed by itemOrder, so each one needs at least
		// levelRequired.Length entries.
		DressingPaintings.items = this.levelRequired.Length;
		if (DressingPaintings.itemInit != 0)
		{
			// The texture path is built from the index, so index 3 loads
			// "Character/Paintings/Paintings3"; the as-cast yields null if the asset is absent or
			// is not a Texture2D.
			CharacterManager.characterManager.skin.SetTexture("_Painting", Resources.Load("Character/Paintings/Paintings" + DressingPaintings.itemInit, typeof(Texture2D)) as Texture2D);
		}
	}

	public void Init()
	{
		// The preview starts at the equipped item, and Destroy releases the current texture before
		// Show loads a new one.
		DressingPaintings.itemOrder = DressingPaintings.itemInit;
		this.Destroy();
		this.Show();
	}

	public void Next()
	{
		this.Destroy();
		// Clamping and then wrapping to 1 makes forward browsing skip index 0: with items = 5,
		// index 4 becomes 5 and wraps to 1.
		DressingPaintings.itemOrder = Mathf.Clamp(DressingPaintings.itemOrder + 1, 0, DressingPaintings.items);
		if (DressingPaintings.itemOrder >= DressingPaintings.items)
		{
			DressingPaintings.itemOrder = 1;
		}
		this.Show();
	}

	public void Previous()
	{
		this.Destroy();
		// The backward wrap also skips 0: with items = 5, index 1 becomes 0 and wraps to 4. Index
		// 0 is reached only through Init with a saved 0, or through ButtonOff.
		DressingPaintings.itemOrder = Mathf.Clamp(DressingPaintings.itemOrder - 1, 0, DressingPaintings.items);
		if (DressingPaintings.itemOrder <= 0)
		{
			DressingPaintings.itemOrder = DressingPaintings.items - 1;
		}
		this.Show();
	}

	public void Purchase()
	{
		// An item that is already owned is equipped through ItemPurchased, and no currency is
		// spent.
		if (PlayerPrefs.GetInt("Character_Custom_Paintings" + DressingPaintings.itemOrder) != 1)
		{
			// int.Parse throws if the level label does not hold a whole number. Below the required
			// level, only the diamond unlock menu opens.
			if (int.Parse(Loader.levelCurrentLabel.text) >= this.levelRequired[DressingPaintings.itemOrder])
			{
				// A negative coin price marks a gift item; this branch only records the category
				// name and does not call ItemPurchased.
				if (this.priceCoin[DressingPaintings.itemOrder] < 0)
				{
					this.ItemFree();
				}
				else if (Loader.coins < this.priceCoin[DressingPaintings.itemOrder] && this.priceCoin[DressingPaintings.itemOrder] != 0)
				{
					// With too few coins, completeCoins tells Unlock to also spend the remaining
					// coins once the diamond top-up is paid.
					Custom.custom.completeCoins = true;
					this.OpenNoCoinsMenu();
				}
				else if (Loader.coins >= this.priceCoin[DressingPaintings.itemOrder] && this.priceCoin[DressingPaintings.itemOrder] != 0)
				{
					// When the coin price is positive and affordable, the coins are deducted at
					// once and the item is equipped.
					Loader.coinsSubstract = this.priceCoin[DressingPaintings.itemOrder];
					Loader.CoinsImmediate();
					this.ItemPurchased();
				}
				else if (Loader.diamonds >= this.priceDiamond[DressingPaintings.itemOrder])
				{
					// This branch is reached only when the coin price is exactly 0, which means
					// the item is priced in diamonds; if the player lacks them, no branch runs and
					// Purchase does nothing.
					Loader.diamondsSubstract = this.priceDiamond[DressingPaintings.itemOrder];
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
		// priceUnlock covers two cases: the level unlock, and the coin shortfall once
		// OpenNoCoinsMenu has rewritten it. Nothing happens if the player lacks the diamonds.
		if (Loader.diamonds >= this.priceUnlock[DressingPaintings.itemOrder])
		{
			Loader.diamondsSubstract = this.priceUnlock[DressingPaintings.itemOrder];
			Loader.DiamondsImmediate();
			this.ItemPurchased();
			// On the shortfall path the diamonds cover the missing coins, so all remaining coins
			// are spent too: a coin price of 1000 with 250 coins and priceUnlock 11 costs 11
			// diamonds plus 250 coins.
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
		// Index 0 equips no painting. Index 0 fails the first owned-branch test in Show, so this
		// flag makes Show close menuStore once instead.
		Custom.isMenuEnabled = true;
		DressingPaintings.itemOrder = 0;
		// ItemPurchased marks index 0 as owned and saves 0 as equipped, so Start applies no
		// texture on the next launch.
		this.ItemPurchased();
	}

	private void OpenUnlockMenu()
	{
		// The no-diamond marker shows when the unlock price is more than the player's diamonds;
		// the level text is copied from what Show last wrote.
		if (Loader.diamonds < this.priceUnlock[DressingPaintings.itemOrder])
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
		}
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
		}
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = this.priceUnlock[DressingPaintings.itemOrder].ToString("#,##0");
	}

	private void OpenNoCoinsMenu()
	{
		// Converts the coin shortfall to diamonds at one per 75 coins plus one, truncated to int.
		// A price of 1000 with 250 coins gives 750 / 75 + 1 = 11; a price of 100 with 0 coins
		// gives 2.33, stored as 2. The result overwrites this item's priceUnlock entry, which
		// Unlock then charges.
		this.priceUnlock[DressingPaintings.itemOrder] = (int)((this.priceCoin[DressingPaintings.itemOrder] - Loader.coins) / 75f + 1f);
		if (Loader.diamonds < this.priceUnlock[DressingPaintings.itemOrder])
		{
			NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
		}
		else
		{
			NGUITools.SetActive(Custom.custom.unlockNoCoins, false);
		}
		Custom.custom.unlockMenuNoCoinsLabel.text = this.priceUnlock[DressingPaintings.itemOrder].ToString("#,##0");
	}

	public void ItemPurchased()
	{
		NGUITools.SetActive(Custom.custom.surprise, false);
		// The fashion count and level boost are added only the first time an index is acquired, so
		// equipping an owned item again changes neither.
		if (PlayerPrefs.GetInt("Character_Custom_Paintings" + DressingPaintings.itemOrder) == 0)
		{
			PlayerPrefs.SetInt("fashion", PlayerPrefs.GetInt("fashion") + 1);
			// Saves LevelManager.boost plus this item's boost; GetBoostValue runs later, after the
			// pref is written.
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + this.levelBoost[DressingPaintings.itemOrder]);
			if (this.levelBoost[DressingPaintings.itemOrder] != 0f)
			{
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		PlayerPrefs.SetInt("Character_Custom_Paintings" + DressingPaintings.itemOrder, 1);
		// Saves the equipped index that Awake reads next session, and marks the item's new-badge
		// notification as seen.
		PlayerPrefs.SetInt("Character_Custom_PaintingsInit", DressingPaintings.itemOrder);
		PlayerPrefs.SetInt("Notifs_Paintings" + DressingPaintings.itemOrder, 1);
		LevelManager.GetBoostValue();
		DressingPaintings.itemInit = DressingPaintings.itemOrder;
		// itemInit must be set before Init, because Init copies it into itemOrder and Show
		// compares the two to decide on the on button.
		this.Init();
		AnimationManager.animationManager.PurchaseDressing();
	}

	private void ItemFree()
	{
		IDManager.customName = "Paintings";
	}

	private void Destroy()
	{
		if (CharacterManager.characterManager.skin.GetTexture("_Painting") != null)
		{
			CharacterManager.characterManager.skin.SetTexture("_Painting", null);
			// The texture reference is dropped first so that UnloadUnusedAssets can release the
			// texture from memory.
			Resources.UnloadUnusedAssets();
		}
	}

	private void Show()
	{
		if (DressingPaintings.itemOrder != 0)
		{
			CharacterManager.characterManager.skin.SetTexture("_Painting", Resources.Load("Character/Paintings/Paintings" + DressingPaintings.itemOrder, typeof(Texture2D)) as Texture2D);
		}
		// itemName holds localization keys, not display text.
		Custom.custom.itemNameLabel.text = Localization.Get(this.itemName[DressingPaintings.itemOrder], true);
		if (PlayerPrefs.GetInt("Character_Custom_Paintings" + DressingPaintings.itemOrder) == 0)
		{
			// Availability marker: gift for a negative price, no-coin when a positive coin price
			// is unaffordable, no-diamond when a diamond-priced item is unaffordable, and none
			// otherwise.
			if (this.priceCoin[DressingPaintings.itemOrder] < 0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			}
			else if (Loader.coins < this.priceCoin[DressingPaintings.itemOrder] && this.priceCoin[DressingPaintings.itemOrder] != 0)
			{
				NGUITools.SetActive(Custom.custom.customNoCoin, true);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}
			else if (this.priceCoin[DressingPaintings.itemOrder] == 0 && Loader.diamonds < this.priceDiamond[DressingPaintings.itemOrder])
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
			if (this.levelBoost[DressingPaintings.itemOrder] != 0f)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + this.levelBoost[DressingPaintings.itemOrder];
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			// The price label follows the same sign rule: a negative price shows "Free" with the
			// gift icon, 0 shows the diamond price, and a positive price shows the coin price.
			if (this.priceCoin[DressingPaintings.itemOrder] < 0)
			{
				Custom.custom.priceLabel.text = Localization.Get("Free", true);
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
				Custom.custom.lockIcon.enabled = false;
			}
			else if (this.priceCoin[DressingPaintings.itemOrder] == 0)
			{
				Custom.custom.priceLabel.text = this.priceDiamond[DressingPaintings.itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}
			else
			{
				Custom.custom.priceLabel.text = this.priceCoin[DressingPaintings.itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}
			if (int.Parse(Loader.levelCurrentLabel.text) >= this.levelRequired[DressingPaintings.itemOrder])
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			}
			else
			{
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = this.levelRequired[DressingPaintings.itemOrder].ToString();
			}
			// The new badge appears once per item. It needs the level met, an unseen notification
			// pref, and either no mission (0) or a completed mission; setting the pref at once
			// stops it from appearing again.
			if (int.Parse(Loader.levelCurrentLabel.text) >= this.levelRequired[DressingPaintings.itemOrder] && PlayerPrefs.GetInt("Notifs_Paintings" + DressingPaintings.itemOrder) == 0 && (PlayerPrefs.GetInt("Mission" + this.surprise[DressingPaintings.itemOrder]) == 1 || this.surprise[DressingPaintings.itemOrder] == 0))
			{
				NGUITools.SetActive(Custom.custom.itemNew, true);
				PlayerPrefs.SetInt("Notifs_Paintings" + DressingPaintings.itemOrder, 1);
				NotifsManager.notifs.InitPaintingsNotifs();
			}
			else
			{
				NGUITools.SetActive(Custom.custom.itemNew, false);
			}
			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);
			// surprise holds a mission number, with 0 meaning none. A completed mission changes
			// the price text to "Free"; an unfinished one shows the lock icon and the mission
			// details.
			if (this.surprise[DressingPaintings.itemOrder] == 0)
			{
				NGUITools.SetActive(Custom.custom.surprise, false);
			}
			else if (PlayerPrefs.GetInt("Mission" + this.surprise[DressingPaintings.itemOrder]) == 1)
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
				Custom.custom.missionLabel.text = Localization.Get(MissionsManager.missionsManager.missionsLabel[this.surprise[DressingPaintings.itemOrder]], true);
				Custom.custom.missionNumberLabel.text = this.surprise[DressingPaintings.itemOrder].ToString();
				// The loop starts at 1, so slot 0 of surpriseIcon is never hidden here. The icon
				// at the mission number is then shown, so surpriseIcon needs an entry for each
				// mission number in use.
				for (int i = 1; i < Custom.custom.surpriseIcon.Length; i++)
				{
					NGUITools.SetActive(Custom.custom.surpriseIcon[i], false);
				}
				NGUITools.SetActive(Custom.custom.surpriseIcon[this.surprise[DressingPaintings.itemOrder]], true);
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
			// ItemPurchased starts the boost animation before calling Init, so the boost menu is
			// hidden only once that animation has stopped.
			if (!Custom.custom.levelBoostAnimation.isPlaying)
			{
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}
			// For an owned item: show the on button when it is the equipped nonzero item;
			// otherwise close the store menu once after ButtonOff; otherwise show the off button.
			if (DressingPaintings.itemOrder == DressingPaintings.itemInit && DressingPaintings.itemOrder != 0)
			{
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}
			else if (Custom.isMenuEnabled)
			{
				NGUITools.SetActive(Custom.custom.menuStore, false);
				Custom.isMenuEnabled = false;
			}
			else if (DressingPaintings.itemOrder == 0)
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
	/// Index currently previewed; it is static, so every instance shares it.
	/// </summary>
	public static int itemOrder = 0;

	/// <summary>
	/// Index equipped and saved under "Character_Custom_PaintingsInit".
	/// </summary>
	public static int itemInit;

	/// <summary>
	/// Item count, set in Start from levelRequired.Length.
	/// </summary>
	public static int items;

	/// <summary>
	/// Coin price per index: negative for a gift, 0 for diamond pricing, positive for a coin price.
	/// </summary>
	public int[] priceCoin;

	public int[] priceDiamond;

	/// <summary>
	/// Diamond price to skip the level requirement; OpenNoCoinsMenu overwrites entries at run time.
	/// </summary>
	public int[] priceUnlock;

	public int[] levelRequired;

	/// <summary>
	/// Mission number for each index, or 0 for none.
	/// </summary>
	public int[] surprise;

	/// <summary>
	/// Level boost added the first time the item is acquired.
	/// </summary>
	public float[] levelBoost;

	public string[] itemName;
}
