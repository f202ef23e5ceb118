/*
 * Checks the wardrobe and the room decoration through Session commands. A category button picks a
 * kind of item, NextButton and PreviousButton step through it, and purchaseButton buys and wears
 * the shown item. Results are read from the Character_Custom_, Kitchen_Custom_ and Room_Custom_
 * prefs, whose Init keys hold the worn index. They are also read from Shown, often given the
 * parent an item must hang under. The tests built with Again check what is worn after the next
 * start.
 */
using UnityEngine;
using Xunit;
using static Play;

// _Main's wardrobe, room decoration and rooms, played through the host's commands.
public class MainWardrobeTests
{

	[Fact]
	public void WardrobeBuysAndWearsHairColoursAndACostume()
	{
		// A new session holds 200 coins, so Hairs1 at 100 leaves 100.
		Session s = new Session();
		s.Do("call Loader.DressingOpen");
		s.Do("click HairsButton");
		// Previous from the first hair wraps to Hairs10, and Next comes back to Hairs1.
		s.Do("click PreviousButton");
		Assert.Contains("itemNameLabel: label \"Hairs10\"", s.Do("show itemMenu"));
		s.Do("click NextButton");
		string shown = s.Do("show menuStore");
		Assert.Contains("itemNameLabel: label \"Hairs1\"", s.Do("show itemMenu"));
		Assert.Contains("priceLabel: label \"100\"", shown);
		Assert.Contains("levelBoostLabel: label \"+0.5\"", shown);
		// The purchase marks Hairs1 owned, wears it as HairsInit 1 and adds its 0.5 to
		// Level_Boost.
		s.Do("click purchaseButton");
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Character_Custom_Hairs1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Character_Custom_HairsInit"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Level_Boost"));
		Assert.NotNull(Shown("Hairs1", "hairsParent"));
		Assert.Contains("onButton: sprite On", s.Do("show menuStore"));
		// Colour 4 is saved as index 4 and tints the hair 0, 232, 255.
		s.Do("click Color4");
		Assert.Equal(4, PlayerPrefs.GetInt("Character_Custom_HairsColorInit"));
		Assert.Equal((Color)new Color32(0, 232, 255, 255), CharacterManager.characterManager.hairs.color);

		// Costume 1 has its own hair and a hat: the hair takes the hat's shape.
		s.Do("click CostumesButton");
		// Costume 1 takes the last 100 coins and sets IsCostumesHairsInit. Its hair holds blend
		// shape 0 at weight 100.
		s.Do("click purchaseButton");
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Character_Custom_CostumesInit"));
		Assert.Equal(1, PlayerPrefs.GetInt("Character_Custom_IsCostumesHairsInit"));
		Assert.Null(Shown("Hairs1"));
		Assert.NotNull(Shown("Costumes1", "hatsParent"));
		GameObject hair = Shown("Costumes1", "hairsParent");
		Assert.Equal(100f, hair.GetComponentInChildren<SkinnedMeshRenderer>().GetBlendShapeWeight(0));
		// onButton takes the costume off: CostumesInit goes back to 0 and the costume's hair goes.
		s.Do("click onButton");
		Assert.Equal(0, PlayerPrefs.GetInt("Character_Custom_CostumesInit"));
		Assert.Null(Shown("Costumes1", "hairsParent"));
	}

	// Leaving the wardrobe puts its category back: the skins open again on the worn one.
	[Fact]
	public void LeavingTheWardrobeClosesItsCategory()
	{
		Session s = Played();
		s.Do("click dressingButton");
		s.Do("click SkinsButton");
		s.Do("click NextButton");
		// isDressing is false once the wardrobe is left.
		s.Do("click DressingQuit");
		Assert.False(AnimationManager.isDressing);
		s.Do("click dressingButton");
		s.Do("click OutfitsButton");
		s.Do("click SkinsButton");
		Assert.Contains("itemNameLabel: label \"Skins1\"", s.Do("show itemNameLabel"));
	}

	// A mission's item is locked until the mission is done: the lock covers the purchase button.
	[Fact]
	public void AMissionsItemIsLockedUntilTheMissionIsDone()
	{
		Session s = new Session();
		s.Do("call Loader.DressingOpen");
		s.Do("click OutfitsButton");
		// Previous from the first outfit wraps to outfit 33, the reward of mission 30, whose lock
		// covers the purchase button.
		s.Do("click PreviousButton");
		Assert.Contains("missionNumberLabel: label \"30\"", s.Do("show surprise"));
		Assert.Contains("purchaseButton is covered by surprise", s.Do("click purchaseButton"));
		PlayerPrefs.SetInt("Mission30", 1);
		// After Mission30 is set, the item is shown again with Next and Previous before it can be
		// bought.
		s.Do("click NextButton");
		s.Do("click PreviousButton");
		s.Do("click purchaseButton");
		Assert.Equal(1, PlayerPrefs.GetInt("Character_Custom_Outfits33"));
	}

	[Fact]
	public void CostumeWithHairAndHatIsWornAgainOnTheNextStart()
	{
		// The first session buys costume 1. After the start that follows, its hair keeps the blend
		// shape and its extra piece is on.
		Again(f =>
		{
			f.Do("call Loader.DressingOpen");
			f.Do("click CostumesButton");
			f.Do("click purchaseButton");
		}, null);
		GameObject hair = Shown("Costumes1", "hairsParent");
		Assert.Equal(100f, hair.GetComponentInChildren<SkinnedMeshRenderer>().GetBlendShapeWeight(0));
		Assert.NotNull(Shown("Costumes1", "extraParent"));
	}

	// The costume's hat stays on after its hair was swapped for a bought one, then taken off: no hair to shape.
	[Fact]
	public void CostumeHatWithTheHairTakenOffIsWornAgainOnTheNextStart()
	{
		// A bought hair replaces the costume's hair, and onButton then takes that hair off. On the
		// next start HairsInit is 0 and only the costume's hat and extra remain.
		Again(f =>
		{
			f.Do("call Loader.DressingOpen");
			f.Do("click CostumesButton");
			f.Do("click purchaseButton");
			f.Do("click HairsButton");
			f.Do("click purchaseButton");
			f.Do("click onButton");
		}, null);
		Assert.Equal(0, PlayerPrefs.GetInt("Character_Custom_HairsInit"));
		Assert.Null(Shown("Hairs1", "hairsParent"));
		Assert.NotNull(Shown("Costumes1", "hatsParent"));
		Assert.NotNull(Shown("Costumes1", "extraParent"));
	}

	[Fact]
	public void WardrobeChargesDiamondsAndSellsGiftsForCoinsWithoutVideo()
	{
		Session s = new Session();
		s.Do("call Loader.DressingOpen");
		s.Do("click HatsButton");
		s.Do("click NextButton");
		s.Do("click NextButton");
		string shown = s.Do("show menuStore");
		Assert.Contains("diamondIcon: sprite Diamond", shown);
		Assert.Contains("itemNew: sprite New", shown);
		// Hats3 is a new item priced in diamonds: buying it takes diamonds from 5 to 2 and wears
		// it as HatsInit 3.
		s.Do("click purchaseButton");
		Assert.Equal(2, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(3, PlayerPrefs.GetInt("Character_Custom_HatsInit"));
		// Back in the category, the worn hat shows.
		s.Do("click EyesButton");
		s.Do("click HatsButton");
		Assert.Contains("itemNameLabel: label \"Hats3\"", s.Do("show itemMenu"));
		Assert.Contains("hatsParent/Hats3: sprite Hats3", s.Do("show Character"));
		s.Do("click NextButton");
		// Hats4 is a video gift. With no video, the no-video menu sells it for coins without the
		// no-coins cover, taking 200 to 100 and wearing it.
		s.Do("click customGift");
		Assert.Equal(0, PlayerPrefs.GetInt("Character_Custom_Hats4"));
		shown = s.Do("show noVideo");
		Assert.Contains("noVideoMenu: sprite", shown);
		Assert.DoesNotContain("noVideoNoCoins", shown);
		s.Do("click noVideoPurchaseButton");
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Character_Custom_Hats4"));
		Assert.Equal(4, PlayerPrefs.GetInt("Character_Custom_HatsInit"));
		// onButton takes the hat off, setting HatsInit to 0.
		s.Do("click onButton");
		Assert.Equal(0, PlayerPrefs.GetInt("Character_Custom_HatsInit"));
		Assert.Null(Shown("Hats4"));
	}

	[Fact]
	public void ShortCoinsLevelAndDiamondsOpenTheirMenus()
	{
		Session s = new Session();
		s.Do("call Loader.DressingOpen");
		s.Do("click HatsButton");
		for (int i = 0; i < 4; i++) s.Do("click NextButton");
		// Hats5 costs more than the 200 coins held. customNoCoin shows, and clicking it charges
		// nothing but opens the no-coins menu.
		Assert.Contains("customNoCoin: sprite NoCoin", s.Do("show menuStore"));
		Assert.DoesNotContain("noCoinsMenu", s.Do("show menuStore"));
		s.Do("click customNoCoin");
		Assert.Equal(200, PlayerPrefs.GetInt("Coins"));
		// 300 coins short: 300 / 75 + 1 = 5 diamonds, and the coins left go too.
		Assert.Contains("unlockMenuNoCoinsLabel: label \"5\"", s.Do("show noCoinsMenu"));
		// Unlocking takes both the 5 diamonds and the 200 coins and wears Hats5.
		s.Do("click noCoinsUnlockButton");
		Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(5, PlayerPrefs.GetInt("Character_Custom_HatsInit"));

		s.Do("click NextButton");
		// Hats6 needs level 3. Its unlock costs 3 diamonds, which the empty balance can't pay, so
		// unlockButton adds nothing.
		Assert.Contains("levelRequiredLabel: label \"3\"", s.Do("show levelRequiredButton"));
		s.Do("click levelRequiredButton");
		string shown = s.Do("show unlockMenu");
		Assert.Contains("unlockMenuPriceLabel: label \"3\"", shown);
		Assert.Contains("unlockNoDiamond: sprite NoDiamond", shown);
		s.Do("click unlockButton");
		Assert.Equal(0, PlayerPrefs.GetInt("Character_Custom_Hats6"));

		s.Do("click NextButton");
		// Hats7 is covered by customNoDiamond, and Hats5 stays worn.
		Assert.Contains("customNoDiamond: sprite NoDiamond", s.Do("show menuStore"));
		Assert.Contains("purchaseButton is covered by customNoDiamond", s.Do("click purchaseButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("Character_Custom_Hats7"));
		Assert.Equal(5, PlayerPrefs.GetInt("Character_Custom_HatsInit"));
	}

	[Fact]
	public void RoomDecorationBuysPlacesAndShowsMissionItems()
	{
		Session s = Played();
		s.Do("click KitchenButton");
		s.Do("click KitchenTableButton");
		s.Do("click NextButton");
		string shown = s.Do("show menuStore");
		Assert.Contains("priceLabel: label \"150\"", shown);
		Assert.Contains("levelBoostLabel: label \"+0.5\"", shown);
		// Table 2 at 150 coins leaves 50. It is worn as TableInit 2, counts homeDesigner, adds 0.5
		// boost and takes Table_1's place in the kitchen.
		s.Do("click purchaseButton");
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("Kitchen_Custom_TableInit"));
		Assert.Equal(1, PlayerPrefs.GetInt("homeDesigner"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Level_Boost"));
		shown = s.Do("show Kitchen");
		Assert.Contains("KitchenTable/Table_2: sprite KitchenTable2", shown);
		Assert.DoesNotContain("Table_1", shown);

		// The living room's sky 4 is the reward of mission 31.
		s.Do("click LivingButton");
		s.Do("click LivingSkyButton");
		// Three steps on, sky 4 shows its mission tag, a lock and a Free price.
		for (int i = 0; i < 3; i++) s.Do("click NextButton");
		shown = s.Do("show menuStore");
		Assert.Contains("missionNumberLabel: label \"31\"", shown);
		Assert.Contains("surpriseIcon31: sprite Mission31", shown);
		Assert.Contains("lockIcon: sprite Lock", shown);
		Assert.Contains("priceLabel: label \"Free\"", shown);
		// The kitchen's pieces have no mission: its tag goes with the living room. Wall 3 gives no boost: the panel
		// that wall 2's showed goes.
		s.Do("click KitchenButton");
		s.Do("click KitchenWallButton");
		s.Do("click NextButton");
		s.Do("click NextButton");
		Assert.Null(Shown("surprise"));
		Assert.Null(Shown("levelBoostMenu"));
		// Wall 3 takes diamonds from 5 to 2 and is worn as WallInit 3.
		s.Do("click purchaseButton");
		Assert.Equal(2, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(3, PlayerPrefs.GetInt("Kitchen_Custom_WallInit"));
	}

	[Fact]
	public void RoomsSwapTheirPiecesAndThePetsPlace()
	{
		Session s = Played();
		// Each room button shows that room's pieces and hides the last room's. It also plays that
		// room's placement clip, and Living1's time is 0 while the kitchen shows.
		Animation placement = Find<AnimationManager>().placement;
		Assert.NotNull(Shown("Sky_1", "LivingSky"));
		s.Do("click KitchenButton");
		Assert.Null(Shown("Sky_1"));
		Assert.NotNull(Shown("Table_1", "KitchenTable"));
		Assert.True(placement["Kitchen1"].time > 0f);
		Assert.Equal(0f, placement["Living1"].time);
		s.Do("click BathroomButton");
		Assert.Null(Shown("Table_1"));
		Assert.NotNull(Shown("Bathtub_1", "BathroomBathtub"));
		// BedInit is set before the bedroom opens, so the room shows Bed_3.
		PlayerPrefs.SetInt("Room_Custom_BedInit", 3);
		s.Do("click RoomButton");
		Assert.Null(Shown("Bathtub_1"));
		Assert.NotNull(Shown("Bed_3", "RoomBed"));
		Assert.True(CharacterManager.characterManager.character.activeSelf);
		Assert.True(placement["Room1"].time > 0f);
		s.Do("click LivingButton");
		Assert.Null(Shown("Bed_3"));
		Assert.NotNull(Shown("Sky_1", "LivingSky"));
		Assert.True(placement["Living1"].time > 0f);
	}
}
