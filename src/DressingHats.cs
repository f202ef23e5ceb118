/*
 * Lets the player browse, buy and equip hats, keeping ownership and the equipped slot in
 * PlayerPrefs. Awake restores the equipped slot and the costume flag, and Start spawns the saved
 * hat. Next, Previous and Init each remove the current hat with Destroy before Show loads the slot
 * in itemOrder and sets the shop widgets on Custom.custom for it. Purchase sends a buy to payment,
 * the no-coins or unlock menus, or ItemFree, depending on level and price; Unlock pays in
 * diamonds. Both end in ItemPurchased, which saves the slot as owned and equipped and calls Init
 * to redraw. Slot 0 means no hat is worn.
 */
using UnityEngine;
using System;

public class DressingHats : MonoBehaviour
{
    /// <summary>
    /// Read from the Character_Custom_HatsInit key in Awake and rewritten by ItemPurchased; 0 means
    /// no hat.
    /// </summary>
    public static int itemInit;		// The current selected item
    /// <summary>
    /// The one spawned hat instance, held statically. Next, Previous and Init call Destroy before
    /// Show, so the old instance is removed and nulled before a new one is added under parent.
    /// </summary>
    public static GameObject prefab;
    /// <summary>
    /// Slot count, taken in Start from levelRequired.Length. Every per-slot array below is indexed
    /// by itemOrder, so each must hold at least this many entries.
    /// </summary>
    public static int items;
    public GameObject parent;
    /// <summary>
    /// A negative entry marks a free gift item, and 0 means the item is sold for its priceDiamond
    /// entry instead.
    /// </summary>
    public int[] priceCoin; // The list of gold price
    public int[] priceDiamond;
    /// <summary>
    /// Diamond cost to skip the level requirement. OpenNoCoinsMenu overwrites the entry with the
    /// diamond cost of the missing coins.
    /// </summary>
    public int[] priceUnlock;
    public int[] levelRequired;
    /// <summary>
    /// Mission number that must be completed before the item unlocks, or 0 for none; the value also
    /// indexes missionsLabel and surpriseIcon.
    /// </summary>
    public int[] surprise;
    public float[] levelBoost;
    public string[] itemName;
    /// <summary>
    /// Slot being previewed, which can differ from the equipped itemInit while the player browses.
    /// </summary>
    public static int itemOrder;
    public static bool isCostumes;
    void Awake()
    {
        // Missing keys read as 0, so a fresh save starts with no hat and isCostumes false.
        itemInit = PlayerPrefs.GetInt("Character_Custom_HatsInit");
        if (PlayerPrefs.GetInt("Character_Custom_IsCostumesHatsInit") == 0)
            isCostumes = false;
        else
            isCostumes = true;
    }
    public void Start()
    {
        items = levelRequired.Length;
        // The prefab == null test stops a hat already held in the static field from being spawned
        // twice; a costume hat skips this spawn.
        if (prefab == null && itemInit != 0 && !isCostumes)
        {
            // Paths are built from the slot number: slot 3 loads Character/Hats/Hats3 and the
            // texture Character/Hats/Textures/Hats3.
            prefab = NGUITools.AddChild(parent, Resources.Load("Character/Hats/Hats"+itemInit) as GameObject);
            CharacterManager.characterManager.hats.SetTexture("_MainTex",Resources.Load("Character/Hats/Textures/Hats"+itemInit, typeof(Texture2D)) as Texture2D);
        }
    }
    public void Init()
    {
        // Resets the preview to the equipped slot and redraws it; ItemPurchased calls this after
        // saving a new slot.
        itemOrder = itemInit;
        Destroy();
        Show();
    }
    public void Next()
    {
        Destroy();
        // Wraps forward past the last slot to 1, skipping slot 0. With items = 5 and itemOrder =
        // 4, Clamp gives 5, which is >= 5, so itemOrder becomes 1.
        itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
        if (itemOrder >= items)
            itemOrder = 1;
        Show();
    }
    public void Previous()
    {
        Destroy();
        // Wraps backward from 1 to the last slot. With items = 5, 1 - 1 = 0, so itemOrder becomes
        // 4. Slot 0 is reached only through ButtonOff.
        itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
        if (itemOrder <= 0)
            itemOrder = items - 1;
        Show();
    }
    public void Purchase()
    {
        // An owned slot, whose key equals 1, skips payment and is only equipped.
        if (PlayerPrefs.GetInt("Character_Custom_Hats" + itemOrder) != 1)
        {
            // The player level is parsed from the text of Loader.levelCurrentLabel, so that text
            // must be a plain integer or Int32.Parse throws.
            if (System.Int32.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                // Branch order: a negative coin price goes to ItemFree; a coin price above
                // Loader.coins opens the no-coins menu; an affordable coin price is paid. Only a
                // coin price of 0 reaches the diamond check, and if diamonds are short there,
                // nothing happens.
                if (priceCoin[itemOrder] < 0) ItemFree(); else
                if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
                {
                    // Marks this buy so that Unlock, after taking the diamond price, also takes
                    // the coins the player has.
                    Custom.custom.completeCoins = true;
                    OpenNoCoinsMenu();
                }
                else if (Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
                {
                    // The amount is set on Loader.coinsSubstract before CoinsImmediate is called,
                    // so these two lines must stay in this order.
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
            else OpenUnlockMenu();
        }
        else
            ItemPurchased();
    }
    public void Unlock()
    {
        // Pays priceUnlock in diamonds, either for a level-locked item or, after OpenNoCoinsMenu,
        // for the coin shortfall. Without enough diamonds it does nothing.
        if (Loader.diamonds >= priceUnlock[itemOrder])
        {
            Loader.diamondsSubstract = priceUnlock[itemOrder];
            Loader.DiamondsImmediate();
            ItemPurchased();
            if (Custom.custom.completeCoins)
            {
                Custom.custom.completeCoins = false;
                // Takes the whole coin balance, because the diamonds just paid cover only the part
                // of the price above it.
                Loader.coinsSubstract = Loader.coins;
                Loader.CoinsImmediate();
            }
        }
    }
    public void ButtonOff()
    {
        // Flags Show's owned branch to hide menuStore, then equips slot 0. ItemPurchased saves it
        // as the equipped slot, so no hat is worn.
        Custom.isMenuEnabled = true;
        itemOrder = 0;
        ItemPurchased();
    }
    void OpenUnlockMenu()
    {
        if (Loader.diamonds < priceUnlock[itemOrder])
            NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
        else
            NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);

        // Copies the required level from the label that Show filled in, so Show must have run for
        // the same slot first.
        Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
        Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }
    void OpenNoCoinsMenu()
    {
        // Converts the coin shortfall to diamonds at 75 coins each, plus one, truncated. A price
        // of 1000 with 400 coins gives 600 / 75 + 1 = 9, and that result replaces the slot's
        // priceUnlock for Unlock to charge.
        priceUnlock[itemOrder] = (int)((priceCoin[itemOrder] - Loader.coins) / 75f + 1f);

        if (Loader.diamonds < priceUnlock[itemOrder])
            NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
        else
            NGUITools.SetActive(Custom.custom.unlockNoCoins, false);

        Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }
    public void ItemPurchased()
    {
        NGUITools.SetActive(Custom.custom.surprise, false);
        // The fashion count and the boost are added only the first time a slot is owned, because
        // the key stays 0 until it is set to 1 below.
        if (PlayerPrefs.GetInt("Character_Custom_Hats" + itemOrder) == 0)
        {
            PlayerPrefs.SetInt("fashion", PlayerPrefs.GetInt("fashion") + 1);
            // Level_Boost is written before LevelManager.GetBoostValue is called further down.
            PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
            if (levelBoost[itemOrder] != 0)
            {
                ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
            }
        }

        PlayerPrefs.SetInt("Character_Custom_Hats" + itemOrder, 1);
        // Awake reads this key on the next launch. Clearing the costume flag lets Start spawn this
        // hat.
        PlayerPrefs.SetInt("Character_Custom_HatsInit", itemOrder);
        PlayerPrefs.SetInt("Notifs_Hats" + itemOrder, 1);
        DressingHats.isCostumes = false;
        PlayerPrefs.SetInt("Character_Custom_IsCostumesHatsInit", 0);
        LevelManager.GetBoostValue();
        itemInit = itemOrder;
        // Init redraws with itemOrder equal to itemInit, so Show takes the owned branch.
        Init();
        AnimationManager.animationManager.PurchaseDressing();
    }
    void ItemFree()
    {
        IDManager.customName = "Hats";
    }
    public void Destroy()
    {
        // Runs only while a hat is spawned. It removes the instance, clears the hat texture and
        // the skin's _ShadowHat, then unloads assets no longer referenced.
        if (prefab != null)
        {
            NGUITools.Destroy(prefab);
            prefab = null;
            CharacterManager.characterManager.hats.SetTexture("_MainTex", null);
            CharacterManager.characterManager.skin.SetTexture("_ShadowHat", null);
            Resources.UnloadUnusedAssets();
        }
    }
    void Show()
    {
        // Slot 0 loads nothing, so the character stays bare after Destroy.
        if (itemOrder != 0)
        {
            prefab = NGUITools.AddChild(parent, Resources.Load("Character/Hats/Hats"+itemOrder) as GameObject);
            CharacterManager.characterManager.hats.SetTexture("_MainTex", Resources.Load("Character/Hats/Textures/Hats"+itemOrder, typeof(Texture2D)) as Texture2D);
        }

        Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder]);

        // A key of 0 means not owned, so the price, level and mission widgets are set. The else
        // branch hides them and sets the on/off buttons.
        if (PlayerPrefs.GetInt("Character_Custom_Hats" + itemOrder) == 0)
        {
            // Turns on at most one warning: gift for a free item, no-coin when a coin price
            // exceeds the balance, or no-diamond when a diamond-only price exceeds the diamonds
            // held.
            if (priceCoin[itemOrder] < 0)
            {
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

            Custom.custom.priceLabel.enabled = true;
            NGUITools.SetActive(Custom.custom.purchaseButton, true);
            if (levelBoost[itemOrder] != 0)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
                Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder];
            }
            else
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);

