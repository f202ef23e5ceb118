/*
 * Computes the red-dot counts for the game's menus and shows or hides each badge to match. Counts
 * come from the current level read off Loader.levelCurrentLabel, per-item unlock levels, and
 * PlayerPrefs flags that mark an item's notification as seen or its mission as done. Per-category
 * counts in static fields feed group totals for dressing, living decor, market and album.
 * InitShopLivingNotifs adds those totals into the shop badge, so it must run after them. The
 * dressing and decor totals are cached behind static flags, and any single category refresh clears
 * those flags.
 */
using UnityEngine;

public class NotifsManager : MonoBehaviour {

    /// <summary>
    /// Parallel with shopLabel: the badge at index i shows the text of shopLabel[i], so shopLabel
    /// needs at least shop.Length entries.
    /// </summary>
    public GameObject[] shop;
    public UILabel[] shopLabel;
    
    public GameObject skins;
    public UILabel skinsLabel;
    /// <summary>
    /// Category counts are static, so they keep their values across scene objects;
    /// InitDressingNotifs sums them into dressingCount.
    /// </summary>
    public static int skinsCount;
    
    public GameObject eyes;
    public UILabel eyesLabel;
    public static int eyesCount;
    
    public GameObject hats;
    public UILabel hatsLabel;
    public static int hatsCount;
    
    public GameObject outfits;
    public UILabel outfitsLabel;
    public static int outfitsCount;
    
    public GameObject glasses;
    public UILabel glassesLabel;
    public static int glassesCount;
    
    public GameObject shoes;
    public UILabel shoesLabel;
    public static int shoesCount;
    
    public GameObject paintings;
    public UILabel paintingsLabel;
    public static int paintingsCount;
    
    public GameObject ears;
    public UILabel earsLabel;
    public static int earsCount;
    
    public GameObject collars;
    public UILabel collarsLabel;
    public static int collarsCount;
    
    public GameObject costumes;
    public UILabel costumesLabel;
    public static int costumesCount;
    
    public GameObject hairs;
    public UILabel hairsLabel;
    public static int hairsCount;

    public GameObject skyLiving;
    public UILabel skyLivingLabel;
    public static int skyLivingCount;

    public GameObject wheel;
    public GameObject travel;
    public GameObject achievement;
    
    public GameObject[] casino;
    /// <summary>
    /// market and marketLabel are parallel arrays in the same way as shop and shopLabel.
    /// </summary>
    public GameObject[] market;
    public UILabel[] marketLabel;
    public static int marketCount;

    /// <summary>
    /// The decor loops run to decoLivingLabel.Length and use that index into decoLiving, so
    /// decoLiving needs at least as many entries as decoLivingLabel.
    /// </summary>
    public GameObject[] decoLiving;
    public UILabel[] decoLivingLabel;
    public static int decoLivingCount;

    public GameObject[] dressing;
    public UILabel[] dressingLabel;
    public static int dressingCount;

    public GameObject[] album;
    public UILabel[] albumLabel;
    public static int albumCount;

    /// <summary>
    /// Supplies the per-item levelRequired and surprise arrays for the sky and every dressing
    /// category.
    /// </summary>
    public Custom custom;
    
    public NotifsManager notifsGO;
    /// <summary>
    /// Awake copies the inspector-assigned notifsGO here, so other scripts can reach this instance
    /// through the class.
    /// </summary>
    public static NotifsManager notifs;
    /// <summary>
    /// While true, InitDressingNotifs and InitDecoLivingNotifs skip recomputing; each category
    /// refresh sets its own flag back to false.
    /// </summary>
    public static bool isDressingInit;
    public static bool isDecoLivingInit;
    public static int shopCount = 0;
  
    void Awake()
    {
        notifs = notifsGO;
    }

    void Start()
    {
        // Static flags keep their values from earlier scenes, so clearing them first forces the
        // call below to recompute the dressing and decor totals.
        Init();

        InitShopNotifs();
    }

