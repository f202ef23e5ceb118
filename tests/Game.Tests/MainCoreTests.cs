using System;
using UnityEngine;
using Xunit;

// The _Main jobs of the core group: tutorial, bars and time away, bath, teeth, sleep, touch, level-ups.
public class MainCoreTests
{
	// An app start with the same random draws each run (the teeth's laser dirt, the pet's moods...).
	static Session Start(string path = null)
	{
		UnityEngine.Random.InitState(1);
		return new Session(path);
	}

	// A first start whose tutorial is skipped, left to the background and quit; then the prefs are changed and the game
	// is started again from the same file.
	static Session Again(Action<Session> first, Action change)
	{
		return Play.Again(s =>
		{
			s.Do("call TutoManager.TutorialEnd");
			first?.Invoke(s);
		}, change, Start);
	}

	static void Away(double seconds)
	{
		PlayerPrefs.SetString("sysString", DateTime.Now.AddSeconds(-seconds).ToBinary().ToString());
	}

	static void Moves(Session s, string obj, params string[] at)
	{
		foreach (string xy in at)
		{
			s.Do("move " + obj + " " + xy);
			s.Do("wait 0.05");
		}
	}

	static Animator Pet { get { return AnimationManager.animationManager.clip; } }

	[Fact]
	public void TutorialLeadsFromBirthToTheDailyBonus()
	{
		Session s = Start();
		s.Do("click introButton");
		s.Do("wait 8.1");
		s.Do("click KitchenButton");
		s.Do("send Mouth OnDrop Food");
		s.Do("click BathroomButton");
		s.Do("click Bathtub");
		Moves(s, "TriggerSponge", "0 0", "6 0", "0 0");
		s.Do("send TriggerShower OnPress true");
		Moves(s, "TriggerShower", "0 0");
		s.Do("send TriggerShower OnPress false");
		s.Do("click BathtubQuit");
		s.Do("click RoomButton");
		Assert.Contains("arrowLamp", s.Do("show arrow"));
		s.Do("click Lamp");
		s.Do("wait 1.1");
		Assert.Equal(0, PlayerPrefs.GetInt("Tuto"));
		Assert.Equal(0.5f, BarManager.foodNow, 3);
		Assert.True(Loader.loader.menus.activeSelf && TutoManager.tuto.kitchen.activeSelf);
		s.Do("click chooseSkin");
		s.Do("wait 1.1");
		// 200 to start, 5 for the wash, 50 on the first day.
		Assert.Equal(255, PlayerPrefs.GetInt("Coins"));
		Assert.Contains("coins: label \"255\"", s.Do("show"));
		s.Do("click notifsNo");
		Assert.Equal(0, PlayerPrefs.GetInt("Notifications"));
		// The skin choice opened the wardrobe on the skins: the next one is taken free.
		s.Do("click NextButton");
		Assert.Contains("itemNameLabel: label \"Skins2\"", s.Do("show itemNameLabel"));
		s.Do("click purchaseButton");
		Assert.Equal(2, PlayerPrefs.GetInt("Character_Custom_SkinsInit"));
		Assert.Equal(1, PlayerPrefs.GetInt("TutoBonus"));
	}

	[Fact]
	public void BarsMoveEachSecondAndFallWhileAway()
	{
		// SaveBar stores the bars every 10 s (the first start seeds food at 0.8).
		Session s = Again(f => { f.Do("wait 10"); Assert.Equal(0.5f, PlayerPrefs.GetFloat("Character_BarFood"), 2); }, () => Away(3600));
		// Saved after 10 s (food 0.5 falls 1/14400 a second), then an hour away: food -3600/14400, joy -3600/21600, energy -3600/28800.
		Assert.Equal(0.5f - 10 / 14400f - 0.25f, BarManager.foodNow, 3);
		Assert.Equal(0.75f - 10 / 21600f - 1 / 6f, BarManager.joyNow, 3);
		Assert.Equal(0.75f - 10 / 28800f - 0.125f, BarManager.energyNow, 3);
		s.Do("wait 2.5");
		Assert.Contains("foodLabel: label \"25 %\"", s.Do("show BarManager"));
		// A pet left asleep for an hour wakes up full of energy.
		s = Again(f => f.Do("click Lamp"), () => Away(3600));
		Assert.Equal(1f, BarManager.energyNow, 3);
	}

