/*
 * Runs a browser for bathroom ground items. Create spawns the saved selection, Next and Previous
 * step a shared static index, and Show rebuilds the prefab and the shop panel on Custom.custom for
 * that index. Purchase checks the player's level and the item's price, then either grants the
 * item, opens the unlock or no-coins menu, or charges coins or diamonds; Unlock charges diamonds
 * instead. ItemPurchased saves the owned flag and the selection to PlayerPrefs and calls Init,
 * which rereads the selection, destroys the current prefab and calls Show.
 */
using UnityEngine;

public class BathroomGround : MonoBehaviour
{   
    /// <summary>
    /// Static, so every BathroomGround shares the current index. Init starts it at the saved
    /// selection, and Next, Previous and ButtonOff move it.
    /// </summary>
    public static int itemOrder;
    /// <summary>
    /// The saved selection as Init last read it. Show compares itemOrder with it to choose between
    /// onButton and offButton for owned items.
    /// </summary>
    int itemInit;
    public GameObject Parent;
    GameObject Prefab;
    /// <summary>
    /// Set from levelRequired.Length in Create. Next and Previous wrap on it, so it reads as zero
    /// until Create runs.
    /// </summary>
    public static int items;
    /// <summary>
    /// Every array is indexed by itemOrder, so each needs at least items entries. priceCoin also
    /// picks the currency: below zero the item is free, zero means it is priced in priceDiamond,
    /// and above zero it costs that many coins. OpenNoCoinsMenu can overwrite entries of
    /// priceUnlock.
    /// </summary>
    public int[] priceCoin, priceDiamond, priceUnlock, levelRequired;
    public float[] levelBoost;
    public string[] itemName;

    public void Create()
    {
    	items = levelRequired.Length;

        // Spawns the saved selection only when no prefab exists yet, so repeated Create calls
        // don't stack copies under Parent.
        if(Prefab == null) 
        Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Bathroom/Ground/Ground_" + PlayerPrefs.GetInt("Bathroom_Custom_GroundInit")) as GameObject);
    }

    public void Init()
    {
    	// Reloading the selection here lets Show compare against the value ItemPurchased has just
    	// saved.
    	itemInit = PlayerPrefs.GetInt("Bathroom_Custom_GroundInit");
        itemOrder = itemInit;

        // Destroying first keeps a single prefab under Parent.
        Destroy();
        Show();
    }

    public void Next()
    {
        Destroy();

        // With items = 5, stepping from index 4 clamps to 5, which is not below items, so the
        // index wraps to 1. Stepping forward never lands on index 0.
        itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);

        if (itemOrder >= items) 
        itemOrder = 1;       

