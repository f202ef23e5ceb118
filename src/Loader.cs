/*
 * Runs the main menu scene. It restores mute, frame rate and saved coin and diamond totals, and
 * fades the screen in. Opening a section means faking a click on that section's hidden button,
 * after clearing the four room views where needed. It loads and frees optional backgrounds and
 * sprite atlases on request, shows a one-time promo, and resets shared managers before any
 * mini-game or visit scene loads. Inspector fields are copied into statics in Awake, so the static
 * fade and counter methods only work after that.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loader : MonoBehaviour
{
	/// <summary>
	/// Name of a method that DressingOpen runs through Invoke after the dressing screen opens; an
	/// empty string means nothing runs.
	/// </summary>
	public static string buttonNameInvoked = string.Empty;

	public UISprite fadeGO;
	public static UISprite fade;
	
	public Loader loaderGO;
	public static Loader loader;

	public GameObject avoidDoubleClick;

	public static UILabel[] coinDisplay;
	public UILabel[] coinDisplayGO;
	public static UILabel[] diamondDisplay;
	public UILabel[] diamondDisplayGO;

	internal static UILabel levelCurrentLabel;
	public UILabel levelCurrentLabelGO;
	
	GameObject particle;
	public GameObject particleParent;
	
	public GameObject menuPromo;

	public GameObject connectMenu;
	public GameObject disconnectMenu;

	public UIButton living;
	public UIButton kitchen;
	public UIButton bathroom;
	public UIButton bedroom;
	
	public GameObject levelBonus;
	
	public UIButton decoLivingButton;
	public UIButton dressingButton;
	public UIButton marketButton;
	public UIButton missionsButton;
	public UIButton albumButton;
	public UIButton stickerButton;
	public UIButton marketSelect;

	public GameObject tutoGame;
	public GameObject tutoAchievement;

	public GameObject levelUpBG;
	public GameObject menus;
	public GameObject livingBG;
	public GameObject roomBG;
	public GameObject kitchenBG;
	public GameObject bathroomBG;
	
	public GameObject levelUpParent;
	GameObject levelUpGraphics;

	public GameObject dressingParent;
	GameObject dressingGraphics;

	public GameObject wheelParent;
	GameObject wheelGraphics;
	
	public GameObject challengeParent;
	GameObject challengeGraphics;

	public GameObject photoParent;
	GameObject photoGraphics;
	GameObject offerGraphics;

	public GameObject specialOfferParent;
	public GameObject oneShotOfferParent;
	public GameObject diamondsOneShotOfferParent;
	public GameObject coinsOneShotOfferParent;
	
	public GameObject introParent;
	GameObject introGraphics;
	
	public GameObject cityParent;
	GameObject cityGraphics;
	
	public GameObject promoParent;
	GameObject promoGraphics;
	
	/// <summary>
	/// Saved totals. Other code stages changes in the Add and Substract fields, and CoinsImmediate
	/// or DiamondsImmediate applies them.
	/// </summary>
	public static int coins;
	public static int diamonds;
	public static int coinsAdd;
	public static int diamondsAdd;
	public static int coinsSubstract;
	public static int diamondsSubstract;
	
	public static int albumOrder = 1;
	
	public static float fadeTime;
	
	UIAtlas gamesAtlas;
	UIAtlas foodAtlas;
	UIAtlas wheelAtlas;
	UIAtlas cityAtlas;
	/// <summary>
	/// Two slots, filled together by LevelGraphics and cleared by LevelGraphicsDestroy.
	/// </summary>
	UIAtlas[] levelAtlas = new UIAtlas[2];
	
	public Material tools;

	void Awake()
	{
		// Any stored value other than 1, including a missing key read as 0, leaves audio playing.
		if (PlayerPrefs.GetInt("Mute") == 1)
		{
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.pause = false;
		}
		Application.targetFrameRate = 40;
		// Copies scene references into statics so static methods and other classes can reach them.
		// Start calls FadeOut and the counter methods, which rely on these, and Awake runs first.
		levelCurrentLabel = levelCurrentLabelGO;
		loader = loaderGO;
		fade = fadeGO;
		coinDisplay = coinDisplayGO;
		diamondDisplay = diamondDisplayGO;
	}

	void Start()
	{
		Promo();
		// Turns on the fade sprite before FadeOut starts its tween.
		fade.enabled = true;
		FadeOut();
		coins = PlayerPrefs.GetInt("Coins");
		diamonds = PlayerPrefs.GetInt("Diamonds");
		// With no staged changes, these only push the loaded totals to every label and save them
		// back.
		CoinsImmediate();
		DiamondsImmediate();
	}

	void Promo()
	{
		// The flag is set before the promo is built, so it shows at most once while the flag stays
		// 1. It is also held back during the tutorial.
		if ((PlayerPrefs.GetInt("IsPromo") == 0) && !TutoManager.isTutoEnable)
		{
			PlayerPrefs.SetInt("IsPromo", 1);
			IDManager.HideStaticBanner();
			PromoGraphics();
			NGUITools.SetActive(menuPromo, true);
		}
	}
	
	public void LoadParticle()
	{
		// Skips the request while a burst is still alive, so quick repeat calls create a single
		// effect.
		if (particle == null)
		{
			particle = NGUITools.AddChild(particleParent, Resources.Load("Particles/Particle - Coins") as GameObject);
			// Removed by name after 2 seconds. That clears the field, so the next call can create
			// a new burst.
			Invoke("DestroyParticle", 2f);
		}
	}
	
	void DestroyParticle()
	{
		NGUITools.Destroy(particle);
		particle = null;
		Resources.UnloadUnusedAssets();
	}
	
	/// <summary>
	/// Flashes the screen and turns on the blocker object for 0.2 seconds, so a second tap in that
	/// window lands on the blocker.
	/// </summary>
	public void ColliderEnable()
	{
		FadeInScreen();
		NGUITools.SetActive(avoidDoubleClick, true);
		Invoke("ColliderDisable", 0.2f);
	}
	
	void ColliderDisable()
	{
		NGUITools.SetActive(avoidDoubleClick, false);
	}

	public static void FadeInScreen()
	{
		// Starts opaque black and tweens alpha to 0 over 0.2 seconds.
		fade.color = new Color(0f, 0f, 0f, 1f);
		TweenAlpha.Begin(fade.gameObject, 0.2f, 0f, 0f);
	}
	
	public static void FadeIn()
	{
		// Starts transparent white and tweens to opaque over fadeTime, which is whatever value
		// other code last stored.
		fade.color = new Color(1f, 1f, 1f, 0f);
		TweenAlpha.Begin(fade.gameObject, fadeTime, 1f, 0f);
	}
	
	public static void FadeOut()
	{
		// Starts opaque white and tweens to transparent over 2.5 seconds; Start uses this for the
		// opening reveal.
		fade.color = new Color(1f, 1f, 1f, 1f);
		TweenAlpha.Begin(fade.gameObject, 2.5f, 0f, 0f);
	}

	public static void CoinsImmediate()
	{
		// Applies the staged amounts once and clears them, so a second call adds nothing. Example:
		// coins 100, coinsAdd 30, coinsSubstract 10 gives 120, shown on every label and saved.
		coins = coins + coinsAdd - coinsSubstract;
		coinsAdd = 0;
		coinsSubstract = 0;

		for (int i = 0; i < coinDisplay.Length; i++)
		{
			coinDisplay[i].text = coins.ToString();
		}
		
		PlayerPrefs.SetInt("Coins", coins);
	}

	public static void DiamondsImmediate()
	{
		// Same scheme as coins: diamonds 5, add 2, subtract 0 gives 7, and both staged values
		// return to 0.
		diamonds = diamonds + diamondsAdd - diamondsSubstract;
		diamondsAdd = 0;
		diamondsSubstract = 0;

		for (int i = 0; i < diamondDisplay.Length; i++)
		{
			diamondDisplay[i].text = diamonds.ToString();
		}
		
		PlayerPrefs.SetInt("Diamonds", diamonds);
	}

	public void DecoLivingOpen()
	{
		NGUITools.SetActive(levelBonus, true);
		LivingOpen();
		// Opens a section by running the button's onClick delegates and sending OnClick to it. Any
		// other UI reacting to a real tap reacts in the same way.
		EventDelegate.Execute(decoLivingButton.onClick);
		decoLivingButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	public void DressingOpen()
	{
		NGUITools.SetActive(levelBonus, true);
		
		// Removes all four room views before a full-screen section opens. The same four calls come
		// before missions, album and market.
		Custom.custom.DestroyBathroom();
		Custom.custom.DestroyKitchen();
		Custom.custom.DestroyLiving();
		Custom.custom.DestroyRoom();

		EventDelegate.Execute(dressingButton.onClick);
		dressingButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		
		// Runs the method named in buttonNameInvoked. Invoke with a 0 delay runs it after the
		// dressing click has been handled, not during this call.
		if (buttonNameInvoked != string.Empty)
		{
			Invoke(buttonNameInvoked, 0.0f);
		}
	}

	public void MissionOpen()
	{
		NGUITools.SetActive(levelBonus, true);
		
		Custom.custom.DestroyBathroom();
		Custom.custom.DestroyKitchen();
		Custom.custom.DestroyLiving();
		Custom.custom.DestroyRoom();

		EventDelegate.Execute(missionsButton.onClick);
		missionsButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
	
	public void MarketOpen()
	{
		NGUITools.SetActive(levelBonus, true);
		MarketSelect();
	}
	
	public void AlbumOpen()
	{
		NGUITools.SetActive(levelBonus, true);
		AlbumSelect();
	}
	
	public void StickerOpen()
	{
		EventDelegate.Execute(stickerButton.onClick);
		stickerButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
	
	void AlbumSelect()
	{
		Custom.custom.DestroyBathroom();
		Custom.custom.DestroyKitchen();
		Custom.custom.DestroyLiving();
		Custom.custom.DestroyRoom();

		EventDelegate.Execute(albumButton.onClick);
		albumButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	public void LivingOpen()
	{
		EventDelegate.Execute(living.onClick);
		living.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	void SkinsSelect()
	{
		// Finds the first item whose required level matches the current level. The item order is
		// set to one below that index between two Skins calls, and the loop stops. If no item
		// matches, nothing changes. The nine methods below follow the same pattern for other item
		// kinds.
		for (int i = 0; i < DressingSkins.items; i++)
		{
			if (CharacterManager.characterManager.custom.dressingSkins.levelRequired[i] == LevelBonus.currentLevel)
			{
				Custom.custom.Skins();
				DressingSkins.itemOrder = i - 1;
				Custom.custom.Skins();
				
				return;
			}
		}
	}

	void EyesSelect()
	{
		for (int i = 0; i < DressingEyes.items; i++)
		{
			if (CharacterManager.characterManager.custom.dressingEyes.levelRequired[i] == LevelBonus.currentLevel)
			{
				Custom.custom.Eyes();
				DressingEyes.itemOrder = i - 1;
				Custom.custom.Eyes();
				
				return;
			}
		}
	}

	void HatsSelect()
	{
		for (int i = 0; i < DressingHats.items; i++)
		{
			if (CharacterManager.characterManager.custom.dressingHats.levelRequired[i] == LevelBonus.currentLevel)
			{
				Custom.custom.Hats();
				DressingHats.itemOrder = i - 1;
				Custom.custom.Hats();
				
				return;
			}
		}
	}

	void OutfitsSelect()
	{
		for (int i = 0; i < DressingOutfits.items; i++)
		{
			if (CharacterManager.characterManager.custom.dressingOutfits.levelRequired[i] == LevelBonus.currentLevel)
			{
				Custom.custom.Outfits();
				DressingOutfits.itemOrder = i - 1;
				Custom.custom.Outfits();
				
				return;
			}
		}
	}

	void GlassesSelect()
	{
		for (int i = 0; i < DressingGlasses.items; i++)
		{
			if (CharacterManager.characterManager.custom.dressingGlasses.levelRequired[i] == LevelBonus.currentLevel)
			{
				Custom.custom.Glasses();
				DressingGlasses.itemOrder = i - 1;
				Custom.custom.Glasses();
				
				return;
			}
		}
	}

	void PaintingsSelect()
	{
		for (int i = 0; i < DressingPaintings.items; i++)
		{
			if (CharacterManager.characterManager.custom.dressingPaintings.levelRequired[i] == LevelBonus.currentLevel)
			{
				Custom.custom.Paintings();
				DressingPaintings.itemOrder = i - 1;
				Custom.custom.Paintings();
				
				return;
			}
		}
	}

	void ShoesSelect()
	{
		for (int i = 0; i < DressingShoes.items; i++)
		{
			if (CharacterManager.characterManager.custom.dressingShoes.levelRequired[i] == LevelBonus.currentLevel)
			{
				Custom.custom.Shoes();
				DressingShoes.itemOrder = i - 1;
				Custom.custom.Shoes();
				
				return;
			}
		}
	}

	void EarsSelect()
	{
		for (int i = 0; i < DressingEars.items; i++)
		{
			if (CharacterManager.characterManager.custom.dressingEars.levelRequired[i] == LevelBonus.currentLevel)
			{
				Custom.custom.Ears();
				DressingEars.itemOrder = i - 1;
				Custom.custom.Ears();
				
				return;
			}
		}
	}

	void CollarsSelect()
	{
		for (int i = 0; i < DressingCollars.items; i++)
		{
			if (CharacterManager.characterManager.custom.dressingCollars.levelRequired[i] == LevelBonus.currentLevel)
			{
				Custom.custom.Collars();
				DressingCollars.itemOrder = i - 1;
				Custom.custom.Collars();
				
				return;
			}
		}
	}

	void CostumesSelect()
	{
		for (int i = 0; i < DressingCostumes.items; i++)
		{
			if (CharacterManager.characterManager.custom.dressingCostumes.levelRequired[i] == LevelBonus.currentLevel)
			{
				Custom.custom.Costumes();
				DressingCostumes.itemOrder = i - 1;
				Custom.custom.Costumes();
				
				return;
			}
		}
	}

	void HairsSelect()
	{
		for (int i = 0; i < DressingHairs.items; i++)
		{
			if (CharacterManager.characterManager.custom.dressingHairs.levelRequired[i] == LevelBonus.currentLevel)
			{
				Custom.custom.Hairs();
				DressingHairs.itemOrder = i - 1;
				Custom.custom.Hairs();
				
				return;
			}
		}
	}

	void MarketSelect()
	{
		Custom.custom.DestroyBathroom();
		Custom.custom.DestroyKitchen();
		Custom.custom.DestroyLiving();
		Custom.custom.DestroyRoom();
		// The food atlas is loaded before the market opens. FoodGraphicsDestroy frees it and does
		// nothing if it was never loaded.
		FoodGraphics();

		EventDelegate.Execute(marketButton.onClick);
		marketButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

		// Only the first match counts. Example: if index 3 needs the current level, marketOrder
		// becomes 2. If nothing matches, the previous order stays.
		for (int i = 0; i < Market.marketLevelRequired.Length; i++)
		{
			if (Market.marketLevelRequired[i] == LevelBonus.currentLevel)
			{
				Market.marketOrder = i - 1;
				break;
			}
		}
		
		// The order is set before this second click, so the selection handler sees the new value.
		EventDelegate.Execute(marketSelect.onClick);
		marketSelect.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
	
	public void GamePow()
	{
		
	}	
	
	public void GameOz()
	{
		Application.OpenURL("market://details?id=com.GarveVel.OzMyFamilyPets");
	}	
	
	public void GamePu()
	{
		Application.OpenURL("market://details?id=com.GarveVel.MyPandaVirtualPet");
	}
	
	public void GameMemory()
	{
		OnGameLoad();
		SceneManager.LoadScene("Game_Memory");
	}
	
	public void GameSchool()
	{
		OnGameLoad();
		SceneManager.LoadScene("Game_School");
	}
	
	public void GameNinjaStick()
	{
		OnGameLoad();
		SceneManager.LoadScene("Game_NinjaStick");
	}

	public void GameSea()
	{
		OnGameLoad();
		SceneManager.LoadScene("Game_CarrotHop");
	}
	
	public void Visitor()
	{
		OnGameLoad();
		SceneManager.LoadScene("Visit_Player");
	}

	/// <summary>
	/// Runs before every scene change below. It clears the four room-created flags and stops three
	/// managers, then starts BarManager again after its Quit.
	/// </summary>
	void OnGameLoad()
	{
		Custom.isBathroomCreated = false;
		Custom.isKitchenCreated = false;
		Custom.isLivingCreated = false;
		Custom.isRoomCreated = false;

		TimeCompare.Quit();
		BarManager.Quit();
		AnimationManager.Quit();
		
		BarManager.Play();
	}

	public void PhotoRelease()
	{
		// Destroys the photo texture that PhotoManager holds, then lets Unity free unreferenced
		// assets.
		NGUITools.Destroy(PhotoManager.tex);
		Resources.UnloadUnusedAssets();
	}

	public void LevelUpGraphics()
	{
		// Keeps the new instance so LevelUpGraphicsDestroy can remove it. Calling this twice keeps
		// only the second, and the first stays in the scene. Each Graphics/Destroy pair below
		// follows this rule.
		levelUpGraphics = NGUITools.AddChild(levelUpParent, Resources.Load("Background/LevelUp/Graphics") as GameObject);
	}

	public void LevelUpGraphicsDestroy()
	{
		NGUITools.Destroy(levelUpGraphics);
		Resources.UnloadUnusedAssets();
	}
	
	public void DressingGraphics()
	{
		dressingGraphics = NGUITools.AddChild(dressingParent, Resources.Load("Background/Dressing/Graphics") as GameObject);
	}

	public void DressingGraphicsDestroy()
	{
		NGUITools.Destroy(dressingGraphics);
		Resources.UnloadUnusedAssets();
	}

	public void WheelGraphics()
	{
		wheelGraphics = NGUITools.AddChild(wheelParent, Resources.Load("Background/Wheel/Graphics") as GameObject);
		
		// The atlas asset and its material share one resource path and are loaded by type.
		wheelAtlas = (UIAtlas)Resources.Load("Atlas/Wheel/Wheel", typeof(UIAtlas));
		wheelAtlas.replacement = (UIAtlas)Resources.Load("Atlas/Wheel/Wheel", typeof(UIAtlas));
		wheelAtlas.spriteMaterial = (Material)Resources.Load("Atlas/Wheel/Wheel", typeof(Material));
	}

	public void WheelGraphicsDestroy()
	{
		// Must follow WheelGraphics. Without it, wheelAtlas is null and the material reset throws.
		NGUITools.Destroy(wheelGraphics);
		
		// Dropping the material and the field reference before UnloadUnusedAssets lets Unity free
		// the atlas memory.
		wheelAtlas.spriteMaterial = null;
		wheelAtlas = null;
		Resources.UnloadUnusedAssets();
	}
	
	public void ChallengeGraphics()
	{
		challengeGraphics = NGUITools.AddChild(challengeParent, Resources.Load("Background/Challenge/Graphics") as GameObject);
	}

	public void ChallengeGraphicsDestroy()
	{
		NGUITools.Destroy(challengeGraphics);
		Resources.UnloadUnusedAssets();
	}

	public void PhotoGraphics()
	{
		photoGraphics = NGUITools.AddChild(photoParent, Resources.Load("Background/Photo/Graphics") as GameObject);
	}

	public void PhotoGraphicsDestroy()
	{
		NGUITools.Destroy(photoGraphics);
		Resources.UnloadUnusedAssets();
	}
	
	/// <summary>
	/// All four offer builders write the same field, so only the most recent panel can be destroyed
	/// by OfferGraphicsDestroy. Build one offer at a time.
	/// </summary>
	public void SpecialOfferGraphics()
	{
		offerGraphics = NGUITools.AddChild(specialOfferParent, Resources.Load("Background/Offer/Graphics") as GameObject);
	}

	public void OneShotOfferGraphics()
	{
		offerGraphics = NGUITools.AddChild(oneShotOfferParent, Resources.Load("Background/Offer/Graphics") as GameObject);
	}
	
	public void DiamondsOneShotOfferGraphics()
	{
		offerGraphics = NGUITools.AddChild(diamondsOneShotOfferParent, Resources.Load("Background/Offer/Graphics") as GameObject);
	}
	
	public void CoinsOneShotOfferGraphics()
	{
		offerGraphics = NGUITools.AddChild(coinsOneShotOfferParent, Resources.Load("Background/Offer/Graphics") as GameObject);
	}

	public void OfferGraphicsDestroy()
	{
		NGUITools.Destroy(offerGraphics);
		Resources.UnloadUnusedAssets();
	}

	public void LevelGraphics()
	{
		levelAtlas[0] = (UIAtlas)Resources.Load("Atlas/Level/Level01", typeof(UIAtlas));
		levelAtlas[0].replacement = (UIAtlas)Resources.Load("Atlas/Level/Level01", typeof(UIAtlas));
		levelAtlas[0].spriteMaterial = (Material)Resources.Load("Atlas/Level/Level01", typeof(Material));
		
		levelAtlas[1] = (UIAtlas)Resources.Load("Atlas/Level/Level02", typeof(UIAtlas));
		levelAtlas[1].replacement = (UIAtlas)Resources.Load("Atlas/Level/Level02", typeof(UIAtlas));
		levelAtlas[1].spriteMaterial = (Material)Resources.Load("Atlas/Level/Level02", typeof(Material));
	}

	public void LevelGraphicsDestroy()
	{
		// Each slot is checked, so calling this twice, or before LevelGraphics, is harmless.
		if (levelAtlas[0] != null)
		{
			levelAtlas[0].spriteMaterial = null;
			levelAtlas[0] = null;
		}
		
		if (levelAtlas[1] != null)
		{
			levelAtlas[1].spriteMaterial = null;
			levelAtlas[1] = null;
		}
		
		Resources.UnloadUnusedAssets();
	}

	public void IntroGraphics()
	{
		introGraphics = NGUITools.AddChild(introParent, Resources.Load("Background/Intro/Graphics") as GameObject);
	}
	
	public void IntroGraphicsDestroy()
	{
		NGUITools.Destroy(introGraphics);
		Resources.UnloadUnusedAssets();
	}
	
	public void GamesGraphics()
	{
		gamesAtlas = (UIAtlas)Resources.Load("Atlas/Games/Games", typeof(UIAtlas));
		gamesAtlas.replacement = (UIAtlas)Resources.Load("Atlas/Games/Games", typeof(UIAtlas));
		gamesAtlas.spriteMaterial = (Material)Resources.Load("Atlas/Games/Games", typeof(Material));
	}
	
	public void GamesGraphicsDestroy()
	{
		// Unlike the level, food and city versions, this one has no null check. It must follow
		// GamesGraphics.
		gamesAtlas.spriteMaterial = null;
		gamesAtlas = null;
		Resources.UnloadUnusedAssets();
	}

	public void FoodGraphics()
	{
		foodAtlas = (UIAtlas)Resources.Load("Atlas/Food/Food", typeof(UIAtlas));
		foodAtlas.replacement = (UIAtlas)Resources.Load("Atlas/Food/Food", typeof(UIAtlas));
		foodAtlas.spriteMaterial = (Material)Resources.Load("Atlas/Food/Food", typeof(Material));
	}
	
	public void FoodGraphicsDestroy()
	{
		if (foodAtlas != null)
		{
			foodAtlas.spriteMaterial = null;
			foodAtlas = null;
			Resources.UnloadUnusedAssets();
		}
	}

	public void CityGraphics()
	{
		cityAtlas = (UIAtlas)Resources.Load("Atlas/City/City", typeof(UIAtlas));
		cityAtlas.replacement = (UIAtlas)Resources.Load("Atlas/City/City", typeof(UIAtlas));
		cityAtlas.spriteMaterial = (Material)Resources.Load("Atlas/City/City", typeof(Material));
		
		cityGraphics = NGUITools.AddChild(cityParent, Resources.Load("Background/City/Graphics") as GameObject);
	}
	
	public void CityGraphicsDestroy()
	{
		if (cityAtlas != null)
		{
			cityAtlas.spriteMaterial = null;
			cityAtlas = null;
		}
		
		// Atlas and background are each checked, so a partial or repeated teardown still reaches
		// the unload.
		if (cityGraphics != null)
		{
			NGUITools.Destroy(cityGraphics);
		}
		
		Resources.UnloadUnusedAssets();
	}
	
	public void TeethGraphics()
	{
		// Changes the main texture of a shared material asset, so every renderer using tools shows
		// the new texture. TeethGraphicsDestroy clears it so the texture can be unloaded.
		tools.SetTexture("_MainTex", (Texture2D)Resources.Load("Background/Teeth/Tools", typeof(Texture2D)));
	}
	
	public void TeethGraphicsDestroy()
	{
		tools.SetTexture("_MainTex", null);
		Resources.UnloadUnusedAssets();
	}
	
	public void PromoGraphics()
	{
		promoGraphics = NGUITools.AddChild(promoParent, Resources.Load("Background/Promo/Graphics") as GameObject);
	}

	public void PromoGraphicsDestroy()
	{
		NGUITools.Destroy(promoGraphics);
		Resources.UnloadUnusedAssets();
	}

	void OnApplicationPause(bool paused)
	{
		// On resume, a timeDiff above 900 retries the promo. Promo still shows it only if the
		// saved flag is 0.
		if (!paused)
		{
			if (TimeCompare.timeDiff > 900f)
			{
				Promo();
			}
		}
	}
}
