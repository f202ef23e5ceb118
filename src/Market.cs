/*
 * Runs a paged shop menu: the `market` array holds category pages, one shown at a time, and Next
 * and Previous step through them, wrapping at both ends. Each step hides every page, moves the
 * static marketOrder index, and shows or hides a lock overlay by comparing the level label with
 * marketLevelRequired. It then calls InitMarket so the chosen page's Init resets the shared
 * warning objects before that page is activated. Awake publishes the inspector-assigned warnings
 * and the level table as statics, which the category classes read through Market.
 */
using UnityEngine;

public class Market : MonoBehaviour {
    public GameObject noCoin1GO;
    public GameObject noCoin2GO;
    public GameObject noCoin3GO;
    /// <summary>
    /// Static copies set in Awake. The category classes toggle them as Market.noCoin1 and so on, so
    /// they stay null until some Market has run Awake.
    /// </summary>
    public static GameObject noCoin1;
    public static GameObject noCoin2;
    public static GameObject noCoin3;

    public GameObject noDiamonds1GO;
    public GameObject noDiamonds2GO;
    public GameObject noDiamonds3GO;
    public GameObject noDiamonds4GO;
    public GameObject noDiamonds5GO;
    public static GameObject noDiamonds1;
    public static GameObject noDiamonds2;
    public static GameObject noDiamonds3;
    public static GameObject noDiamonds4;
    public static GameObject noDiamonds5;

    public GameObject[] market;

    /// <summary>
    /// Static, so it is shared by every Market instance. As a static int it starts at 0, which
    /// InitMarket maps to the fruit page.
    /// </summary>
    public static int marketOrder;
    public int[] marketLevelRequiredGO;
    /// <summary>
    /// Minimum level for each page, indexed by marketOrder. It needs at least as many entries as
    /// market, or the lookups in Next and Previous throw.
    /// </summary>
    public static int[] marketLevelRequired;
    public GameObject lockMenu;
    public UILabel lockMenuLevelRequired;

    public GameObject newMarketUnlock;

    public MarketFruit marketFruit;
    public MarketVegetable marketVegetable;
    public MarketDrink marketDrink;
    public MarketCandy marketCandy;
    public MarketDessert marketDessert;
    public MarketFastFood marketFastFood;
    public MarketSpecial marketSpecial;
    public MarketPotion marketPotion;

    void Awake()
    {
        noCoin1 = noCoin1GO;
        noCoin2 = noCoin2GO;
        noCoin3 = noCoin3GO;
        noDiamonds1 = noDiamonds1GO;
        noDiamonds2 = noDiamonds2GO;
        noDiamonds3 = noDiamonds3GO;
        noDiamonds4 = noDiamonds4GO;
        noDiamonds5 = noDiamonds5GO;
        marketLevelRequired = marketLevelRequiredGO;
    }

    /// <summary>
    /// Refreshes the current page only. It neither hides other pages nor updates the lock overlay.
    /// </summary>
    public void Init()
    {
        InitMarket();
    }

    public void Next()
    {
        // Toggles
        for (int i = 0; i < market.Length; i++)
        {
            if(market[i].activeSelf)
            {
                NGUITools.SetActive(market[i], false);
            }
        }

        // With 8 pages and marketOrder 7, the sum 8 lies inside the clamp range, and the check
        // below wraps it to 0. Next from the last page therefore returns to the first.
        marketOrder = Mathf.Clamp(marketOrder + 1, -1, market.Length);
        if (marketOrder >= market.Length)
        {
            marketOrder = 0;
        }

        // int.Parse throws FormatException unless the label holds an integer. At level 5 against a
        // requirement of 10, the overlay shows and reads 10. At level 10 or more it hides. The
        // page is activated in both cases.
        if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[marketOrder])
        {
            NGUITools.SetActive(lockMenu, false);
        }
        else
        {
            NGUITools.SetActive(lockMenu, true);
            lockMenuLevelRequired.text = marketLevelRequired[marketOrder].ToString();
        }