    public static void Init()
    {
        isDressingInit = false;
        isDecoLivingInit = false;
    }
    
    public void InitShopNotifs()
    {
        InitTravelNotifs();
        InitCasinoNotifs();
        InitDressingNotifs();
        InitMarketNotifs();
        InitDecoLivingNotifs();
        InitAlbumNotifs();
        // Runs last because it sums marketCount, albumCount, dressingCount and decoLivingCount set
        // by the calls above; with market 2, album 1, dressing 0 and decor 3, every shop badge
        // reads 6.
        InitShopLivingNotifs();
    }

    public void InitShopLivingNotifs()
    {
        // The shop badges hide only when all four totals are zero.
        if (marketCount+albumCount+dressingCount+decoLivingCount == 0)
        {
            for (int i = 0; i < shop.Length; i++)
            {
                NGUITools.SetActive(shop[i], false);
            }
        }
        else
        {
            for (int i = 0; i < shop.Length; i++)
            {
                NGUITools.SetActive(shop[i], true);
                shopLabel[i].text = (marketCount + albumCount + dressingCount + decoLivingCount).ToString();
            }
        }
    }

    public void InitMarketNotifs()
    {
        // Reset first because each check below only increments.
        marketCount = 0;
        // int.Parse throws if the level label is not plain integer text. PlayerPrefs.GetInt
        // returns 0 for a missing key, so a tier counts as new until its Market<N>_Notifs flag is
        // saved nonzero.
        if (int.Parse(Loader.levelCurrentLabel.text) >= Market.marketLevelRequired[2] && PlayerPrefs.GetInt("Market2_Notifs") == 0)
        {
            // Only tiers 2 through 6 are checked, so Market.marketLevelRequired needs at least
            // seven entries.
            marketCount++;
        }
        if (int.Parse(Loader.levelCurrentLabel.text) >= Market.marketLevelRequired[3] && PlayerPrefs.GetInt("Market3_Notifs") == 0)
        {
            marketCount++;
        }
        if (int.Parse(Loader.levelCurrentLabel.text) >= Market.marketLevelRequired[4] && PlayerPrefs.GetInt("Market4_Notifs") == 0)
        {
            marketCount++;
        }
        if (int.Parse(Loader.levelCurrentLabel.text) >= Market.marketLevelRequired[5] && PlayerPrefs.GetInt("Market5_Notifs") == 0)
        {
            marketCount++;
        }
        if (int.Parse(Loader.levelCurrentLabel.text) >= Market.marketLevelRequired[6] && PlayerPrefs.GetInt("Market6_Notifs") == 0)
        {
            marketCount++;
        }
        
        
        // For example, at level 10, with tiers 2 and 3 unlocked at 5 and 8, tiers 4 to 6 above 10
        // and no flags saved, marketCount ends at 2.
        if (marketCount == 0)
        {
            for (int i = 0; i < market.Length; i++)
            {
                NGUITools.SetActive(market[i], false);
            }
        }
        else
        {
            for (int i = 0; i < market.Length; i++)
            {
                NGUITools.SetActive(market[i], true);
                marketLabel[i].text = marketCount.ToString();
            }
        }
    }

    public void InitTravelNotifs()
    {
        // The travel dot shows when TravelCount is 0 or missing, or when Travel_Like_Bonus holds
        // any nonzero value.
        if (PlayerPrefs.GetInt("TravelCount") == 0 || PlayerPrefs.GetInt("Travel_Like_Bonus") != 0)
        {
            NGUITools.SetActive(travel, true);
        }
        else
        {
            NGUITools.SetActive(travel, false);
        }
    }

