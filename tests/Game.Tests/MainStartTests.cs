using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The start of _Main (first and second start, time away, unknown names) and its daily bonus, wheel, challenge and travel.
public class MainStartTests
{
	// Goes to the background and quits; then the saved time is moved back and "Today" set, and the game starts again.
	static Session Restart(Session s, string path, double away, bool newDay)
	{
		s.Do("quit");
		PlayerPrefs.SetString("sysString", DateTime.Now.AddSeconds(-away).ToBinary().ToString());
		PlayerPrefs.SetInt("Today", newDay ? DateTime.Today.Day % 28 + 1 : DateTime.Today.Day);
		PlayerPrefs.Save();
		return new Session(path);
	}

	// Time passes in the background.
	static void Away(Session s, double seconds)
	{
		s.Do("pause");
		PlayerPrefs.SetString("sysString", DateTime.Now.AddSeconds(-seconds).ToBinary().ToString());
		s.Do("resume");
	}

	[Fact]
	public void AnHourAwayOnAnotherDayLowersFoodAndMakesANewDay()
	{
		string path = NewPath();
		Session s = new Session(path);
		s.Do("call TutoManager.TutorialEnd");
		s.Do("pause");
		float food = PlayerPrefs.GetFloat("Character_BarFood");
		s = Restart(s, path, 3600, true);
		Assert.InRange(TimeCompare.timeDiff, 3599f, 3605f);
		Assert.True(TimeCompare.newDay);
		Assert.Equal(food - TimeCompare.timeDiff / CharacterManager.bar.foodSpeed, BarManager.foodNow, 3);
		Assert.Equal(DateTime.Today.Day, PlayerPrefs.GetInt("Today"));
		s = Restart(s, path, 60, false);
		Assert.False(TimeCompare.newDay);
		Assert.InRange(TimeCompare.timeDiff, 59f, 65f);
		// Back from the background on the same day: the time spent there, no new day.
		Away(s, 600);
		Assert.InRange(TimeCompare.timeDiff, 599f, 605f);
		Assert.False(TimeCompare.newDay);
		File.Delete(path);
	}

	[Fact]
	public void FirstStartSeedsTheSaveAndBeginsTheTutorial()
	{
		string path = NewPath();
		Session s = new Session(path);
		Assert.True(TutoManager.isTutoEnable);
		string shown = s.Do("show");
		Assert.Contains("IntroManager/introButton: sprite", shown);
		Assert.Contains("coins: label \"200\"", shown);
		Assert.Contains("diamonds: label \"5\"", shown);
		Assert.Contains("level: label \"1\"", shown);
		s.Do("quit");
		Assert.Contains("Tuto\ti\t1", File.ReadAllLines(path));
		Assert.Contains("Coins\ti\t200", File.ReadAllLines(path));
		File.Delete(path);
	}

	[Fact]
	public void SecondStartKeepsBalancesAndProgress()
	{
		Session s = Again(f =>
		{
			f.Do("call TutoManager.TutorialEnd");
			f.Do("click chooseSkin");
			f.Do("wait 1.1");
		}, null);
		Assert.False(TutoManager.isTutoEnable);
		Assert.False(TutoManager.tuto.intro.activeInHierarchy);
		Assert.Contains("coins: label \"250\"", s.Do("show Loader"));
		Assert.Equal(1, PlayerPrefs.GetInt("Bonus"));
		// The promotion shows once, on the first start after the tutorial.
		Assert.Equal(1, Loader.loader.promoParent.transform.childCount);
		s.Do("click menuPromoClose");
		Assert.Null(Shown("menuPromo"));
		Assert.Equal(0, Loader.loader.promoParent.transform.childCount);
	}

	[Fact]
	public void UnknownNamesAreToldInOneLineAndTheHostGoesOn()
	{
		Session s = new Session();
		string[] bad = { "click Nowhere", "send Nowhere OnClick", "move Nowhere 1 2", "call Nothing.Init", "call Wheel.Fly" };
		string[] told = { "no object named Nowhere", "no object named Nowhere", "no object named Nowhere", "no type Nothing", "no method Wheel.Fly" };
		for (int i = 0; i < bad.Length; i++)
			Assert.Equal(told[i], s.Do(bad[i]).TrimEnd());
		Assert.Contains("Coins = 200", s.Do("prefs Coins"));
		Assert.Contains("called Wheel.Init", s.Do("call Wheel.Init"));
	}

