/*
 * Runs the costume page of a character dressing store: it steps through a numbered list of
 * costumes, shows each one on the character, and buys, unlocks or equips them. All per-costume
 * arrays share one index: itemOrder for the costume being browsed and itemInit for the equipped
 * one, which Awake reads from PlayerPrefs and Start applies. Each browse or equip step tears down
 * the shown parts before loading the new textures and prefabs from Resources, and Show then
 * refreshes the price, lock and button widgets. The static isCostumes flags of the other dressing
 * classes decide, slot by slot, whether the costume's part or that slot's own selection is shown,
 * and ItemPurchased sets and saves those flags.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class DressingCostumes : MonoBehaviour
{
    /// <summary>
    /// Index of the costume being browsed. Next and Previous move it, the Init methods reset it to
    /// itemInit, and every per-item array is read at this index.
    /// </summary>
    public static int itemOrder;
    /// <summary>
    /// Index of the equipped costume. Awake reads it from Character_Custom_CostumesInit, giving 0
    /// when the key is missing, and ItemPurchased rewrites it.
    /// </summary>
    public static int itemInit;
    /// <summary>
    /// Number of costumes, taken from levelRequired.Length in Start. Every other per-item array
    /// needs at least this many entries, or indexing throws.
    /// </summary>
    public static int items;
    /// <summary>
    /// Instance of the current extra piece under parentExtra. It is null when none is shown, which
    /// Start and DestroyExtra test.
    /// </summary>
    GameObject prefabExtra;

    /// <summary>
    /// Coin price per costume. A negative value marks a free gift, 0 means the price is in
    /// priceDiamond instead, and a positive value is charged in coins.
    /// </summary>
    public int[] priceCoin;
    public int[] priceDiamond;
    /// <summary>
    /// Diamond cost to skip the level requirement. OpenNoCoinsMenu overwrites the entry at runtime
    /// with a computed top-up price.
    /// </summary>
    public int[] priceUnlock;
    public int[] levelRequired;
    /// <summary>
    /// Mission number that gates the costume, 0 for none. It also indexes surpriseIcon and the
    /// missions label list.
    /// </summary>
    public int[] surprise;
    /// <summary>
    /// Amount added to the saved Level_Boost the first time the costume is bought.
    /// </summary>
    public float[] levelBoost;

    /// <summary>
    /// Dress blend shape index to turn on for the costume; 0 means the costume has no dress part.
    /// </summary>
    public int[] dress;
    /// <summary>
    /// Each bool array flags whether the costume has that part, loaded from the matching
    /// Character/Costumes subfolder under the name Costumes plus the item number.
    /// </summary>
    public bool[] hats;
    public bool[] glasses;
    public bool[] shoes;
    public bool[] extra;
    public bool[] collars;
    public bool[] hairs;
    public string[] itemName;

    public GameObject parentExtra;
    private void Awake()
    {
        // Read in Awake so the equipped index is already set when this object's Start applies it.
        itemInit = PlayerPrefs.GetInt("Character_Custom_CostumesInit");
    }

    /// <summary>
    /// Puts the equipped costume on at scene start without the destroy pass the Init methods use.
    /// Each part is applied only when its own slot is in costume mode, except the extra piece,
    /// which has no slot flag.
    /// </summary>
    public void Start()
    {
        items = levelRequired.Length;

        // Item 0 puts on no outfit, matching ShowCostumes.
        if (itemInit != 0 && DressingOutfits.isCostumes)
        {
            CharacterManager.characterManager.skin.SetTexture("_Outfit", Resources.Load("Character/Costumes/Costumes" + itemInit, typeof(Texture2D)) as Texture2D);

            if (dress[itemInit] != 0)
            {
                NGUITools.SetActive(Custom.custom.dressingOutfits.itemGO, true);
                CharacterManager.characterManager.dress.SetTexture("_MainTex", Resources.Load("Character/Costumes/Dress/Costumes" + itemInit, typeof(Texture2D)) as Texture2D);
                // Only the chosen dress shape is raised here; unlike ShowCostumes, the other dress
                // shapes are not zeroed first.
                Custom.custom.dressingOutfits.dressTypeGO.SetBlendShapeWeight(dress[itemInit], 100);
                // Blend shape 1 of the fat mesh goes to full weight while a dress is worn;
                // DestroyCostumes sets it back to 0.
                AnimationManager.animationManager.fat.SetBlendShapeWeight(1, 100);
            }
        }

        if (shoes[itemInit] && DressingShoes.isCostumes)
        {
            NGUITools.SetActive(Custom.custom.dressingShoes.itemGO, true);
            CharacterManager.characterManager.shoes.SetTexture("_MainTex", Resources.Load("Character/Costumes/Shoes/Costumes" + itemInit, typeof(Texture2D)) as Texture2D);
        }

        if (collars[itemInit] && DressingCollars.isCostumes)
        {
            NGUITools.SetActive(Custom.custom.dressingCollars.itemGO, true);
            CharacterManager.characterManager.collar.SetTexture("_MainTex", Resources.Load("Character/Costumes/Collars/Costumes" + itemInit, typeof(Texture2D)) as Texture2D);
        }


        if (glasses[itemInit] && DressingGlasses.isCostumes)
        {
            DressingGlasses.prefab = NGUITools.AddChild(Custom.custom.dressingGlasses.parent, Resources.Load("Character/Costumes/Glasses/Costumes" + itemInit) as GameObject);
            CharacterManager.characterManager.glasses.SetTexture("_MainTex", Resources.Load("Character/Costumes/Glasses/Textures/Costumes" + itemInit, typeof(Texture2D)) as Texture2D);
        }

        if (hairs[itemInit] && DressingHairs.isCostumes)
        {
            DressingHairs.prefab = NGUITools.AddChild(Custom.custom.dressingHairs.parent, Resources.Load("Character/Costumes/Hairs/Costumes" + itemInit) as GameObject);
            // The hair renderer is kept so that the hat block below can set a hair blend shape.
            DressingHairs.prefabBS = DressingHairs.prefab.GetComponentInChildren<SkinnedMeshRenderer>();
            CharacterManager.characterManager.hairs.SetTexture("_MainTex", Resources.Load("Character/Costumes/Hairs/Textures/Costumes" + itemInit, typeof(Texture2D)) as Texture2D);
        }

        if (hats[itemInit] && DressingHats.isCostumes)
        {
            DressingHats.prefab = NGUITools.AddChild(Custom.custom.dressingHats.parent, Resources.Load("Character/Costumes/Hats/Costumes" + itemInit) as GameObject);
            CharacterManager.characterManager.hats.SetTexture("_MainTex", Resources.Load("Character/Costumes/Hats/Textures/Costumes" + itemInit, typeof(Texture2D)) as Texture2D);

            // With a hat on, hair blend shape 0 is set to full weight on the hair prefab.
            if (DressingHairs.prefab != null || (hairs[itemInit] && DressingHairs.isCostumes))
            {
                DressingHairs.prefabBS.SetBlendShapeWeight(0, 100);
            }
        }

        // The null check stops a second extra instance from being added if one already exists.
        if (prefabExtra == null && extra[itemInit])
        {
            prefabExtra = NGUITools.AddChild(parentExtra, Resources.Load("Character/Costumes/Extra/Costumes" + itemInit) as GameObject);
            CharacterManager.characterManager.extra.SetTexture("_MainTex", Resources.Load("Character/Costumes/Extra/Textures/Costumes" + itemInit, typeof(Texture2D)) as Texture2D);
        }
    }

    public void InitAll()
    {
        // Browsing restarts from the equipped costume. Destroying first matters because the Show
        // methods add prefabs without checking, so skipping it would stack duplicates.
        itemOrder = itemInit;
        DestroyAll();
        ShowAll();
    }

    /// <summary>
    /// Redraws only the outfit part for the equipped costume. The single-slot Init methods below do
    /// the same for their own slot.
    /// </summary>
    public void InitCostumes()
    {
        itemOrder = itemInit;
        DestroyCostumes();
        ShowCostumes();
    }

    public void InitShoes()
    {
        itemOrder = itemInit;
        DestroyShoes();
        ShowShoes();
    }

    public void InitHats()
    {
        itemOrder = itemInit;
        DestroyHats();
        ShowHats();
    }

    public void InitHairs()
    {
        itemOrder = itemInit;
        DestroyHairs();
        ShowHairs();
    }

    public void InitCollars()
    {
        itemOrder = itemInit;
        DestroyCollars();
        ShowCollars();
    }

    public void InitGlasses()
    {
        itemOrder = itemInit;
        DestroyGlasses();
        ShowGlasses();
    }

    public void Next()
    {
        DestroyAll();
        // Stepping past the last item wraps to 1, so item 0 is skipped. With items at 10,
        // itemOrder 9 clamps to 10 and then becomes 1.
        itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
        if (itemOrder >= items)
        {
            itemOrder = 1;
        }
        ShowAll();
    }

    public void Previous()
    {
        DestroyAll();
        // Stepping below 1 wraps to the last item. From 1, or from 0, the clamp gives 0 and
        // itemOrder becomes items - 1.
        itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
        if (itemOrder <= 0)
        {
            itemOrder = items - 1;
        }
        ShowAll();
    }

    /// <summary>
    /// An owned costume is simply equipped. Otherwise the level check, then the sign and size of
    /// the coin price, pick between free, short of coins, coin payment and diamond payment.
    /// </summary>
    public void Purchase()
    {
        if (PlayerPrefs.GetInt("Character_Custom_Costumes" + itemOrder) != 1)
        {
            // The current level is parsed from the label text, so the label must hold a plain
            // integer or int.Parse throws.
            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                if (priceCoin[itemOrder] < 0)
                {
                    // Free items only set IDManager.customName here; this method does not mark
                    // them as owned.
                    ItemFree();
                }
                else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
                {
                    // Example: a 500 coin price with 200 coins on hand sets completeCoins and
                    // opens the top-up menu.
                    Custom.custom.completeCoins = true;
                    OpenNoCoinsMenu();
                }
                else if (Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0)
                {
                    Loader.coinsSubstract = priceCoin[itemOrder];
                    Loader.CoinsImmediate();
                    ItemPurchased();
                }
                else if (Loader.diamonds >= priceDiamond[itemOrder])
                {
                    // Reached only when priceCoin is 0. If diamonds fall short, nothing is bought
                    // and no menu opens.
                    Loader.diamondsSubstract = priceDiamond[itemOrder];
                    Loader.DiamondsImmediate();
                    ItemPurchased();
                }
            }
            else
            {
                // Below the required level, the unlock menu offers to skip the level for diamonds.
                OpenUnlockMenu();
            }
        }
        else
        {
            // Already owned: there is no charge, and the costume is just equipped.
            ItemPurchased();
        }
    }

    /// <summary>
    /// Pays the diamond price in priceUnlock and equips the costume. After the coin top-up path,
    /// completeCoins also queues the whole current coin balance for subtraction; for a 500 coin
    /// item with 200 coins on hand, that means 5 diamonds plus the 200 coins.
    /// </summary>
    public void Unlock()
    {
        if (Loader.diamonds >= priceUnlock[itemOrder])
        {
            Loader.diamondsSubstract = priceUnlock[itemOrder];
            Loader.DiamondsImmediate();
            ItemPurchased();
            if (Custom.custom.completeCoins)
            {
                Custom.custom.completeCoins = false;
                Loader.coinsSubstract = Loader.coins;
                Loader.CoinsImmediate();
            }
        }
    }

    /// <summary>
    /// Equips item 0, for which ShowCostumes puts on no outfit. It sets isMenuEnabled so that Show
    /// closes menuStore when ItemPurchased redraws.
    /// </summary>
    public void ButtonOff()
    {
        Custom.isMenuEnabled = true;
        itemOrder = 0;
        ItemPurchased();
    }

    void OpenUnlockMenu()
    {
        // The no-diamond notice shows when the unlock price can't be paid. The required level text
        // is copied from the label that Show filled in.
        if (Loader.diamonds < priceUnlock[itemOrder])
        {
            NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);
        }
        else
        {
            NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);
        }

        Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
        // The price is formatted with group separators, so 1500 reads 1,500 under an English
        // culture.
        Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }

    void OpenNoCoinsMenu()
    {
        // Top-up price: the missing coins at 75 per diamond, plus 1, truncated. A 500 price with
        // 200 coins gives 300/75+1 = 5; with 210 coins it gives 4.87, stored as 4. The result
        // replaces priceUnlock for this item, which Unlock then charges.
        priceUnlock[itemOrder] = (int)(((priceCoin[itemOrder] - Loader.coins) / 75f) + 1f);

        if (Loader.diamonds < priceUnlock[itemOrder])
        {
            NGUITools.SetActive(Custom.custom.unlockNoCoins, true);
        }
        else
        {
            NGUITools.SetActive(Custom.custom.unlockNoCoins, false);
        }

        Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString("#,##0");
    }

    /// <summary>
    /// Equips itemOrder. A first purchase also adds to the fashion count and level boost; then the
    /// costume becomes the saved equipped item, and the other slots are switched to costume mode as
    /// needed.
    /// </summary>
    public void ItemPurchased()
    {
        NGUITools.SetActive(Custom.custom.surprise, false);

        // A stored 0 means the costume was never owned, so these rewards run once per costume.
        if (PlayerPrefs.GetInt("Character_Custom_Costumes" + itemOrder) == 0)
        {
            PlayerPrefs.SetInt("fashion", PlayerPrefs.GetInt("fashion") + 1);
            // Level_Boost is written from LevelManager.boost before GetBoostValue is called below.
            PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
            if (levelBoost[itemOrder] != 0)
            {
                ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
            }
        }
        // Marks the item as owned, equipped and already announced, so Show no longer displays
        // purchase widgets or the new marker for it.
        PlayerPrefs.SetInt("Character_Custom_Costumes" + itemOrder, 1);
        PlayerPrefs.SetInt("Character_Custom_CostumesInit", itemOrder);
        PlayerPrefs.SetInt("Notifs_Costumes" + itemOrder, 1);

        LevelManager.GetBoostValue();

        DressingOutfits.isCostumes = true;
        // Choosing a costume always puts the outfit slot in costume mode and clears the slot's own
        // outfit choice, both in the static fields and in PlayerPrefs.
        DressingOutfits.itemInit = 0;
        PlayerPrefs.SetInt("Character_Custom_IsCostumesOutfitsInit", 1);
        PlayerPrefs.SetInt("Character_Custom_OutfitsInit", 0);

        // itemInit still holds the previously equipped costume here, because it is only updated
        // further down, so re-equipping the same costume leaves the shoe slot as it was. A costume
        // with no shoes still moves the slot to costume mode, and the slot's own shoes are then
        // not put back.
        if (shoes[itemOrder])
        {
            if (itemOrder != itemInit)
            {
                DressingShoes.isCostumes = true;
                DressingShoes.itemInit = 0;
                PlayerPrefs.SetInt("Character_Custom_IsCostumesShoesInit", 1);
                PlayerPrefs.SetInt("Character_Custom_ShoesInit", 0);
            }
        }
        else if (!DressingShoes.isCostumes)
        {
            DressingShoes.isCostumes = true;
            DressingShoes.itemInit = 0;
            PlayerPrefs.SetInt("Character_Custom_IsCostumesShoesInit", 1);
            PlayerPrefs.SetInt("Character_Custom_ShoesInit", 0);
        }

        if (hats[itemOrder])
        {
            if (itemOrder != itemInit)
            {
                DressingHats.isCostumes = true;
                DressingHats.itemInit = 0;
                PlayerPrefs.SetInt("Character_Custom_IsCostumesHatsInit", 1);
                PlayerPrefs.SetInt("Character_Custom_HatsInit", 0);
            }
        }
        else if (!DressingHats.isCostumes)
        {
            DressingHats.isCostumes = true;
            DressingHats.itemInit = 0;
            PlayerPrefs.SetInt("Character_Custom_IsCostumesHatsInit", 1);
            PlayerPrefs.SetInt("Character_Custom_HatsInit", 0);
        }

        // Glasses, collars and hair switch only when the costume has that part and is a different
        // costume; otherwise their slot mode stays as it was.
        if (glasses[itemOrder] && itemOrder != itemInit)
        {
            DressingGlasses.isCostumes = true;
            DressingGlasses.itemInit = 0;
            PlayerPrefs.SetInt("Character_Custom_IsCostumesGlassesInit", 1);
            PlayerPrefs.SetInt("Character_Custom_GlassesInit", 0);
        }

        if (collars[itemOrder] && itemOrder != itemInit)
        {
            DressingCollars.isCostumes = true;
            DressingCollars.itemInit = 0;
            PlayerPrefs.SetInt("Character_Custom_IsCostumesCollarsInit", 1);
            PlayerPrefs.SetInt("Character_Custom_CollarsInit", 0);
        }

        if (hairs[itemOrder] && itemOrder != itemInit)
        {
            DressingHairs.isCostumes = true;
            PlayerPrefs.SetInt("Character_Custom_IsCostumesHairsInit", 1);
            DressingHairs.itemInit = 0;
            PlayerPrefs.SetInt("Character_Custom_HairsInit", 0);
        }

        // Set before InitAll, so itemOrder is reset to the new index and the Show methods treat it
        // as equipped.
        itemInit = itemOrder;
        InitAll();

        AnimationManager.animationManager.PurchaseDressing();
    }

    void ItemFree()
    {
        IDManager.customName = "Costumes";
    }

    /// <summary>
    /// The _Outfit texture marks whether a costume outfit is on, so the whole step is skipped when
    /// none is. The dress texture and fat blend shape are reset only while the dress object is
    /// active.
    /// </summary>
    void DestroyCostumes()
    {
        if (CharacterManager.characterManager.skin.GetTexture("_Outfit") != null)
        {
            CharacterManager.characterManager.skin.SetTexture("_Outfit", null);

            if (Custom.custom.dressingOutfits.itemGO.activeSelf)
            {
                NGUITools.SetActive(Custom.custom.dressingOutfits.itemGO, false);
                CharacterManager.characterManager.dress.SetTexture("_MainTex", null);
                AnimationManager.animationManager.fat.SetBlendShapeWeight(1, 0);
            }

            // Unloading after the references are cleared lets the just-released Resources textures
            // be freed. Each Destroy method unloads only when it removed something.
            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// Glasses, hats, hair and the extra piece are spawned prefabs that get destroyed. The static
    /// reference is cleared so that later null checks see the slot as empty.
    /// </summary>
    void DestroyGlasses()
    {
        if (DressingGlasses.prefab != null)
        {
            NGUITools.Destroy(DressingGlasses.prefab);
            DressingGlasses.prefab = null;
            CharacterManager.characterManager.glasses.SetTexture("_MainTex", null);
            Resources.UnloadUnusedAssets();
        }
    }

    void DestroyHats()
    {
        if (DressingHats.prefab != null)
        {
            NGUITools.Destroy(DressingHats.prefab);
            DressingHats.prefab = null;
            CharacterManager.characterManager.hats.SetTexture("_MainTex", null);
            // Removing the hat also clears the skin's _ShadowHat texture.
            CharacterManager.characterManager.skin.SetTexture("_ShadowHat", null);
            Resources.UnloadUnusedAssets();
        }
    }

    void DestroyHairs()
    {
        if (DressingHairs.prefab != null)
        {
            NGUITools.Destroy(DressingHairs.prefab);
            DressingHairs.prefab = null;
            CharacterManager.characterManager.hairs.SetTexture("_MainTex", null);
            Resources.UnloadUnusedAssets();
        }
    }

    public void DestroyExtra()
    {
        if (prefabExtra != null)
        {
            NGUITools.Destroy(prefabExtra);
            prefabExtra = null;
            CharacterManager.characterManager.extra.SetTexture("_MainTex", null);
            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// Shoes and collars use a shared object that is only hidden, whoever activated it. This is why
    /// their Show methods may call the slot's Init to put the slot's own item back.
    /// </summary>
    void DestroyShoes()
    {
        if (Custom.custom.dressingShoes.itemGO.activeSelf)
        {
            NGUITools.SetActive(Custom.custom.dressingShoes.itemGO, false);
            CharacterManager.characterManager.shoes.SetTexture("_MainTex", null);
            Resources.UnloadUnusedAssets();
        }
    }

    void DestroyCollars()
    {
        if (Custom.custom.dressingCollars.itemGO.activeSelf)
        {
            NGUITools.SetActive(Custom.custom.dressingCollars.itemGO, false);
            CharacterManager.characterManager.collar.SetTexture("_MainTex", null);
            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// Item 0 adds no outfit and leaves the character as DestroyCostumes left it.
    /// </summary>
    public void ShowCostumes()
    {
        if (itemOrder != 0)
        {
            CharacterManager.characterManager.skin.SetTexture("_Outfit", Resources.Load("Character/Costumes/Costumes" + itemOrder, typeof(Texture2D)) as Texture2D);

            if (dress[itemOrder] != 0)
            {
                NGUITools.SetActive(Custom.custom.dressingOutfits.itemGO, true);
                CharacterManager.characterManager.dress.SetTexture("_MainTex", Resources.Load("Character/Costumes/Dress/Costumes" + itemOrder, typeof(Texture2D)) as Texture2D);

                // Shapes from index 2 up are cleared so that only the chosen dress shape stays on.
                // With dress 3 and 5 shapes, shapes 2 to 4 are zeroed and then 3 is set to 100;
                // shapes 0 and 1 are left alone.
                for (int a = 2; a < Custom.custom.dressingOutfits.dressTypeGO.sharedMesh.blendShapeCount; a++)
                {
                    Custom.custom.dressingOutfits.dressTypeGO.SetBlendShapeWeight(a, 0);
                }

                Custom.custom.dressingOutfits.dressTypeGO.SetBlendShapeWeight(dress[itemOrder], 100);
                AnimationManager.animationManager.fat.SetBlendShapeWeight(1, 100);
            }
        }
    }

    /// <summary>
    /// Shows the costume shoes when a different costume is browsed or when the shoe slot is in
    /// costume mode; otherwise dressingShoes.Init restores the slot's own shoes. Example: itemInit
    /// 4 with isCostumes false: viewing 4 calls Init, and viewing 6 with shoes[6] true shows
    /// costume 6's shoes.
    /// </summary>
    public void ShowShoes()
    {
        if (shoes[itemOrder])
        {
            if (itemOrder != itemInit || DressingShoes.isCostumes)
            {
                NGUITools.SetActive(Custom.custom.dressingShoes.itemGO, true);
                CharacterManager.characterManager.shoes.SetTexture("_MainTex", Resources.Load("Character/Costumes/Shoes/Costumes" + itemOrder, typeof(Texture2D)) as Texture2D);
            }
            else
            {
                Custom.custom.dressingShoes.Init();
            }
        }
        else if (itemOrder == itemInit && !DressingShoes.isCostumes)
        {
            Custom.custom.dressingShoes.Init();
        }
    }

    /// <summary>
    /// Same choice as ShowShoes, except that a costume without a collar restores the slot's own
    /// collar whenever the slot is not in costume mode, not only for the equipped costume.
    /// </summary>
    public void ShowCollars()
    {
        if (collars[itemOrder])
        {
            if (itemOrder != itemInit || DressingCollars.isCostumes)
            {
                NGUITools.SetActive(Custom.custom.dressingCollars.itemGO, true);
                CharacterManager.characterManager.collar.SetTexture("_MainTex", Resources.Load("Character/Costumes/Collars/Costumes" + itemOrder, typeof(Texture2D)) as Texture2D);
            }
            else
            {
                Custom.custom.dressingCollars.Init();
            }
        }
        else if (!DressingCollars.isCostumes)
        {
            Custom.custom.dressingCollars.Init();
        }
    }

    /// <summary>
    /// Same rule as ShowCollars, applied to the glasses slot and its spawned prefab.
    /// </summary>
    public void ShowGlasses()
    {
        if (glasses[itemOrder])
        {
            if (itemOrder != itemInit || DressingGlasses.isCostumes)
            {
                DressingGlasses.prefab = NGUITools.AddChild(Custom.custom.dressingGlasses.parent, Resources.Load("Character/Costumes/Glasses/Costumes" + itemOrder) as GameObject);
                CharacterManager.characterManager.glasses.SetTexture("_MainTex", Resources.Load("Character/Costumes/Glasses/Textures/Costumes" + itemOrder, typeof(Texture2D)) as Texture2D);
            }
            else
            {
                Custom.custom.dressingGlasses.Init();
            }
        }
        else if (!DressingGlasses.isCostumes)
        {
            Custom.custom.dressingGlasses.Init();
        }
    }

    /// <summary>
    /// Same rule as ShowCollars. The hair renderer is stored again for later blend shape use.
    /// </summary>
    public void ShowHairs()
    {
        if (hairs[itemOrder])
        {
            if (itemOrder != itemInit || DressingHairs.isCostumes)
            {
                DressingHairs.prefab = NGUITools.AddChild(Custom.custom.dressingHairs.parent, Resources.Load("Character/Costumes/Hairs/Costumes" + itemOrder) as GameObject);
                DressingHairs.prefabBS = DressingHairs.prefab.GetComponentInChildren<SkinnedMeshRenderer>();
                CharacterManager.characterManager.hairs.SetTexture("_MainTex", Resources.Load("Character/Costumes/Hairs/Textures/Costumes" + itemOrder, typeof(Texture2D)) as Texture2D);
            }
            else
            {
                Custom.custom.dressingHairs.Init();
            }
        }
        else if (!DressingHairs.isCostumes)
        {
            Custom.custom.dressingHairs.Init();
        }
    }

    /// <summary>
    /// Follows ShowShoes: a costume without a hat restores the slot's own hat only while the
    /// equipped costume is being viewed.
    /// </summary>
    public void ShowHats()
    {
        if (hats[itemOrder])
        {
            if (itemOrder != itemInit || DressingHats.isCostumes)
            {
                DressingHats.prefab = NGUITools.AddChild(Custom.custom.dressingHats.parent, Resources.Load("Character/Costumes/Hats/Costumes" + itemOrder) as GameObject);
                CharacterManager.characterManager.hats.SetTexture("_MainTex", Resources.Load("Character/Costumes/Hats/Textures/Costumes" + itemOrder, typeof(Texture2D)) as Texture2D);
            }
            else
            {
                Custom.custom.dressingHats.Init();
            }
        }
        else if (itemOrder == itemInit && !DressingHats.isCostumes)
        {
            Custom.custom.dressingHats.Init();
        }
    }

    /// <summary>
    /// Adds the extra piece without checking prefabExtra, so DestroyExtra must run first, as it
    /// does in DestroyAll.
    /// </summary>
    public void ShowExtra()
    {
        if (extra[itemOrder])
        {
            prefabExtra = NGUITools.AddChild(parentExtra, Resources.Load("Character/Costumes/Extra/Costumes" + itemOrder) as GameObject);
            CharacterManager.characterManager.extra.SetTexture("_MainTex", Resources.Load("Character/Costumes/Extra/Textures/Costumes" + itemOrder, typeof(Texture2D)) as Texture2D);
        }
    }

    /// <summary>
    /// Clears every slot before ShowAll adds the new parts. Hats come last in both lists.
    /// </summary>
    void DestroyAll()
    {
        DestroyCostumes();
        DestroyGlasses();
        DestroyHairs();
        DestroyExtra();

        DestroyShoes();
        DestroyCollars();

        DestroyHats();
    }

    /// <summary>
    /// Puts each part of itemOrder on the character, then Show updates the store widgets for it.
    /// </summary>
    void ShowAll()
    {
        ShowCostumes();
        ShowGlasses();
        ShowHairs();
        ShowExtra();

        ShowShoes();
        ShowCollars();

        ShowHats();

        Show();
    }

    /// <summary>
    /// Unowned items get price, badge, level lock, new marker and mission lock widgets. Owned items
    /// hide the purchase widgets and show the on or off state.
    /// </summary>
    void Show()
    {
        Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder]);

        if (PlayerPrefs.GetInt("Character_Custom_Costumes" + itemOrder) == 0)
        {
            // At most one badge shows: the gift for a free item, no-coin for an unaffordable coin
            // price, or no-diamond for an unaffordable diamond price.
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
                Custom.custom.levelBoostLabel.text = "+" + levelBoost[itemOrder].ToString();
            }
            else
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }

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
                // With a coin price of 0, the label shows the diamond price.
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

            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder])
            {
                NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
            }
            else
            {
                NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
                Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
            }

            // The new marker shows only once: its Notifs flag is saved as 1 straight away, so the
            // next Show hides it.
            if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Notifs_Costumes" + itemOrder) == 0 && (PlayerPrefs.GetInt("Mission" + surprise[itemOrder]) == 1 || surprise[itemOrder] == 0))
            {
                NGUITools.SetActive(Custom.custom.itemNew, true);
                PlayerPrefs.SetInt("Notifs_Costumes" + itemOrder, 1);
                NotifsManager.notifs.InitCostumesNotifs();
            }
            else
            {
                NGUITools.SetActive(Custom.custom.itemNew, false);
            }

            NGUITools.SetActive(Custom.custom.offButton, false);
            NGUITools.SetActive(Custom.custom.onButton, false);

            // This runs after the price block, so a mission-gated item ends with the label reading
            // Free. While its mission is open, the lock icon replaces the price icons.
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

                // The loop starts at 1, so surpriseIcon[0] is left as it was; the icon at the
                // mission number is then shown.
                for (int i = 1; i < Custom.custom.surpriseIcon.Length; i++)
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

            // The boost menu stays up while its purchase animation plays, because ItemPurchased
            // redraws through Show right after starting it.
            if (!Custom.custom.levelBoostAnimation.isPlaying)
            {
                NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
            }

            // The on button marks the equipped costume while the outfit slot is in costume mode;
            // item 0 never counts as worn.
            if (itemOrder == itemInit && itemOrder != 0 && DressingOutfits.isCostumes)
            {
                NGUITools.SetActive(Custom.custom.onButton, true);
                NGUITools.SetActive(Custom.custom.offButton, false);
            }

            else if (Custom.isMenuEnabled)
            {
                // After ButtonOff, item 0 is owned and equipped but fails the check above. This
                // branch closes menuStore and clears the flag, so it runs once.
                NGUITools.SetActive(Custom.custom.menuStore, false);
                Custom.isMenuEnabled = false;
            }

            else if (itemOrder == 0)
            {
                // Both remaining cases show the off button.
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