    public void InitCasinoNotifs()
    {
        // The achievement dot stays on until Achievement_Notifs is saved as something other than
        // 0.
        if (PlayerPrefs.GetInt("Achievement_Notifs") == 0)
        {
            NGUITools.SetActive(achievement, true);
        }
        else
        {
            NGUITools.SetActive(achievement, false);
        }

        if (PlayerPrefs.GetInt("WheelCount") == 0)
        {
            NGUITools.SetActive(wheel, true);
        }
        else
        {
            NGUITools.SetActive(wheel, false);
        }

        // Reads the states set just above, so both dot updates must stay before this check.
        // activeSelf ignores parent objects, so a hidden parent panel does not hide the casino
        // badges.
        if (achievement.activeSelf || wheel.activeSelf)
        {
            for (int i = 0; i < casino.Length; i++)
            {
                NGUITools.SetActive(casino[i], true);
            }
        }
        else
        {
            for (int i = 0; i < casino.Length; i++)
            {
                NGUITools.SetActive(casino[i], false);
            }
        }
    }

    public void InitAlbumNotifs()
    {
        // The stored sticker count is shown unchanged; a missing key reads 0 and hides the album
        // badges.
        albumCount = PlayerPrefs.GetInt("Stickers_Won");
        if (albumCount == 0)
        {
            for (int i = 0; i < album.Length; i++)
            {
                NGUITools.SetActive(album[i], false);
            }
        }
        else
        {
            for (int i = 0; i < album.Length; i++)
            {
                albumLabel[i].text = albumCount.ToString();
                NGUITools.SetActive(album[i], true);
            }
        }
    }

    public void InitDressingNotifs()
    {
        // Repeated calls reuse the cached dressingCount until Init or a category refresh clears
        // isDressingInit.
        if (!isDressingInit)
        {
          
           InitHatsNotifs();
           InitOutfitsNotifs();
           InitEyesNotifs();
           InitSkinsNotifs();
           InitGlassesNotifs();
           InitShoesNotifs();
           InitPaintingsNotifs();
           InitEarsNotifs();
           InitCollarsNotifs();
           InitCostumesNotifs();
           InitHairsNotifs();
              
           // Adds all eleven category counts; for example, 2 hats, 1 shoes and 0 in every other
           // category gives 3.
           dressingCount = hatsCount + outfitsCount + eyesCount + skinsCount + glassesCount + shoesCount + paintingsCount + earsCount + collarsCount + costumesCount + hairsCount; 
             
           if (dressingCount == 0)
           {
               for (int i = 0; i < dressing.Length; i++)
               {
                   NGUITools.SetActive(dressing[i], false);
               }
           }
           else
           {
               for (int i = 0; i < dressing.Length; i++)
               {
                   dressingLabel[i].text = dressingCount.ToString();
                   NGUITools.SetActive(dressing[i], true);
               }
           }
           
           // Set only after the category calls, because each of them clears the flag when it
           // starts.
           isDressingInit = true;
        }
    }
    
    public void InitDecoLivingNotifs()
    {
        // Repeated calls reuse the cached decor total until Init or InitSkyLivingNotifs clears
        // isDecoLivingInit.
        if (!isDecoLivingInit)
        {
            InitSkyLivingNotifs();
            
            // Sky is the only decor category counted here, so the decor total equals
            // skyLivingCount.
            decoLivingCount = skyLivingCount;
            
            if (decoLivingCount == 0)
            {
                for (int i = 0; i < decoLivingLabel.Length; i++)
                {
                    NGUITools.SetActive(decoLiving[i], false);
                }
            }
            else
            {
                for (int i = 0; i < decoLivingLabel.Length; i++)
                {
                    decoLivingLabel[i].text = decoLivingCount.ToString();
                    NGUITools.SetActive(decoLiving[i], true);
                }
            }

            // Set only after InitSkyLivingNotifs, which clears the flag when it starts.
            isDecoLivingInit = true;
        }
    }