	[Fact]
	public void DailyBonusPaysOnceANewDay()
	{
		string path = NewPath();
		Session s = new Session(path);
		s.Do("call TutoManager.TutorialEnd");
		s.Do("click chooseSkin");
		s.Do("wait 1.1");
		// Day 2 pays 75 coins and shows day 3's 3 diamonds.
		s = Restart(s, path, 60, true);
		s.Do("wait 1.1");
		string shown = s.Do("show BonusManager");
		Assert.Contains("bonus: label \"+75\"", shown);
		Assert.Contains("bonusTommorow: label \"+3\"", shown);
		Assert.Contains("diamondsTommorow: sprite Diamond", shown);
		Assert.Equal(325, PlayerPrefs.GetInt("Coins"));
		// The same day pays nothing.
		s = Restart(s, path, 60, false);
		s.Do("wait 1.1");
		Assert.DoesNotContain("bonusMenu", s.Do("show BonusManager"));
		Assert.Equal(325, PlayerPrefs.GetInt("Coins"));
		s = Restart(s, path, 60, true);
		s.Do("wait 1.1");
		Assert.Equal(8, PlayerPrefs.GetInt("Diamonds"));
		Assert.Contains("bonusTommorow: label \"+100\"", s.Do("show BonusManager"));
		// Back from the background on a new day: the next day's 100 coins, not the same day's bonus again.
		s.Do("pause");
		PlayerPrefs.SetInt("Today", DateTime.Today.Day % 28 + 1);
		s.Do("resume");
		s.Do("wait 1.1");
		Assert.Equal(425, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(4, PlayerPrefs.GetInt("Bonus"));
		File.Delete(path);
	}

	static readonly string[] segments = { "Gems", "Gems pack", "Coins", "Coins pack", "Potion Energy", "Sticker", "Replay", "Stop" };

	// Spins with a seed; returns the segment nearest the pointer once the wheel stopped.
	static string Spin(Session s, int seed)
	{
		UnityEngine.Random.InitState(seed);
		s.Do("click wheelPrice");
		s.Do("wait 3.1");
		Vector3 pointer = Find<TriggerWheel>().transform.position;
		return EngineHost.Objects.Where(g => segments.Contains(g.name)).OrderBy(g => (g.transform.position - pointer).magnitude).First().name;
	}

	[Fact]
	public void BackAfterThreeDaysPastTheLastBonusPaysTheLastButOneOnce()
	{
		string path = NewPath();
		Session s = new Session(path);
		s.Do("call TutoManager.TutorialEnd");
		// Past the table's end and back after four days: day 8 again (200 coins), paid once, not by both branches.
		PlayerPrefs.SetInt("Bonus", 9);
		s = Restart(s, path, 4 * 86400, true);
		s.Do("wait 1.5");
		File.Delete(path);
		Assert.Equal(400, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(7, PlayerPrefs.GetInt("Bonus"));
	}

	[Fact]
	public void WheelPaysTheSegmentUnderThePointerAndStartsADayTimer()
	{
		Session s = new Session();
		s.Do("call TutoManager.TutorialEnd");
		string under = Spin(s, 18);
		Assert.Equal("Gems pack", under);
		Assert.Equal(under, Wheel.rewardName);
		Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(1, PlayerPrefs.GetInt("wheelOfFortune"));
		Assert.Equal(1, PlayerPrefs.GetInt("WheelCount"));
		// The next spin is a watched video's (none here): the no-video menu opens, and no command spins the wheel.
		Assert.Contains("no active object wheelPrice", s.Do("click wheelPrice"));
		s.Do("click freeSpin");
		Assert.NotNull(Shown("noVideoMenu"));
		Assert.Contains("Spin is reached by the wheel's button or a watched ad only", s.Do("call Wheel.Spin"));
		Assert.Contains("Reward is reached by the wheel's button or a watched ad only", s.Do("send Wheel Reward"));
		Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
		s.Do("wait 2");
		Assert.Contains("wheelTimer: label \"23:59:57\"", s.Do("show wheelTimer"));
	}

	[Fact]
	public void ChallengePaysOnceItsGameReachedTheTargetThenAnotherStarts()
	{
		Session s = new Session();
		s.Do("call TutoManager.TutorialEnd");
		string shown = s.Do("show ChallengeManager");
		Assert.Contains("ChallengeManager/Memory: sprite Memory", shown);
		Assert.Contains("challengeReward: label \"+5\"", shown);
		Assert.Contains("challengeScore: label \"10\"", shown);
		Assert.Contains("challengeTimer: label \"09:59:59\"", shown);
		s.Do("call ChallengeManager.GetReward");
		Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));
		s.Do("call Loader.GameMemory");
		for (int i = 0; i < 10; i++) s.Do("call LoaderGame.Score");
		s.Do("call LoaderGame.Quit");
		s.Do("call ChallengeManager.GetReward");
		s.Do("call ChallengeManager.GetReward");
		s.Do("wait 1");
		Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(1, PlayerPrefs.GetInt("challenger"));
		shown = s.Do("show ChallengeManager");
		Assert.Contains("challengeRewardMenu/challengeDoneLabel: label \"+5\"", shown);
		Assert.Contains("challengeWait: sprite Wait", shown);
		Assert.Contains("challengeTimer: label \"02:59:59\"", shown);
		// Three hours later another game's challenge opens.
		Away(s, 10800);
		s.Do("wait 1");
		int next = PlayerPrefs.GetInt("Challenge_Index");
		ChallengeManager c = Find<ChallengeManager>();
		Assert.NotEqual(0, next);
		Assert.Equal(0, PlayerPrefs.GetInt("Challenge_Done"));
		Assert.Equal(new[] { c.icone[next] }, c.icone.Where(g => g.activeSelf));
		shown = s.Do("show ChallengeManager");
		Assert.Contains("challengeScore: label \"" + c.scoreToReach[next] + "\"", shown);
		Assert.Contains("challengeTimer: label \"09:59:59\"", shown);
	}

