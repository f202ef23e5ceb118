/*
 * Lets the player browse, buy and wear outfits. An outfit is a texture on the skin material plus,
 * for some slots, a dress object whose shape is picked by a blend shape. Awake restores the
 * equipped slot and the costume flag, and Start applies the saved outfit. Next, Previous and Init
 * clear the current outfit with Destroy, then Show applies the slot in itemOrder and sets the shop
 * widgets on Custom.custom. Purchase and Unlock take payment and end in ItemPurchased, which saves
 * ownership and the equipped slot in PlayerPrefs and redraws through Init. Slot 0 means no outfit.
 */
using UnityEngine;
using System;

public class DressingOutfits : MonoBehaviour
{
    /// <summary>
    /// Loaded from Character_Custom_OutfitsInit in Awake and replaced by ItemPurchased; 0 means no
    /// outfit.
    /// </summary>
    public static int itemInit;		// The current selected item
    /// <summary>
    /// Set in Start from levelRequired.Length. Every per-slot array here is indexed by itemOrder,
    /// so none may be shorter.
    /// </summary>
    public static int items;
    /// <summary>
    /// A negative entry makes the item a free gift, and 0 makes it sold for its priceDiamond entry.
    /// </summary>
    public int[] priceCoin; // The list of gold price
    public int[] priceDiamond;
    /// <summary>
    /// Diamond price to bypass the level requirement. OpenNoCoinsMenu replaces the entry with the
    /// diamond cost of the coins the player lacks.
    /// </summary>
    public int[] priceUnlock;
    public int[] levelRequired;
    /// <summary>
    /// Mission number gating the item, or 0 for none; the value also indexes missionsLabel and
    /// surpriseIcon.
    /// </summary>
    public int[] surprise;
    /// <summary>
    /// Blend shape index on dressTypeGO for the slot's dress. 0 means the outfit has no dress, so
    /// itemGO is not shown.
    /// </summary>
    public int[] dress;
    public float[] levelBoost;
    /// <summary>
    /// Mesh whose blend shapes pick the dress shape. Show zeroes the shapes from index 2 upward
    /// before setting one to 100.
    /// </summary>
    public SkinnedMeshRenderer dressTypeGO;
    /// <summary>
    /// Dress object, shown only for slots with a nonzero dress entry and hidden by Destroy.
    /// </summary>
    public GameObject itemGO;
    public string[] itemName;
    public static bool isCostumes;
    /// <summary>
    /// Slot being previewed, which can differ from the equipped itemInit while browsing.
    /// </summary>
    public static int itemOrder = 0;
    void Awake()
    {
        // Absent keys read as 0, so a new save wears no outfit and isCostumes is false.
        itemInit = PlayerPrefs.GetInt("Character_Custom_OutfitsInit");
        if (PlayerPrefs.GetInt("Character_Custom_IsCostumesOutfitsInit") == 0)
            isCostumes = false;
        else
            isCostumes = true;
    }
    public void Start()
    {
        items = levelRequired.Length;

        // Unlike Show, this sets the chosen blend shape without zeroing the others first. A
        // costume outfit skips it.
        if (itemInit != 0 && !isCostumes)
        {
            // Slot 2, for example, loads Character/Outfits/Outfits2 for the skin and
            // Character/Outfits/Dress/Outfits2 for the dress.
            CharacterManager.characterManager.skin.SetTexture("_Outfit",Resources.Load("Character/Outfits/Outfits"+itemInit, typeof(Texture2D)) as Texture2D);
            if (dress[itemInit] != 0)
            {
                NGUITools.SetActive(itemGO, true);
                CharacterManager.characterManager.dress.SetTexture("_MainTex", Resources.Load("Character/Outfits/Dress/Outfits" + itemInit, typeof(Texture2D)) as Texture2D);
                dressTypeGO.SetBlendShapeWeight(dress[itemInit], 100);
                AnimationManager.animationManager.fat.SetBlendShapeWeight(1, 100);    //Fat Bob
            }
        }
    }
    public void Init()
    {
        // Returns the preview to the equipped slot and redraws; ItemPurchased calls this after
        // saving.
        itemOrder = itemInit;
        Destroy();
        Show();
    }
    public void Next()
    {
        Destroy();
        // Skips slot 0 when wrapping forward. With items = 8 and itemOrder = 7, Clamp gives 8,
        // which is >= 8, so itemOrder becomes 1.
        itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
        if (itemOrder >= items)
            itemOrder = 1;
        Show();
    }
    public void Previous()
    {
        Destroy();
        // With items = 8 and itemOrder = 1, the result is 0, so itemOrder becomes 7. Only
        // ButtonOff selects slot 0.
        itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
        if (itemOrder <= 0)
            itemOrder = items - 1;
        Show();
    }
    public void Purchase()
    {
        // An owned slot, whose key equals 1, is equipped without any payment.
        if (PlayerPrefs.GetInt("Character_Custom_Outfits" + itemOrder) != 1)
        {
            // The level comes from parsing Loader.levelCurrentLabel's text, which must be a plain
            // integer for Int32.Parse.
            if (System.Int32.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                // Checked in order: a negative coin price goes to ItemFree; a coin price above the
                // balance opens the no-coins menu; an affordable coin price is charged. Only a
                // coin price of 0 reaches the diamond payment, which does nothing if diamonds are
                // short.
                if (priceCoin[itemOrder] < 0) ItemFree(); else
                if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
                {
                    // Records that this buy is short of coins, so Unlock also takes the remaining
                    // coin balance after charging diamonds.
                    Custom.custom.completeCoins = true;
                    OpenNoCoinsMenu();
                }
                else if (Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
                {
                    // Loader.coinsSubstract must be set before CoinsImmediate is called.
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
        // Charges priceUnlock in diamonds, either for a level lock or for the coin shortfall
        // priced by OpenNoCoinsMenu. With too few diamonds it does nothing.
        if (Loader.diamonds >= priceUnlock[itemOrder])
        {
            Loader.diamondsSubstract = priceUnlock[itemOrder];
            Loader.DiamondsImmediate();
            ItemPurchased();
            if (Custom.custom.completeCoins)
            {
                Custom.custom.completeCoins = false;
                // Empties the coin balance, because the diamonds paid covered only the part of the
                // price beyond it.
                Loader.coinsSubstract = Loader.coins;
                Loader.CoinsImmediate();
            }
        }
    }
    public void ButtonOff()
    {
        // Flags Show's owned branch to hide menuStore, then equips slot 0 through ItemPurchased,
        // so no outfit is worn and slot 0 is saved as equipped.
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

        // Reuses the required level that Show wrote into levelRequiredLabel for this slot.
        Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
        Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }
    void OpenNoCoinsMenu()
    {
        // Prices the shortfall at 75 coins per diamond, plus one, truncated. A price of 500 with 0
        // coins gives 500 / 75 + 1 = 7.67, which becomes 7; the result overwrites priceUnlock for
        // Unlock to charge.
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
        // The fashion count and the boost are added only on the first purchase of a slot, while
        // its key is still 0.
        if (PlayerPrefs.GetInt("Character_Custom_Outfits" + itemOrder) == 0)
        {
            PlayerPrefs.SetInt("fashion", PlayerPrefs.GetInt("fashion") + 1);
            // The new total is written to Level_Boost before LevelManager.GetBoostValue is called
            // below.
            PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
            if (levelBoost[itemOrder] != 0)
            {
                ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
            }
        }
        PlayerPrefs.SetInt("Character_Custom_Outfits" + itemOrder, 1);
        // Awake reads this on the next launch. Clearing the costume flag lets Start apply this
        // outfit then.
        PlayerPrefs.SetInt("Character_Custom_OutfitsInit", itemOrder);
        PlayerPrefs.SetInt("Notifs_Outfits" + itemOrder, 1);
        LevelManager.GetBoostValue();
        DressingOutfits.isCostumes = false;
        PlayerPrefs.SetInt("Character_Custom_IsCostumesOutfitsInit", 0);
        itemInit = itemOrder;
        // Init redraws with itemOrder equal to itemInit, so Show takes the owned branch.
        Init();
        AnimationManager.animationManager.PurchaseDressing();
    }
    void ItemFree()
    {
        IDManager.customName = "Outfits";
    }
    public void Destroy()
    {
        // A non-null _Outfit texture on the skin is the test for an applied outfit. Slot 0 sets no
        // texture, so after slot 0 this does nothing. Otherwise it hides the dress, clears its
        // texture, returns fat blend shape 1 to 0 and unloads unused assets.
        if (CharacterManager.characterManager.skin.GetTexture("_Outfit") != null)
        {
            CharacterManager.characterManager.skin.SetTexture("_Outfit", null);
            NGUITools.SetActive(itemGO, false);
            CharacterManager.characterManager.dress.SetTexture("_MainTex", null);
            AnimationManager.animationManager.fat.SetBlendShapeWeight(1, 0);
            Resources.UnloadUnusedAssets();
        }
    }
    void Show()
    {
        // Slot 0 applies nothing, so the character stays without an outfit after Destroy.
        if (itemOrder != 0)
        {
            CharacterManager.characterManager.skin.SetTexture("_Outfit", Resources.Load("Character/Outfits/Outfits"+itemOrder, typeof(Texture2D)) as Texture2D);
            if (dress[itemOrder] != 0)
            {
                NGUITools.SetActive(itemGO, true);
                CharacterManager.characterManager.dress.SetTexture("_MainTex", Resources.Load("Character/Outfits/Dress/Outfits"+itemOrder, typeof(Texture2D)) as Texture2D);
                // Zeroes shapes 2 through blendShapeCount - 1 so only the new dress shape is at
                // 100; shapes 0 and 1 are not reset here. With dress = 3, shapes 2 and up are
                // cleared, then shape 3 is set.
                for (int i = 2; i < dressTypeGO.sharedMesh.blendShapeCount; i++)
                {
                    dressTypeGO.SetBlendShapeWeight(i, 0);
                }
                 
                dressTypeGO.SetBlendShapeWeight(dress[itemOrder], 100);
                // Fat blend shape 1 is at 100 only while a dress is worn; Destroy sets it back to
                // 0.
                AnimationManager.animationManager.fat.SetBlendShapeWeight(1, 100);
            }
        }

        Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder]);

        // A key of 0 means not owned, so the price, level and mission widgets are set. The else
        // branch hides them and sets the on/off buttons.
        if (PlayerPrefs.GetInt("Character_Custom_Outfits" + itemOrder) == 0)
        {
            // Activates at most one warning: gift for a free item, no-coin when the coin price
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

            // A negative price shows Free with the gift icon, 0 shows the diamond price, and
            // anything else shows the coin price; the mission block below may still override the
            // label.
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
            // The new badge appears only once: when the level is met and any mission is complete,
            // the Notifs key is set to 1 and the outfit notifications are refreshed.
            if (System.Int32.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Notifs_Outfits" + itemOrder) == 0)
            {
                if (PlayerPrefs.GetInt("Mission" + surprise[itemOrder]) == 1 || surprise[itemOrder] == 0)
                {
                    NGUITools.SetActive(Custom.custom.itemNew, true);
                    PlayerPrefs.SetInt("Notifs_Outfits" + itemOrder, 1);
                    NotifsManager.notifs.InitOutfitsNotifs();
                }
                else
                    NGUITools.SetActive(Custom.custom.itemNew, false);
            }
            else
                NGUITools.SetActive(Custom.custom.itemNew, false);

            NGUITools.SetActive(Custom.custom.offButton, false);
            NGUITools.SetActive(Custom.custom.onButton, false);
            // The price reads Free in both mission cases. An incomplete mission also shows a lock,
            // the mission's label and number, and its icon.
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

                // Every surpriseIcon except index 0 is hidden, then the icon at the mission number
                // is shown.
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
            // ItemPurchased plays the boost animation and then redraws through Init, so the boost
            // menu is hidden only once that animation has stopped.
            if(Custom.custom.levelBoostAnimation.isPlaying == false)
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);

            // A worn outfit other than slot 0 shows the on button. After ButtonOff, menuStore is
            // hidden once and the flag is cleared. Any other owned slot shows the off button.
            if (itemOrder == itemInit && itemOrder != 0)
            {
                NGUITools.SetActive(Custom.custom.onButton, true);
                NGUITools.SetActive(Custom.custom.offButton, false);
            }
            else if(Custom.isMenuEnabled)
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