            if (priceCoin[itemOrder] < 0)
            {
                Custom.custom.priceLabel.text = Localization.Get("Free");
                Custom.custom.diamondIcon.enabled = false;
                Custom.custom.coinIcon.enabled = false;
                Custom.custom.giftIcon.enabled = true;
                Custom.custom.lockIcon.enabled = false;
            }
            else if (priceCoin[itemOrder] == 0)
            {
                Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
                Custom.custom.diamondIcon.enabled = true;
                Custom.custom.coinIcon.enabled = false;
                Custom.custom.giftIcon.enabled = false;
                Custom.custom.lockIcon.enabled = false;
            }
            else
            {
                Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
                Custom.custom.diamondIcon.enabled = false;
                Custom.custom.coinIcon.enabled = true;
                Custom.custom.giftIcon.enabled = false;
                Custom.custom.lockIcon.enabled = false;
            }
            if (System.Int32.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
                NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
            else
            {
                NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
                Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
            }
            // Shows the new badge only once: when the level is met and any mission is done, the
            // Notifs key is set to 1, so later visits skip the badge.
            if (System.Int32.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Notifs_Hats" + itemOrder) == 0)
            {
                if (PlayerPrefs.GetInt("Mission" + surprise[itemOrder]) == 1 || surprise[itemOrder] == 0)
                {
                    NGUITools.SetActive(Custom.custom.itemNew, true);
                    PlayerPrefs.SetInt("Notifs_Hats" + itemOrder, 1);
                    NotifsManager.notifs.InitHatsNotifs();
                }
                else
                    NGUITools.SetActive(Custom.custom.itemNew, false);
            }
            else
                NGUITools.SetActive(Custom.custom.itemNew, false);

            NGUITools.SetActive(Custom.custom.offButton, false);
            NGUITools.SetActive(Custom.custom.onButton, false);
            // In both mission cases the price reads Free, overriding the text set above. An
            // unfinished mission also shows a lock, the mission's label and number, and its icon.
            if (surprise[itemOrder] == 0)
            {
                NGUITools.SetActive(Custom.custom.surprise, false);
            }
            else if (PlayerPrefs.GetInt("Mission" + surprise[itemOrder]) == 1)
            {
                NGUITools.SetActive(Custom.custom.surprise, false);
                Custom.custom.priceLabel.text = Localization.Get("Free");
            }
            else
            {
                Custom.custom.diamondIcon.enabled = false;
                Custom.custom.coinIcon.enabled = false;
                Custom.custom.giftIcon.enabled = false;
                Custom.custom.lockIcon.enabled = true;
                NGUITools.SetActive(Custom.custom.surprise, true);
                Custom.custom.priceLabel.text = Localization.Get("Free");

                Custom.custom.missionLabel.text = Localization.Get(MissionsManager.missionsManager.missionsLabel[surprise[itemOrder]]);
                Custom.custom.missionNumberLabel.text = surprise[itemOrder].ToString();

                // Index 0 of surpriseIcon is left as it is; every other icon is hidden before the
                // one at the mission number is shown.
                for (var i = 1; i < Custom.custom.surpriseIcon.Length; i++)
                {
                    NGUITools.SetActive(Custom.custom.surpriseIcon[i], false);
                }
                NGUITools.SetActive(Custom.custom.surpriseIcon[surprise[itemOrder]], true);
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
            // ItemPurchased starts the boost animation and then redraws through Init, so the boost
            // menu stays active while the animation plays.
            if (Custom.custom.levelBoostAnimation.isPlaying == false)
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);

            // The equipped slot, if not 0, shows the on button. After ButtonOff, the flag hides
            // menuStore once and is then cleared. Any other owned slot shows the off button.
            if (itemOrder == itemInit && itemOrder != 0)
            {
                NGUITools.SetActive(Custom.custom.onButton, true);
                NGUITools.SetActive(Custom.custom.offButton, false);
            }
            else if (Custom.isMenuEnabled)
            {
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