	// A best score past three times the target triples the reward, from the set reward each time it is scaled.
	[Fact]
	public void ChallengeRewardScalesWithTheBestScoreOnce()
	{
		Session s = Played();
		s.Do("call Loader.GameMemory");
		for (int i = 0; i < 35; i++) s.Do("call LoaderGame.Score");
		s.Do("call LoaderGame.GameOver");
		s.Do("call LoaderGame.Quit");
		s.Do("call ChallengeManager.GetReward");
		Assert.Equal(5 + 15, PlayerPrefs.GetInt("Diamonds"));
		s.Do("pause");
		s.Do("resume");
		Assert.Contains("challengeReward: label \"+15\"", s.Do("show ChallengeManager"));
	}

	// The travel menu loads the saved price: on a new start the trip costs what was saved.
	[Fact]
	public void TheTravelMenuChargesTheSavedPriceOnANewStart()
	{
		Session s = Again(f => f.Do("call TutoManager.TutorialEnd"), () => PlayerPrefs.SetInt("TravelCount", 2));
		s.Do("click travelOpen");
		Assert.Contains("travelPrice: label \"2\"", s.Do("show travelMenu"));
		s.Do("click travelButton");
		Assert.Equal(3, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(3, PlayerPrefs.GetInt("TravelCount"));
	}

	// The travel timer runs out while the menu shows a price: the count starts again and the trip is free.
	[Fact]
	public void ATripAfterTheTravelTimerRanOutIsFree()
	{
		Session s = Again(f => f.Do("call TutoManager.TutorialEnd"), () => { PlayerPrefs.SetInt("TravelCount", 2); PlayerPrefs.SetInt("Travel_Timer", 2); });
		s.Do("click travelOpen");
		s.Do("wait 3");
		Assert.Contains("travelPrice: label \"Free\"", s.Do("show travelMenu"));
		s.Do("click travelButton");
		Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(1, PlayerPrefs.GetInt("TravelCount"));
	}

	[Fact]
	public void TravelIsFreeThenCostsDiamondsAndANewDayTurnsLikesGivenIntoLikes()
	{
		string path = NewPath();
		Session s = new Session(path);
		s.Do("call TutoManager.TutorialEnd");
		// The map: bunnies on its paths; the slider (here dragged to the middle) scales it from 1.2 to 2.8.
		s.Do("call CityManager.Init");
		Assert.Contains("CityManager/cityScale/path", s.Do("show Bunny"));
		CityManager city = Find<CityManager>();
		s.Do("send zoom OnDrag 0.5,0");
		Assert.Equal(2f, city.scale.localScale.x, 3);
		int[] diamondsAfter = { 5, 4, 2 };
		for (int trip = 0; trip < 3; trip++)
		{
			s.Do("click travelOpen");
			Assert.Contains("travelPrice: label \"" + (trip == 0 ? "Free" : "" + trip) + "\"", s.Do("show"));
			Assert.Contains("scene Visit_Player", s.Do("click travelButton") + s.Do("show Nothing"));
			Assert.Equal(diamondsAfter[trip], PlayerPrefs.GetInt("Diamonds"));
			s.Do("click Like");
			s.Do("click Quit");
		}
		Assert.Equal(3, PlayerPrefs.GetInt("traveler"));
		s.Do("click travelOpen");
		string shown = s.Do("show");
		Assert.Contains("travelPrice: label \"3\"", shown);
		Assert.Contains("likeLabel: label \"0\"", shown);
		Assert.Contains("noDiamonds: sprite", shown);
		Assert.Contains("travelButton is covered by noDiamonds", s.Do("click travelButton"));
		Assert.Equal(2, PlayerPrefs.GetInt("Diamonds"));
		// Five hours later the next trip is free again.
		Away(s, 18000);
		s.Do("wait 0.1");
		s.Do("click travelOpen");
		shown = s.Do("show");
		Assert.Contains("travelPrice: label \"Free\"", shown);
		Assert.DoesNotContain("noDiamonds", shown);
		s.Do("click travelButton");
		Assert.Equal(2, PlayerPrefs.GetInt("Diamonds"));
		s.Do("click Quit");
		// The next day the 3 likes given on the visits bring likes, shown once as a bonus.
		UnityEngine.Random.InitState(1);
		s = Restart(s, path, 60, true);
		File.Delete(path);
		s.Do("click travelOpen");
		shown = s.Do("show");
		int likes = PlayerPrefs.GetInt("Travel_Like_Get");
		Assert.True(likes > 0);
		Assert.Contains("likeLabel: label \"" + likes + "\"", shown);
		Assert.Contains("likeBonusLabel: label \"" + likes + "\"", shown);
		Assert.Equal(0, PlayerPrefs.GetInt("Travel_Like_Give"));
	}
}