    public void InitSkyLivingNotifs()
    {
        // Clears the decor cache, so calling this method on its own makes the next
        // InitDecoLivingNotifs recompute the total.
        isDecoLivingInit = false;
        skyLivingCount = 0;
        // Item i counts when the level reaches levelRequired[i], its Living_Notifs_Sky<i> flag is
        // still 0 or missing, and either surprise[i] is 0 or that mission's Mission<id> flag
        // equals 1. The surprise array must be at least as long as levelRequired.
        for (int i = 0; i < custom.livingSky.levelRequired.Length; i++)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.livingSky.levelRequired[i] && PlayerPrefs.GetInt("Living_Notifs_Sky"+i) == 0)
            {
                if (custom.livingSky.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.livingSky.surprise[i]) == 1)
                {
                    skyLivingCount++;
                    // The label is rewritten on every hit, so after the loop it holds the final
                    // count.
                    skyLivingLabel.text = skyLivingCount.ToString();
                    NGUITools.SetActive(skyLiving, true);
                }
            }
        }
        
        // The loop can only show the dot, so this step hides it when nothing qualified.
        if (skyLivingCount == 0)
        {
            NGUITools.SetActive(skyLiving, false);
        }
        else
        {
            NGUITools.SetActive(skyLiving, true);
        }
    }

    /// <summary>
    /// Uses the same rule as the sky refresh, with Notifs_Hats&lt;i&gt; as the seen flag. For
    /// example: level 6, levelRequired {1, 5, 9}, surprise {0, 3, 0}, no flags saved and Mission3 =
    /// 1 give hatsCount 2, because item 2 is still locked.
    /// </summary>
    public void InitHatsNotifs()
    {
        // Clearing the flag means that calling this method on its own makes the next
        // InitDressingNotifs recompute dressingCount instead of reusing it.
        isDressingInit = false;
        hatsCount = 0;
        for (int i = 0; i < custom.dressingHats.levelRequired.Length; i++)
        {
            // The level label is parsed again on every iteration, and a label that is not an
            // integer throws here.
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingHats.levelRequired[i] && PlayerPrefs.GetInt("Notifs_Hats"+i) == 0)
            {
                // A surprise id of 0 means there is no mission gate; any other id needs
                // Mission<id> saved as exactly 1.
                if (custom.dressingHats.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.dressingHats.surprise[i]) == 1)
                {
                    hatsCount++;
                    hatsLabel.text = hatsCount.ToString();
                    NGUITools.SetActive(hats, true);
                }
            }
        }
        
        if (hatsCount == 0)
        {
            NGUITools.SetActive(hats, false);
        }
        else
        {
            NGUITools.SetActive(hats, true);
        }
    } 
    
    /// <summary>
    /// Counts outfits by the hats rule, using dressingOutfits data and Notifs_Outfits&lt;i&gt; as
    /// the seen flag.
    /// </summary>
    public void InitOutfitsNotifs()
    {
        isDressingInit = false;
        
        outfitsCount = 0;
        for (int i = 0; i < custom.dressingOutfits.levelRequired.Length; i++)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingOutfits.levelRequired[i] && PlayerPrefs.GetInt("Notifs_Outfits"+i) == 0)
            {
                if (custom.dressingOutfits.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.dressingOutfits.surprise[i]) == 1)
                {
                    outfitsCount++;
                    outfitsLabel.text = outfitsCount.ToString();
                    NGUITools.SetActive(outfits, true);
                }
            }
        }
        
        if (outfitsCount == 0)
        {
            NGUITools.SetActive(outfits, false);
        }
        else
        {
            NGUITools.SetActive(outfits, true);
        }
    }

    /// <summary>
    /// Counts eyes by the hats rule, using dressingEyes data and Notifs_Eyes&lt;i&gt; as the seen
    /// flag.
    /// </summary>
    public void InitEyesNotifs()
    {
        isDressingInit = false;
        
        eyesCount = 0;
        for (int i = 0; i < custom.dressingEyes.levelRequired.Length; i++)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingEyes.levelRequired[i] && PlayerPrefs.GetInt("Notifs_Eyes"+i) == 0)
            {
                if (custom.dressingEyes.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.dressingEyes.surprise[i]) == 1)
                {
                    eyesCount++;
                    eyesLabel.text = eyesCount.ToString();
                    NGUITools.SetActive(eyes, true);
                }
            }
        }
        
        if (eyesCount == 0)
        {
            NGUITools.SetActive(eyes, false);
        }
        else
        {
            NGUITools.SetActive(eyes, true);
        }
        
    }

    /// <summary>
    /// Counts skins by the hats rule, using dressingSkins data and Notifs_Skins&lt;i&gt; as the
    /// seen flag.
    /// </summary>
    public void InitSkinsNotifs()
    {
        isDressingInit = false;
        
        skinsCount = 0;
        for (int i = 0; i < custom.dressingSkins.levelRequired.Length; i++)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingSkins.levelRequired[i] && PlayerPrefs.GetInt("Notifs_Skins"+i) == 0)
            {
                if (custom.dressingSkins.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.dressingSkins.surprise[i]) == 1)
                {
                    skinsCount++;
                    skinsLabel.text = skinsCount.ToString();
                    NGUITools.SetActive(skins, true);
                }
            }
        }
        
        if (skinsCount == 0)
        {
            NGUITools.SetActive(skins, false);
        }
        else
        {
            NGUITools.SetActive(skins, true);
        }
    }
    
    /// <summary>
    /// Counts glasses by the hats rule, using dressingGlasses data and Notifs_Glasses&lt;i&gt; as
    /// the seen flag.
    /// </summary>
    public void InitGlassesNotifs()
    {
        isDressingInit = false;
        
        glassesCount = 0;
        for (int i = 0; i < custom.dressingGlasses.levelRequired.Length; i++)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingGlasses.levelRequired[i] && PlayerPrefs.GetInt("Notifs_Glasses"+i) == 0)
            {
                if (custom.dressingGlasses.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.dressingGlasses.surprise[i]) == 1)
                {
                    glassesCount++;
                    glassesLabel.text = glassesCount.ToString();
                    NGUITools.SetActive(glasses, true);
                }
            }
        }

        if (glassesCount == 0)
        {
            NGUITools.SetActive(glasses, false);
        } 
        else
        {
            NGUITools.SetActive(glasses, true);
        }
    }

    /// <summary>
    /// Counts shoes by the hats rule, using dressingShoes data and Notifs_Shoes&lt;i&gt; as the
    /// seen flag.
    /// </summary>
    public void InitShoesNotifs()
    {
        isDressingInit = false;
        
        shoesCount = 0;
        for (int i = 0; i < custom.dressingShoes.levelRequired.Length; i++)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingShoes.levelRequired[i] && PlayerPrefs.GetInt("Notifs_Shoes"+i) == 0)
            {
                if (custom.dressingShoes.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.dressingShoes.surprise[i]) == 1)
                {
                    shoesCount++;
                    shoesLabel.text = shoesCount.ToString();
                    NGUITools.SetActive(shoes, true);
                }
            }
        }
        
        if (shoesCount == 0)
        {
            NGUITools.SetActive(shoes, false);
        }
        else
        {
            NGUITools.SetActive(shoes, true);
        }
    }

    /// <summary>
    /// Counts paintings by the hats rule, using dressingPaintings data and
    /// Notifs_Paintings&lt;i&gt; as the seen flag, and adds them to the dressing total.
    /// </summary>
    public void InitPaintingsNotifs()
    {
        isDressingInit = false;
        
        paintingsCount = 0;
        for (int i = 0; i < custom.dressingPaintings.levelRequired.Length; i++)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingPaintings.levelRequired[i] && PlayerPrefs.GetInt("Notifs_Paintings"+i) == 0)
            {
                if (custom.dressingPaintings.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.dressingPaintings.surprise[i]) == 1)
                {
                    paintingsCount++;
                    paintingsLabel.text = paintingsCount.ToString();
                    NGUITools.SetActive(paintings, true);
                }
            }
        }

        if (paintingsCount == 0)
        {
            NGUITools.SetActive(paintings, false);
        }
        else
        {
            NGUITools.SetActive(paintings, true);
        }
    }
    
    /// <summary>
    /// Counts ears by the hats rule, using dressingEars data and Notifs_Ears&lt;i&gt; as the seen
    /// flag.
    /// </summary>
    public void InitEarsNotifs()
    {
        isDressingInit = false;
        
        earsCount = 0;
        for (int i = 0; i < custom.dressingEars.levelRequired.Length; i++)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingEars.levelRequired[i] && PlayerPrefs.GetInt("Notifs_Ears"+i) == 0)
            {
                if (custom.dressingEars.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.dressingEars.surprise[i]) == 1)
                {
                    earsCount++;
                    earsLabel.text = earsCount.ToString();
                    NGUITools.SetActive(ears, true);
                }
            }
        }

        if (earsCount == 0)
        {
            NGUITools.SetActive(ears, false);
        }
        else
        {
            NGUITools.SetActive(ears, true);
        }
    }

    /// <summary>
    /// Counts collars by the hats rule, using dressingCollars data and Notifs_Collars&lt;i&gt; as
    /// the seen flag.
    /// </summary>
    public void InitCollarsNotifs()
    {
        isDressingInit = false;
        
        collarsCount = 0;
        for (int i = 0; i < custom.dressingCollars.levelRequired.Length; i++)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingCollars.levelRequired[i] && PlayerPrefs.GetInt("Notifs_Collars"+i) == 0)
            {
                if (custom.dressingCollars.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.dressingCollars.surprise[i]) == 1)
                {
                    collarsCount++;
                    collarsLabel.text = collarsCount.ToString();
                    NGUITools.SetActive(collars, true);
                }
            }
        }

        if (collarsCount == 0)
        {
            NGUITools.SetActive(collars, false);
        }
        else
        {
            NGUITools.SetActive(collars, true);
        }
    }

    /// <summary>
    /// Counts costumes by the hats rule, using dressingCostumes data and Notifs_Costumes&lt;i&gt;
    /// as the seen flag.
    /// </summary>
    public void InitCostumesNotifs()
    {
        isDressingInit = false;
        
        costumesCount = 0;
        for (int i = 0; i < custom.dressingCostumes.levelRequired.Length; i++)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingCostumes.levelRequired[i] && PlayerPrefs.GetInt("Notifs_Costumes"+i) == 0)
            {
                if (custom.dressingCostumes.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.dressingCostumes.surprise[i]) == 1)
                {
                    costumesCount++;
                    costumesLabel.text = costumesCount.ToString();
                    NGUITools.SetActive(costumes, true);
                }
            }
        }

        if (costumesCount == 0)
        {
            NGUITools.SetActive(costumes, false);
        }
        else
        {
            NGUITools.SetActive(costumes, true);
        }
    }

    /// <summary>
    /// Counts hairs by the hats rule, using dressingHairs data and Notifs_Hairs&lt;i&gt; as the
    /// seen flag; this is the last category that InitDressingNotifs sums.
    /// </summary>
    public void InitHairsNotifs()
    {
        isDressingInit = false;
        
        hairsCount = 0;
        for (int i = 0; i < custom.dressingHairs.levelRequired.Length; i++)
        {
            if (int.Parse(Loader.levelCurrentLabel.text) >= custom.dressingHairs.levelRequired[i] && PlayerPrefs.GetInt("Notifs_Hairs"+i) == 0)
            {
                if (custom.dressingHairs.surprise[i] == 0 || PlayerPrefs.GetInt("Mission" + custom.dressingHairs.surprise[i]) == 1)
                {
                    hairsCount++;
                    hairsLabel.text = hairsCount.ToString();
                    NGUITools.SetActive(hairs, true);
                }
            }
        }
       
        if (hairsCount == 0)
        {
            NGUITools.SetActive(hairs, false);
        }
        else
        {
            NGUITools.SetActive(hairs, true);
        }
    }
}
