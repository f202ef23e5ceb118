/*
 * Drives the main scene through a Session's text commands (click, send, call, wait, show) and
 * checks the results in PlayerPrefs and in what show and Shown report. Each test starts from
 * Played() or Again(...) from the static Play helpers. Where a state is needed, it sets prefs
 * directly first. It then issues commands in the order the game needs, for instance opening the
 * kitchen before dropping food on the mouth. Counters such as Coins, Diamonds, feeder, buyer and
 * MissionN are read straight from PlayerPrefs, so a test passes only if the command itself set
 * them.
 */
using System.Linq;
using EasyMobile;
using UnityEngine;
using Xunit;
using static Play;

// _Main's feeding, market, shop, missions and album, played through the host's commands.
public class MainShopTests
{
	[Fact]
	public void FoodDroppedOnTheMouthIsEaten()
	{
		Session s = Played();
		PlayerPrefs.SetInt("Candy3", 2);
		// The stock is set before the kitchen opens. The panel lists Fruit1 first, and FoodNext
		// moves on to Candy3 with its count of 2.
		s.Do("click KitchenButton");
		Assert.Contains("Food/FoodParent/Fruit1: sprite Fruit1", s.Do("show Food"));
		s.Do("click FoodNext");
		Assert.Contains("Food/foodCount: label \"2\"", s.Do("show Food"));
		// A drag and a release come before the drop on the mouth. The drop takes one Candy3 (2 to
		// 1), raises BarLevel to 21 and counts one meal in feeder.
		s.Do("send Candy3 OnDrag 5,0");
		s.Do("send Candy3 OnPress false");
		s.Do("send Mouth OnDrop Candy3");
		Assert.Equal(1, PlayerPrefs.GetInt("Candy3"));
		Assert.Equal(21, PlayerPrefs.GetInt("BarLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("feeder"));
		// The food label is read only after a second's wait.
		s.Do("wait 1");
		Assert.Contains("foodLabel: label \"70 %\"", s.Do("show foodLabel"));
	}

	[Fact]
	public void NothingLeftShowsTheMarketAFullPetRefusesAndTheEnergyPotionWorks()
	{
		Session s = Played();
		s.Do("click KitchenButton");
		// With no Fruit1 in stock, dropping it opens the food market instead of feeding, and
		// FoodNext is hidden.
		s.Do("send Mouth OnDrop Fruit1");
		Assert.NotNull(Shown("FoodMarket"));
		Assert.Null(Shown("FoodNext"));
		PlayerPrefs.SetInt("Candy3", 5);
		PlayerPrefs.SetInt("PotionEnergy", 1);
		s.Do("click KitchenButton");
		// Of five drops the stock ends at 1, so four were eaten and the full pet refused the
		// fifth.
		for (int i = 0; i < 5; i++)
			s.Do("send Mouth OnDrop Candy3");
		Assert.Equal(1, PlayerPrefs.GetInt("Candy3"));
		Assert.Equal(5, PlayerPrefs.GetInt("feeder"));
		s.Do("click FoodNext");
		// The energy potion is used up (1 to 0), and a second later the energy label reads 99 %.
		s.Do("send Mouth OnDrop PotionEnergy");
		Assert.Equal(0, PlayerPrefs.GetInt("PotionEnergy"));
		s.Do("wait 1");
		Assert.Contains("energyLabel: label \"99 %\"", s.Do("show energyLabel"));
	}

	[Fact]
	public void TheMarketSellsFoodForCoinsAndPotionsForDiamonds()
	{
		Session s = Played();
		s.Do("call Loader.MarketOpen");
		Assert.NotNull(Shown("MarketFruit"));
		// BuyFruit3 leaves 190 coins, adds one Fruit3 and counts a purchase in buyer.
		s.Do("click BuyFruit3");
		Assert.Equal(190, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Fruit3"));
		Assert.Equal(1, PlayerPrefs.GetInt("buyer"));
		// With no video to play, BuyFruit1 opens the no-video menu.
		s.Do("click BuyFruit1");
		Assert.NotNull(Shown("noVideoMenu"));
		Assert.Equal(1, PlayerPrefs.GetInt("Fruit1"));
		// The next panel needs level 2. Its lock menu covers the buy buttons, so BuyVegetable3
		// buys nothing.
		s.Do("click MarketNext");
		Assert.Contains("lockMenuLevelRequired: label \"2\"", s.Do("show Market"));
		Assert.Contains("BuyVegetable3 is covered by lockMenu", s.Do("click BuyVegetable3"));
		Assert.Equal(0, PlayerPrefs.GetInt("Vegetable3"));
		// From the vegetables, two steps back wrap round to the potion panel, which has no level
		// lock.
		s.Do("click MarketPrevious");
		s.Do("click MarketPrevious");
		Assert.NotNull(Shown("MarketPotion"));
		Assert.Null(Shown("lockMenu"));
		// The energy potion takes the diamonds down to 0. After that, noDiamonds1 covers its
		// button and a second click is refused.
		s.Do("click BuyPotionEnergy");
		Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(1, PlayerPrefs.GetInt("PotionEnergy"));
		Assert.NotNull(Shown("noDiamonds1"));
		Assert.Contains("BuyPotionEnergy is covered by noDiamonds1", s.Do("click BuyPotionEnergy"));
	}

	[Fact]
	public void TooFewCoinsCoverTheDearerFood()
	{
		// The setup ends the tutorial and leaves 15 coins at level 12, so no level lock gets in
		// the way and only coins decide.
		Session s = Again(f => { f.Do("call TutoManager.TutorialEnd"); PlayerPrefs.SetInt("Coins", 15); PlayerPrefs.SetInt("Level", 12); }, null);
		s.Do("call Loader.MarketOpen");
		// 15 coins meet the cheaper price (10, since a buy leaves 5) but not the dearer one, so
		// only noCoin3 shows.
		Assert.NotNull(Shown("noCoin3"));
		Assert.Null(Shown("noCoin2"));
		s.Do("click BuyFruit3");
		Assert.Equal(5, PlayerPrefs.GetInt("Coins"));
		// With 5 coins left, both a second Fruit3 and the dearer Fruit5 are refused, and the coins
		// stay at 5.
		Assert.Contains("BuyFruit5 is covered by noCoin3", s.Do("click BuyFruit3") + s.Do("click BuyFruit5"));
		Assert.Equal(5, PlayerPrefs.GetInt("Coins"));
		// Both prices short: both warnings, on each food panel.
		for (int k = 0; k < 7; k++, s.Do("click MarketNext"))
			Assert.True(Shown("noCoin2") != null && Shown("noCoin3") != null, "panel " + k);
	}

	[Fact]
	public void DiamondsBuyCoinsAndStickersWhileTheStoreSellsNothing()
	{
		Session s = Played();
		// Of the coin packs, pack 2 is covered as too dear in diamonds and pack 1 is not.
		s.Do("call IDManager.InitIapCoins");
		Assert.Null(Shown("IAPNoCoins1"));
		Assert.NotNull(Shown("IAPNoCoins2"));
		// Pack 1 spends the diamonds down to 0 and brings coins to 700. From then on IAPNoCoins1
		// covers it, so a second click changes nothing.
		s.Do("call IDManager.PurchaseCoins1");
		Assert.Equal(700, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));
		Assert.NotNull(Shown("IAPNoCoins1"));
		Assert.Contains("PurchaseCoins1 is covered by IAPNoCoins1", s.Do("click PurchaseCoins1"));
		Assert.Equal(700, PlayerPrefs.GetInt("Coins"));
		// Closing the coins menu hides its cover as well.
		s.Do("click coinsMenuClose");
		Assert.Null(Shown("coinsMenu"));
		Assert.Null(Shown("IAPNoCoins1"));
		// Command purchases through the store are not completed: the big pack adds no diamonds and
		// its price label reads OFF.
		Assert.Contains("not completed", s.Do("call IDManager.PurchaseBigPack"));
		Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));
		Assert.Contains("IAPBigPackPriceLabel: label \"OFF\"", s.Do("show IAPBigPack"));
		// The diamond video has nothing to play, so only the no-video menu opens and no diamonds
		// are added.
		s.Do("call IDManager.VideoRewardDiamond");
		Assert.NotNull(Shown("noVideoMenu"));
		Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));
		s.Do("click noVideoMenuClose");
		Assert.Null(Shown("noVideoMenu"));
		// After Paid("diamonds1"), reopening the stickers menu leaves pack 1 uncovered. Buying it
		// leaves 10 diamonds, adds 4 or 5 won stickers, puts one in NewStickers and closes the
		// menu.
		Paid("diamonds1");
		s.Do("call IDManager.InitIapStickers");
		s.Do("click stickersMenuClose");
		Assert.Null(Shown("stickersMenu"));
		s.Do("call IDManager.InitIapStickers");
		Assert.Null(Shown("IAPStickersNoCoins1"));
		s.Do("call IDManager.PurchaseStickers1");
		Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
		Assert.InRange(PlayerPrefs.GetInt("Stickers_Won"), 4, 5);
		Assert.Equal(1, Shown("NewStickers").transform.childCount);
		Assert.Null(Shown("stickersMenu"));
	}

	[Fact]
	public void TheSpecialOfferOfAnEvenBonusDayCountsDown()
	{
		// Bonus day 2 is even. Three seconds after the start the offer flag is set and its timer
		// reads 29:58.
		Session s = Again(f => { f.Do("call TutoManager.TutorialEnd"); PlayerPrefs.SetInt("Bonus", 2); }, null);
		s.Do("wait 3");
		Assert.Equal(1, PlayerPrefs.GetInt("Special_Offer"));
		Assert.Contains("offerTimer: label \"29:58\"", s.Do("show offerTimer"));
	}

	[Fact]
	public void DiamondPacksArePaidOnlyByTheStoreAndPacksFillTheKitchensPotions()
	{
		Session s = Played();
		// Each of the six diamond purchases reports not completed.
		for (int i = 1; i <= 6; i++)
			Assert.Contains("not completed", s.Do("call IDManager.PurchaseDiamonds" + i));
		// No command reaches the store's rewards.
		Assert.Contains("store, an ad or a sign-in only", s.Do("call IDManager.RewardDiamonds6"));
		Assert.Contains("store, an ad or a sign-in only", s.Do("send IDManager RewardDiamonds1"));
		// Diamonds stay at the 5 held before. Paid("diamonds2") adds 110 (to 115), and the big
		// pack sets three energy potions, which the kitchen's second food slot then shows.
		Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));
		Paid("diamonds2");
		Assert.Equal(115, PlayerPrefs.GetInt("Diamonds"));
		Paid("bigpack");
		Assert.Equal(3, PlayerPrefs.GetInt("PotionEnergy"));
		s.Do("click KitchenButton");
		s.Do("click FoodNext");
		Assert.Contains("Food/FoodParent/PotionEnergy: sprite PotionEnergy", s.Do("show FoodParent"));
	}

	[Fact]
	public void TheHundredthMealCompletesTheFeedMissionAndShowsItsReward()
	{
		Session s = Played();
		// With feeder at 99, the next meal is the hundredth. It sets Mission11 and opens
		// missionsDoneMenu naming 11.
		PlayerPrefs.SetInt("feeder", 99);
		s.Do("click KitchenButton");
		s.Do("send Mouth OnDrop Fruit1");
		Assert.Equal(1, PlayerPrefs.GetInt("Mission11"));
		Assert.Contains("missionDoneNumber: label \"11\"", s.Do("show missionsDoneMenu"));
		// The reward is the outfit whose surprise entry is 11. ShowReward closes the done menu and
		// names that item.
		DressingOutfits outfits = Find<DressingOutfits>();
		int item = System.Array.IndexOf(outfits.surprise, 11);
		s.Do("click ShowReward");
		Assert.Null(Shown("missionsDoneMenu"));
		Assert.Contains("itemNameLabel: label \"" + outfits.itemName[item] + "\"", s.Do("show itemNameLabel"));
		// In the missions list, Next reaches the page with Done11 and without Mission1, and two
		// Previous steps reach the page with Mission32.
		s.Do("click missionsButton");
		s.Do("call MissionsManager.Next");
		Assert.NotNull(Shown("Done11"));
		Assert.Null(Shown("Mission1"));
		s.Do("call MissionsManager.Previous");
		s.Do("call MissionsManager.Previous");
		Assert.NotNull(Shown("Mission32"));
	}

	// Fifty likes (the travel menu's mission button), a share (the photo's reward) and a fifth spin (the wheel's back
	// button) each complete their mission once.
	[Fact]
	public void LikesAShareAndFiveSpinsCompleteTheirMissionsOnce()
	{
		Session s = Played();
		// wheelOfFortune at 4 makes the next spin the fifth.
		PlayerPrefs.SetInt("Travel_Like_Get", 50);
		PlayerPrefs.SetInt("wheelOfFortune", 4);
		s.Do("click travelOpen");
		s.Do("click likeMission");
		Assert.Equal(1, PlayerPrefs.GetInt("Mission13"));
		s.Do("click photoButton");
		s.Do("click photoReward");
		Assert.Equal(1, PlayerPrefs.GetInt("Mission16"));
		s.Do("click wheelPrice");
		// The wait lets the wheel stop before its back button is clicked.
		s.Do("wait 3.1");
		s.Do("click wheelBack");
		Assert.Equal(1, PlayerPrefs.GetInt("Mission17"));
		// A second like click does not complete mission 13 again: the done menu still names 17.
		s.Do("click likeMission");
		Assert.Contains("missionDoneNumber: label \"17\"", s.Do("show missionDoneNumber"));
	}

	[Fact]
	public void OnlyUnfinishedHiddenObjectsAreOfferedAndATapFinishesOne()
	{
		Session s = Played();
		// Missions 19 to 30 are marked done. The list is then redrawn up to 400 times until hidden
		// object 18 is offered, since the offer varies between calls.
		for (int m = 19; m <= 30; m++)
			PlayerPrefs.SetInt("Mission" + m, 1);
		for (int i = 0; i < 400 && Shown("18") == null; i++)
			s.Do("call MissionsManager.InitMissions");
		Assert.NotNull(Shown("18"));
		// None of the finished missions 19 to 30 shows alongside it.
		Assert.All(Enumerable.Range(19, 12), m => Assert.Null(Shown("" + m)));
		// Tapping 18 sets Mission18 and turns its Icon18 on.
		s.Do("click 18");
		Assert.Equal(1, PlayerPrefs.GetInt("Mission18"));
		Assert.True(EngineHost.Objects.First(g => g.name == "Icon18").activeSelf);
	}

	[Fact]
	public void WonStickersAreRevealedThenPlacedOnTheirSlot()
	{
		Session s = Played();
		// With two won stickers, the album opens on page 1 of 20 with a reward to open.
		PlayerPrefs.SetInt("Stickers_Won", 2);
		s.Do("call Loader.AlbumOpen");
		Assert.Contains("albumIndex: label \"1/20\"", s.Do("show albumIndex"));
		Assert.NotNull(Shown("reward"));
		// OpenPack reveals one sticker in NewStickers, and five seconds later the won count is 0.
		s.Do("click OpenPack");
		Assert.Equal(1, Shown("NewStickers").transform.childCount);
		s.Do("wait 5");
		Assert.Equal(0, PlayerPrefs.GetInt("Stickers_Won"));
		// The revealed sticker's state goes from 1 to 2 once it is pressed and dropped on its
		// copy. The last object of that name then hangs under a parent of the same name.
		string name = Shown("Container").transform.GetChild(0).name;
		string state = name.Replace("_Sticker", "_Notifs_Sticker");
		Assert.Equal(1, PlayerPrefs.GetInt(state));
		s.Do("send " + name + " OnPress true");
		s.Do("send " + name + "#1 OnDrop " + name + "#2");
		Assert.Equal(2, PlayerPrefs.GetInt(state));
		Assert.Equal(name, EngineHost.Objects.Last(g => g.name == name).transform.parent.name);
	}

	[Fact]
	public void AFullPagePaysItsBonusAndMissionOnce()
	{
		Session s = Played();
		// Sticker 1 of album 11 is at state 2 and sticker 2 at state 1. Placing sticker 2 fills
		// the page: diamonds go from 5 to 10, and Album11_Bonus and Mission31 are set.
		PlayerPrefs.SetInt("Album11_Notifs_Sticker1", 2);
		PlayerPrefs.SetInt("Album11_Notifs_Sticker2", 1);
		s.Do("call Loader.AlbumOpen");
		s.Do("send Album11_Sticker2 OnPress true");
		s.Do("send Album11_Sticker2#1 OnDrop Album11_Sticker2#2");
		Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(1, PlayerPrefs.GetInt("Album11_Bonus"));
		Assert.Equal(1, PlayerPrefs.GetInt("Mission31"));
		// Turning away and back does not pay the bonus again.
		s.Do("click AlbumPrevious");
		s.Do("click AlbumNext");
		Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
	}

	[Fact]
	public void DuplicatesSellPastAlbumFourAndTheOfferSellsStickersForCoins()
	{
		Session s = Played();
		// Only Album5_Sticker1, held twice, is offered for sale.
		PlayerPrefs.SetInt("Album4_Sticker4", 1);
		PlayerPrefs.SetInt("Album5_Sticker1", 2);
		s.Do("call Loader.AlbumOpen");
		s.Do("click SellOpen");
		Assert.Equal("Album5_Sticker1", Shown("SellStickers").transform.GetChild(0).name);
		// Two sales bring that sticker to 0 and coins to 210, after which noDuplicate shows.
		s.Do("click Sell");
		s.Do("click Sell");
		Assert.Equal(0, PlayerPrefs.GetInt("Album5_Sticker1"));
		Assert.Equal(210, PlayerPrefs.GetInt("Coins"));
		Assert.Contains("noDuplicate", s.Do("show noDuplicate"));
		// The offer takes 50 coins per rank of the sticker it shows, adds one of it, sets its slot
		// state and starts a timer of just under five hours.
		s.Do("click ChangeOpen");
		DragStickers offered = Shown("ChangeStickers").GetComponentInChildren<DragStickers>();
		string name = offered.name;
		int had = PlayerPrefs.GetInt(name);
		s.Do("click ChangeBuy");
		Assert.Equal(210 - 50 * offered.stickerRank, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(had + 1, PlayerPrefs.GetInt(name));
		Assert.NotEqual(0, PlayerPrefs.GetInt(name.Replace("_Sticker", "_Notifs_Sticker")));
		Assert.Contains("stickerTimer: label \"04:59:5", s.Do("show stickerTimer"));
	}
}
