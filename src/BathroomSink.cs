/*
 * Lets the player browse, buy and select bathroom sink items. A static index picks the entry in
 * each per-item array and the prefab loaded from Resources, and Show redraws the shared
 * Custom.custom panel for it. Purchase and Unlock charge coins or diamonds through Loader.
 * ItemPurchased then saves the owned flag and the selection in PlayerPrefs and calls Init, which
 * reloads the selection and redraws, so the saved values and the screen stay in step.
 */
using UnityEngine;

public class BathroomSink : MonoBehaviour
{   
    /// <summary>
    /// Shared by every BathroomSink because it is static. It holds the index being viewed, not
    /// necessarily the saved one.
    /// </summary>
    public static int itemOrder;
    /// <summary>
    /// Saved selection as Init read it. Show uses it to decide which of onButton and offButton
    /// appears for owned items.
    /// </summary>
    int itemInit;
    public GameObject Parent;
    GameObject Prefab;
    /// <summary>
    /// Taken from levelRequired.Length in Create. It stays zero until Create runs, and the other
    /// arrays are indexed up to items - 1.
    /// </summary>
    public static int items;
    /// <summary>
    /// A negative priceCoin marks a free item, zero marks a diamond price in priceDiamond, and a
    /// positive value is a coin price. OpenNoCoinsMenu rewrites the priceUnlock entry of the viewed
    /// item.
    /// </summary>
    public int[] priceCoin, priceDiamond, priceUnlock, levelRequired;
    public float[] levelBoost;
    public string[] itemName;

    public void Create()
    {
    	items = levelRequired.Length;

        // Creates the saved sink only if no prefab is held yet.
        if(Prefab == null) 
        Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Bathroom/Sink/Sink_" + PlayerPrefs.GetInt("Bathroom_Custom_SinkInit")) as GameObject);
    }

    public void Init()
    {
    	itemInit = PlayerPrefs.GetInt("Bathroom_Custom_SinkInit");
        itemOrder = itemInit;
        Destroy();
        
        Show();
    }

    public void Next()
    {
        Destroy();

        // For items = 4, going forward from 3 clamps to 4 and wraps to 1, so forward steps never
        // show index 0.
        itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);

        if (itemOrder >= items) 
        itemOrder = 1;       

        Show();        
    }

    public void Previous()
    {
        Destroy();

        // For items = 4, going back from 1 reaches 0 and wraps to 3. Index 0 is reached only
        // through ButtonOff or a saved selection of 0.
        itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);  

        if (itemOrder <= 0) 
        itemOrder = items - 1;
        
        Show();
    }    

    public void Purchase()
    {
        // Already-owned items skip payment and are only selected.
        if(PlayerPrefs.GetInt("Bathroom_Custom_Sink" + itemOrder) == 1)
        {
            ItemPurchased();
        }

        else
        {
            // Compares the parsed level label with the item's requirement. If the level is too
            // low, Purchase charges nothing and only fills in the unlock menu.
            if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                if(priceCoin[itemOrder] < 0)
                {
                    ItemFree();
                }

                else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0) 
                {
                    // Marks that the coming Unlock pays diamonds for a coin shortfall.
                    Custom.custom.completeCoins = true;
                    OpenNoCoinsMenu();
                }

                else if(Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
                {
                    // The coin price becomes the amount Loader subtracts, and the item is granted
                    // afterwards.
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
        // Charges the diamond amount in priceUnlock, which may be the value OpenNoCoinsMenu just
        // computed. With too few diamonds, nothing happens.
        if(Loader.diamonds >= priceUnlock[itemOrder]) 
        {
            Loader.diamondsSubstract = priceUnlock[itemOrder];
            Loader.DiamondsImmediate();
            ItemPurchased();

            // After a shortfall payment, the full coin balance is set as the amount to subtract,
            // and the flag is reset.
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
        // Saves index 0 as the selection through the same path as a purchase.
        itemOrder = 0;
        ItemPurchased();
    }

    void OpenUnlockMenu()
    {
        // Toggles the no-diamond warning against the unlock price and shows that price with
        // thousands separators.
        if(Loader.diamonds < priceUnlock[itemOrder]) 
        NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
        else NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);        

        Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;

        Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }

    void OpenNoCoinsMenu()
    {
        // Diamonds due are (price - coins) / 75 + 1, truncated. A price of 500 with 200 coins
        // gives 300 / 75 + 1 = 5, which is stored in priceUnlock for Unlock to charge.
        priceUnlock[itemOrder] = (int)((priceCoin[itemOrder] - Loader.coins)/75f + 1);

        if(Loader.diamonds < priceUnlock[itemOrder]) 
        NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
        else NGUITools.SetActive(Custom.custom.unlockNoCoins, false);        

        Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }

    public void ItemPurchased()
    {
        // The homeDesigner count and the boost grow only on the first purchase of each item.
        if(PlayerPrefs.GetInt("Bathroom_Custom_Sink" + itemOrder) == 0) 
        {
            PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner") + 1);
            PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);

            if(levelBoost[itemOrder] != 0)
            ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
        }

        // Saves only the owned flag and the selection. The notification key is written by Show.
        PlayerPrefs.SetInt("Bathroom_Custom_Sink" + itemOrder, 1);
        PlayerPrefs.SetInt("Bathroom_Custom_SinkInit", itemOrder);

        // GetBoostValue is called after Level_Boost has been saved.
        LevelManager.GetBoostValue();
        
        Init();
    }

    void ItemFree()
    {
        IDManager.customName = "BathroomSink";
    }

    public void Destroy()
    {
        NGUITools.Destroy(Prefab);
        Resources.UnloadUnusedAssets();
    }

    void Show()
    {
        // Loads Sink_<index> from Resources, so asset numbers must line up with array positions.
        Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Bathroom/Sink/Sink_" + itemOrder) as GameObject);

        Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder], true);
       
    	// Unowned items get the price and purchase controls, while owned ones get those hidden and
    	// the on/off buttons shown.
    	if(PlayerPrefs.GetInt("Bathroom_Custom_Sink" + itemOrder) == 0)
        {
            #region NoCoinMenu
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

            // The boost panel is shown only for an item with a non-zero boost, with the value
            // prefixed by a plus sign.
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
            // Negative priceCoin shows the localized Free text with the gift icon, zero shows the
            // diamond price, and positive shows the coin price.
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
            // Marks the notification seen as soon as an unlocked item is first shown, so the new
            // marker appears once.
            if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Bathroom_Notifs_Sink" + itemOrder) == 0)
            {
                PlayerPrefs.SetInt("Bathroom_Notifs_Sink" + itemOrder, 1);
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

            // Keeps the boost panel visible while the purchase animation started in ItemPurchased
            // is still running.
            if(!Custom.custom.levelBoostAnimation.isPlaying)
            NGUITools.SetActive(Custom.custom.levelBoostMenu, false);

            #region Button
            // Owned items show onButton when they are the saved selection other than index 0,
            // neither button at index 0, and offButton otherwise.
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