	// quit sends the app to the background first, so a meal eaten just before is kept; a pet asleep at the next start
	// goes on gaining energy.
	[Fact]
	public void QuitKeepsTheBarsAndAPetAsleepAtStartGainsEnergy()
	{
		float food = 0;
		Session s = Play.Again(f =>
		{
			f.Do("call TutoManager.TutorialEnd");
			f.Do("click KitchenButton");
			f.Do("send Mouth OnDrop Fruit1");
			f.Do("click RoomButton");
			f.Do("click Lamp");
			food = BarManager.foodNow;
		}, null, Start);
		Assert.Equal(food, BarManager.foodNow, 3);
		float e = BarManager.energyNow;
		s.Do("wait 1");
		Assert.True(BarManager.energyNow > e);
	}

	// The time away is added to the dirt and teeth timers before the pet reads them: dirty at once after 11 hours.
	[Fact]
	public void DirtFromTimeAwayShowsAtTheStart()
	{
		Again(null, () => Away(39600));
		Assert.NotNull(CharacterManager.characterManager.skin.GetTexture("_Dirt"));
		Assert.True(TeethManager.isUpperTeethDirt);
	}

	[Fact]
	public void SpongeAndShowerWashADirtyPetOnce()
	{
		Session s = Again(null, () => PlayerPrefs.SetFloat("Dirt_Time", 40000));
		Assert.NotNull(CharacterManager.characterManager.skin.GetTexture("_Dirt"));
		float life = BarManager.lifeNow;
		for (int wash = 0; wash < 2; wash++)
		{
			Moves(s, "TriggerSponge", "0 0", "6 0", "0 0", "6 0");
			s.Do("send TriggerShower OnPress true");
			Moves(s, "TriggerShower", "0 0", "6 4");
			s.Do("send TriggerShower OnPress false");
		}
		// Paid once: the second shower falls on a clean pet.
		Assert.Equal(205, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("washBunny"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("Dirt_Time"));
		Assert.Null(CharacterManager.characterManager.skin.GetTexture("_Dirt"));
		Assert.Equal(life + 1 / 3f, BarManager.lifeNow, 3);
	}

	[Fact]
	public void BrushAndLaserCleanTheTeeth()
	{
		Session s = Start();
		s.Do("call TutoManager.TutorialEnd");
		// The laser on an eye: no reaction while laser dirt is left.
		s.Do("call TeethManager.OnPressLaser");
		Moves(s, "Laser", "99 4", "100 12");
		Assert.Equal(0f, Pet.GetFloat("FOOD_FULL"));
		s.Do("call TeethManager.OnPressBrush");
		float life = BarManager.lifeNow;
		for (int i = 0; i < 6; i++) Moves(s, "Brush", "99 1", "101 1");
		Assert.Equal(200, PlayerPrefs.GetInt("Coins"));
		// The upper teeth give their sixth of life back; the lower ones, still dirty, take none again.
		Assert.Equal(life + 1 / 6f, BarManager.lifeNow, 3);
		for (int i = 0; i < 6; i++) Moves(s, "Brush", "99 -1", "101 -1");
		s.Do("call TeethManager.OnReleaseBrush");
		Assert.Equal(205, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("teethWash"));
		for (int i = 0; i < 8; i++) Moves(s, "Laser", (96.5 + i) + " -4");
		Assert.DoesNotContain("TriggerLaser", s.Do("show TriggerLaser"));
		Assert.Equal(210, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("teethWash"));
		Moves(s, "Laser", "99 4");
		Assert.Equal(3f, Pet.GetFloat("FOOD_FULL"));
		// Four meals (5000 s of dirt each) make the teeth dirty again: brushed clean, they pay again.
		PlayerPrefs.SetInt("Fruit1", 4);
		s.Do("click KitchenButton");
		for (int i = 0; i < 4; i++) s.Do("send Mouth OnDrop Fruit1");
		Assert.True(TeethManager.isUpperTeethDirt && TeethManager.isLowerTeethDirt);
		s.Do("call TeethManager.OnPressBrush");
		for (int i = 0; i < 6; i++) Moves(s, "Brush", "99 1", "101 1");
		for (int i = 0; i < 6; i++) Moves(s, "Brush", "99 -1", "101 -1");
		Assert.Equal(3, PlayerPrefs.GetInt("teethWash"));
	}

	[Fact]
	public void LampPutsThePetToSleepAndWakesIt()
	{
		Session s = Start();
		s.Do("call TutoManager.TutorialEnd");
		s.Do("click RoomButton");
		s.Do("click Lamp");
		Assert.Contains("lampLight", s.Do("show lamp"));
		float e = BarManager.energyNow;
		s.Do("wait 1");
		Assert.True(BarManager.energyNow > e);
		s.Do("click Lamp");
		Assert.Equal(0, PlayerPrefs.GetInt("Character_IsSleeping"));
		e = BarManager.energyNow;
		s.Do("wait 1");
		Assert.True(BarManager.energyNow < e);
		// Asleep for half an hour away: energy +0.5 from 0.75 (full at 1), 50 level points per energy gained on waking.
		s = Again(f => f.Do("click Lamp"), () => Away(1800));
		int points = PlayerPrefs.GetInt("BarLevel");
		s.Do("click LivingButton");
		Assert.Contains("onomatopee: sprite Zzz", s.Do("show"));
		s.Do("click RoomButton");
		s.Do("click Lamp");
		Assert.Equal(points + 12, PlayerPrefs.GetInt("BarLevel"));
	}

	[Fact]
	public void TouchesMakeThePetReact()
	{
		Session s = Start();
		s.Do("call TutoManager.TutorialEnd");
		s.Do("click EarLeft");
		s.Do("click FootRight");
		Assert.True(Pet.GetBool("EAR_LEFT") && Pet.GetBool("FOOT_RIGHT_ANY_STATE"));
		s.Do("click Head");
		Assert.True(Pet.GetBool("HEAD_ANY_STATE"));
		Assert.StartsWith("Head", VoiceManager.voice.character.clip.name);
		for (int i = 0; i < 10; i++) s.Do("click Head");
		Assert.True(Pet.GetBool("KO_ANY_STATE"));
		// Cuddling: +0.1 joy and 10 level points a second while joy is under 0.9.
		s.Do("call AnimationManager.CaresseEnter");
		s.Do("wait 1.5");
		s.Do("call AnimationManager.CaresseExit");
		Assert.Equal(0.95f, BarManager.joyNow, 2);
		Assert.Equal(21, PlayerPrefs.GetInt("BarLevel"));
	}

	[Fact]
	public void LevelUpsPayGrowThePetAndShowTheLevelWindowAndTheGiftPaysOnce()
	{
		Session s = Again(null, () =>
		{
			PlayerPrefs.SetInt("Level", 4);
			PlayerPrefs.SetInt("BarLevel", 525);
			PlayerPrefs.SetFloat("Dirt_Time", 40000);
		});
		s.Do("call AnimationManager.CaresseEnter");
		s.Do("call AnimationManager.CaresseExit");
		s.Do("wait 1");
		Assert.Equal(2, PlayerPrefs.GetInt("Character_Grow"));
		Assert.Contains("growLabel: label \"Toddler\"", s.Do("show LevelUpGrowDisplay"));
		s.Do("wait 8");
		Assert.Equal(5, PlayerPrefs.GetInt("Level"));
		Assert.Equal(5, PlayerPrefs.GetInt("Level_Diamonds_Bonus"));
		s.Do("click levelGift");
		Assert.Equal(5 + 5, PlayerPrefs.GetInt("Diamonds"));
		// A wash (5 coins, 50 points) raises level 6: 100 + 10 x 6 coins, 5 stickers more, no gift again.
		Moves(s, "TriggerSponge", "0 0", "6 0", "0 0");
		s.Do("send TriggerShower OnPress true");
		Moves(s, "TriggerShower", "0 0");
		s.Do("click BathtubQuit");
		s.Do("wait 4");
		Assert.Equal(6, PlayerPrefs.GetInt("Level"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level_Diamonds_Bonus"));
		Assert.Equal(200 + 150 + 5 + 160, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(10, PlayerPrefs.GetInt("Stickers_Won"));
		Assert.Contains("Loader/level: label \"6\"", s.Do("show Loader/level"));
		s.Do("wait 2.5");
		string shown = s.Do("show levelWindows");
		Assert.Contains("levelNumber: label \"6\"", shown);
		Assert.Contains("levelReward: label \"+160\"", shown);
	}

	[Fact]
	public void LevelWindowSkinButtonPicksTheLevelsSkin()
	{
		Session s = Again(null, () => PlayerPrefs.SetInt("Level", 3));
		s.Do("click levelOpen");
		s.Do("call LevelManager.ShowBonus");
		Assert.Contains("levelNumber: label \"3\"", s.Do("show levelWindows"));
		s.Do("click LevelSkin");
		s.Do("wait 0.1");
		// The wardrobe's skin 6 asks for level 3.
		Assert.Equal(6, DressingSkins.itemOrder);
		Assert.DoesNotContain("levelNumber", s.Do("show levelWindows"));
	}
}