        InitMarket();
        NGUITools.SetActive(market[marketOrder], true);
    }

    public void Previous()
    {
        // Toggles
        for (int i = 0; i < market.Length; i++)
        {
            if (market[i].activeSelf)
            {
                NGUITools.SetActive(market[i], false);
            }
        }
        
        // Stepping back from 0 gives -1, which the check below turns into market.Length - 1, so
        // Previous from the first page lands on the last.
        marketOrder = Mathf.Clamp(marketOrder - 1, -1, market.Length);
        if (marketOrder < 0)
        {
            marketOrder = market.Length - 1;
        }

        if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[marketOrder])
        {
            NGUITools.SetActive(lockMenu, false);
        }
        else
        {
            NGUITools.SetActive(lockMenu, true);
            lockMenuLevelRequired.text = marketLevelRequired[marketOrder].ToString();
        }

        // InitMarket runs before the page is activated, so its warnings are already set when the
        // page appears.
        InitMarket();
        NGUITools.SetActive(market[marketOrder], true);
    }

    /// <summary>
    /// Maps marketOrder 0 to 7 onto the eight category controllers. Any other value matches no case
    /// and leaves the badge as it was.
    /// </summary>
    private void InitMarket()
    {
        switch(marketOrder)
        {
            // The first and last pages never show the new-market badge.
            case 0:
                marketFruit.Init();
                NGUITools.SetActive(newMarketUnlock, false);
                break;
            case 1:
                marketVegetable.Init();
                
                
                // The badge shows only on the first visit after the level is reached.
                // PlayerPrefs.GetInt returns 0 for a missing key, and the key is then set to 1, so
                // later visits take the else branch and hide the badge. Visits while the page is
                // still locked leave the key at 0.
                if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[marketOrder] && PlayerPrefs.GetInt("Market1_Notifs") == 0)
                {
                    NGUITools.SetActive(newMarketUnlock, true);
                    PlayerPrefs.SetInt("Market1_Notifs", 1);
                }
                else
                {
                    NGUITools.SetActive(newMarketUnlock, false);
                }
                
                break;
            case 2:
                marketDrink.Init();
                
                
                    if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[marketOrder] && PlayerPrefs.GetInt("Market2_Notifs") == 0)
                    {
                        NGUITools.SetActive(newMarketUnlock, true);
                        PlayerPrefs.SetInt("Market2_Notifs", 1);
                    }
                    else
                    {
                        NGUITools.SetActive(newMarketUnlock, false);
                    }
                
                break;
            case 3:
                marketCandy.Init();
                
                
                
                    if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[marketOrder] && PlayerPrefs.GetInt("Market3_Notifs") == 0)
                    {
                        NGUITools.SetActive(newMarketUnlock, true);
                        PlayerPrefs.SetInt("Market3_Notifs", 1);
                    }
                    else
                    {
                        NGUITools.SetActive(newMarketUnlock, false);
                    }
                
                break;
            case 4:
                marketDessert.Init();
                
                
                    if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[marketOrder] && PlayerPrefs.GetInt("Market4_Notifs") == 0)
                    {
                        NGUITools.SetActive(newMarketUnlock, true);
                        PlayerPrefs.SetInt("Market4_Notifs", 1);
                    }
                    else
                    {
                        NGUITools.SetActive(newMarketUnlock, false);
                    }
                
                break;
            case 5:
                marketFastFood.Init();
                
                
                    if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[marketOrder] && PlayerPrefs.GetInt("Market5_Notifs") == 0)
                    {
                        NGUITools.SetActive(newMarketUnlock, true);
                        PlayerPrefs.SetInt("Market5_Notifs", 1);
                    }
                    else
                    {
                        NGUITools.SetActive(newMarketUnlock, false);
                    }
                
                break;
            case 6:
                marketSpecial.Init();
                
                
                    if (int.Parse(Loader.levelCurrentLabel.text) >= marketLevelRequired[marketOrder] && PlayerPrefs.GetInt("Market6_Notifs") == 0)
                    {
                        NGUITools.SetActive(newMarketUnlock, true);
                        PlayerPrefs.SetInt("Market6_Notifs", 1);
                    }
                    else
                    {
                        NGUITools.SetActive(newMarketUnlock, false);
                    }
                
                break;
            // This page charges diamonds rather than coins.
            case 7:
                marketPotion.Init();
                NGUITools.SetActive(newMarketUnlock, false);
                break;
        }
    }
}