        Show();        
    }

    public void Previous()
    {
        Destroy();

        // With items = 5, stepping back from index 1 gives 0, which wraps to 4. Stepping backward
        // also skips index 0, which only ButtonOff selects.
        itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);  

        if (itemOrder <= 0) 
        itemOrder = items - 1;
        
        Show();
    }    

    public void Purchase()
    {
        // An owned item is reselected through ItemPurchased at no charge.
        if(PlayerPrefs.GetInt("Bathroom_Custom_Ground" + itemOrder) == 1)
        {
            ItemPurchased();
        }

        else
        {
            // The level comes from parsing the level label's text, so that text must be a plain
            // integer. Below the required level, the unlock menu is filled in instead.
            if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                // The branches run in order: free item, then too few coins, then a coin payment.
                // The diamond branch is reached only when priceCoin is zero, and if diamonds are
                // short there, nothing changes.
                if(priceCoin[itemOrder] < 0)
                {
                    // ItemFree only records this class's name in IDManager.customName; it does not
                    // mark the item owned.
                    ItemFree();
                }

                else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0) 
                {
                    // The flag tells Unlock that its diamond payment stands in for missing coins.
                    Custom.custom.completeCoins = true;
                    OpenNoCoinsMenu();
                }

                else if(Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
                {
                    Loader.coinsSubstract = priceCoin[itemOrder];
                    Loader.CoinsImmediate();
                    ItemPurchased();
                }

                else if(Loader.diamonds >= priceDiamond[itemOrder]) 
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
    }

    public void Unlock()
    {
        // Charges priceUnlock in diamonds; with too few diamonds nothing changes. After the
        // no-coins menu, this entry holds the amount computed by OpenNoCoinsMenu.
        if(Loader.diamonds >= priceUnlock[itemOrder]) 
        {
            Loader.diamondsSubstract = priceUnlock[itemOrder];
            Loader.DiamondsImmediate();
            ItemPurchased();

            // When the unlock covered a coin shortfall, the whole coin balance is passed as the
            // amount to subtract, and the flag is cleared.
            if(Custom.custom.completeCoins)
            {
                Custom.custom.completeCoins = false;
                Loader.coinsSubstract = Loader.coins;
                Loader.CoinsImmediate();                
            }
        }
    }

    public void ButtonOff()
    {
        // Selects index 0 and stores it like a purchase. If index 0 was not yet flagged owned, the
        // first-time branch in ItemPurchased also runs.
        itemOrder = 0;
        ItemPurchased();
    }

    void OpenUnlockMenu()
    {
        if(Loader.diamonds < priceUnlock[itemOrder]) 
        NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
        else NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);        

        // Copies the level text that Show last wrote for this item.
        Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;

        Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }

    void OpenNoCoinsMenu()
    {
        // Converts the coin shortfall into diamonds at 75 coins each plus one, truncated. For
        // example, a price of 1000 with 400 coins gives 600 / 75 + 1 = 9. The result replaces
        // priceUnlock for this item, and Unlock then charges it.
        priceUnlock[itemOrder] = (int)((priceCoin[itemOrder] - Loader.coins)/75f + 1);

        if(Loader.diamonds < priceUnlock[itemOrder]) 
        NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
        else NGUITools.SetActive(Custom.custom.unlockNoCoins, false);        

        Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }

    public void ItemPurchased()
    {
        // Only an item not yet flagged owned adds to homeDesigner and to the boost, so reselecting
        // an owned item changes neither.
        if(PlayerPrefs.GetInt("Bathroom_Custom_Ground" + itemOrder) == 0) 
        {
            PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner") + 1);
            // Saves LevelManager.boost plus this item's boost; GetBoostValue is called below,
            // after the flags are written.
            PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);

            if(levelBoost[itemOrder] != 0)
            ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
        }

        // Marks the item owned, makes it the saved selection and flags its notification as seen.
        // Init then redraws from these values.
        PlayerPrefs.SetInt("Bathroom_Custom_Ground" + itemOrder, 1);
        PlayerPrefs.SetInt("Bathroom_Custom_GroundInit", itemOrder);
        PlayerPrefs.SetInt("Bathroom_Notifs_Ground" + itemOrder, 1);

        LevelManager.GetBoostValue();
        
        Init();
    }

    void ItemFree()
    {
        IDManager.customName = "BathroomGround";
    }

    public void Destroy()
    {
        NGUITools.Destroy(Prefab);
        // Releases assets left unreferenced once the prefab is gone.
        Resources.UnloadUnusedAssets();
    }

    void Show()
    {
        // Prefabs load by index from Ground_<index>, so asset numbering must match the array
        // indices.
        Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Bathroom/Ground/Ground_" + itemOrder) as GameObject);

        Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder], true);
       
    	if(PlayerPrefs.GetInt("Bathroom_Custom_Ground" + itemOrder) == 0)
        {
            #region NoCoinMenu
            // Shows one of the gift, no-coin and no-diamond notices, or none when the item is
            // affordable.
            if(priceCoin[itemOrder] < 0) 
            {
                NGUITools.SetActive(Custom.custom.customNoCoin, false);
                NGUITools.SetActive(Custom.custom.customNoDiamond, false);
                NGUITools.SetActive(Custom.custom.customGift, true);

            }

            else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0) 
            {
                NGUITools.SetActive(Custom.custom.customNoCoin, true);
                NGUITools.SetActive(Custom.custom.customNoDiamond, false);
                NGUITools.SetActive(Custom.custom.customGift, false);
            }

            else if(priceCoin[itemOrder] == 0 && Loader.diamonds < priceDiamond[itemOrder]) 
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
            #endregion

            Custom.custom.priceLabel.enabled = true; 
            NGUITools.SetActive(Custom.custom.purchaseButton, true);

            // The boost panel is shown for an item with a boost and hidden for one without.
            if(levelBoost[itemOrder] != 0)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
                Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder];
            }
            else
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }

            #region potShowPrice            
            // The price display follows the priceCoin encoding: negative shows the localized Free
            // text, zero shows the diamond price, and positive shows the coin price, with
            // thousands separators.
            if(priceCoin[itemOrder] < 0) 
            {
                Custom.custom.priceLabel.text = Localization.Get("Free", true);

                Custom.custom.diamondIcon.enabled = false;
                Custom.custom.coinIcon.enabled = false;
                Custom.custom.giftIcon.enabled = true;
                Custom.custom.lockIcon.enabled = false;
            }

            else if(priceCoin[itemOrder] == 0) 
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
            #endregion

            #region levelRequired
            if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]) 
            NGUITools.SetActive(Custom.custom.levelRequiredButton, false);

            else
            {
                NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
                Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
            }
            #endregion

            #region itemNewNotifs
            // The new marker appears only the first time an unlocked item is shown, because its
            // notification key is set to 1 at once.
            if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Bathroom_Notifs_Ground" + itemOrder) == 0)
            {
                PlayerPrefs.SetInt("Bathroom_Notifs_Ground" + itemOrder, 1);
                NGUITools.SetActive(Custom.custom.itemNew, true);
            }

            else NGUITools.SetActive(Custom.custom.itemNew, false);
            #endregion

            #region Button
            NGUITools.SetActive(Custom.custom.offButton, false);
            NGUITools.SetActive(Custom.custom.onButton, false);
            #endregion  
        }

        else
        {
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

            // Leaves the boost panel up while the purchase animation started in ItemPurchased is
            // still playing, since Init reaches this point right after that call.
            if(!Custom.custom.levelBoostAnimation.isPlaying)
            NGUITools.SetActive(Custom.custom.levelBoostMenu, false);

            #region Button
            // For an owned item, onButton shows when it is the saved selection and not index 0.
            // Index 0 shows neither button, and any other owned item shows offButton.
            if(itemOrder == itemInit && itemOrder != 0) 
            {
                NGUITools.SetActive(Custom.custom.onButton, true);
                NGUITools.SetActive(Custom.custom.offButton, false);
            }

            else if(itemOrder == 0) 
            {
                NGUITools.SetActive(Custom.custom.onButton, false);
                NGUITools.SetActive(Custom.custom.offButton, false);
            }

            else
            {
                NGUITools.SetActive(Custom.custom.onButton, false);
                NGUITools.SetActive(Custom.custom.offButton, true);
            }
            #endregion       	
        }       
    }
}
