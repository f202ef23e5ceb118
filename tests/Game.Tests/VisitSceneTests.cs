using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Play;

// A visit to a random pet, entered from _Main after the tutorial as the player does (the travel menu, then the trip).
public class VisitSceneTests
{
	static string[] Children(string name)
	{
		return Obj(name).transform.Cast<Transform>().Select(t => t.name).ToArray();
	}

	static string Shown(Session s, string path)
	{
		Match m = Regex.Match(s.Do("show " + path), path + ": (?:label \"|sprite )([^\"\\n]*)");
		return m.Success ? m.Groups[1].Value : null;
	}

	static Session Start()
	{
		Session s = Played();
		s.Do("wait 0.5");
		return s;
	}

	// From _Main: the travel menu, the trip, the visit; returns what was printed. Every trip is free (as after the
	// 5-hour reset), so that the many visits never meet the no-diamonds overlay over travelButton.
	static string Visit(Session s)
	{
		PlayerPrefs.SetInt("TravelCount", 0);
		return s.Do("click travelOpen") + s.Do("click travelButton") + s.Do("wait 0.5");
	}

	// Visits (and goes home) until the visitor sleeps; the visitor is random, one in ten sleeps.
	static bool VisitSleeper(Session s)
	{
		for (int i = 0; i < 300; i++)
		{
			Visit(s);
			if (Obj("onomatopee").activeInHierarchy) return true;
			s.Do("click Quit");
		}
		return false;
	}

	[Fact]
	public void TheTripLoadsARandomVisitorWithItsLevelBarsClothesRoomsFlagAndLikes()
	{
		Session s = Start();
		Visit(s);
		Assert.Contains("scene Visit_Player", s.Do("show"));
		int level = int.Parse(Shown(s, "VisitorLevelManager/level"));
		Assert.InRange(level, 1, 99);
		Assert.Matches("^\\d+ %$", Shown(s, "VisitorBarManager/foodLabel"));
		Assert.Matches("^Flag([1-9]|1\\d|2[0-8])$", Shown(s, "VisitorManager/flag"));
		Assert.True(int.Parse(Shown(s, "VisitorManager/like")) >= level);
		VisitorCharacterManager c = VisitorCharacterManager.characterManager;
		Assert.Matches("^Skins([1-9]|1[01])$", c.skin.GetTexture("_Skin").name);
		Assert.Matches("^Eyes([1-9]|1[0-3])$", c.eyes.GetTexture("_MainTex").name);
		Assert.Equal(new[] { "Sky_" + VisitorLivingSky.random }, Children("VisitorLivingSky"));
		Assert.Equal(new[] { "Carpet_" + VisitorLivingCarpet.random }, Children("VisitorLivingCarpet"));
		// The first trip is free, the next costs a diamond.
		Assert.Contains("Diamonds = 5", s.Do("prefs Diamonds"));
		Assert.Contains("TravelCount = 1", s.Do("prefs TravelCount"));
	}

	[Fact]
	public void LikeCountsAndTheChestGivesStickersOrDiamonds()
	{
		Session s = Start();
		Visit(s);
		int like = int.Parse(Shown(s, "VisitorManager/like"));
		s.Do("click Like");
		Assert.Equal((like + 1).ToString(), Shown(s, "VisitorManager/like"));
		Assert.Contains("Travel_Like_Give = 1", s.Do("prefs Travel_Like_Give"));
		Assert.Equal("coffer", Shown(s, "VisitorManager/coffer"));
		s.Do("click coffer");
		Assert.Null(Shown(s, "VisitorManager/coffer"));
		string won = Shown(s, "VisitorManager/rewardLabel");
		if (Shown(s, "VisitorManager/sticker") == "Sticker")
		{
			Assert.Equal("5", won);
			Assert.Contains("Stickers_Won = 5", s.Do("prefs Stickers_Won"));
		}
		else
		{
			Assert.Equal("Diamond", Shown(s, "VisitorManager/diamonds"));
			Assert.InRange(int.Parse(won), 1, 4);
			Assert.Contains("Diamonds = " + (5 + int.Parse(won)), s.Do("prefs Diamonds"));
		}
	}

	[Fact]
	public void RoomsAreVisitedAndASleepingVisitorShowsItsZzzAndTheLampInItsBedroom()
	{
		Session s = Start();
		Visit(s);
		s.Do("click KitchenButton");
		Assert.Equal(new[] { "Wall_" + VisitorKitchenWall.random }, Children("VisitorKitchenWall"));
		Assert.Empty(Children("VisitorLivingSky"));
		s.Do("click BathroomButton");
		Assert.Equal(new[] { "Bathtub_" + VisitorBathroomBathtub.random }, Children("VisitorBathroomBathtub"));
		Assert.Empty(Children("VisitorKitchenWall"));
		s.Do("click RoomButton");
		Assert.Equal(new[] { "Bed_" + VisitorRoomBed.random }, Children("VisitorRoomBed"));
		Assert.Equal(VisitorBarManager.isSleeping, Obj("lampLight").activeSelf);

		s.Do("click Quit");
		Assert.True(VisitSleeper(s));
		Assert.Equal("Zzz", Shown(s, "VisitorCharacterManager/onomatopee"));
		Assert.False(Obj("Character").activeSelf);
		s.Do("click RoomButton");
		Assert.True(Obj("Character").activeSelf);
		Assert.Equal("LampLight", Shown(s, "VisitorLamp/lampLight"));
		Assert.Null(Shown(s, "VisitorCharacterManager/onomatopee"));
		s.Do("click LivingButton");
		Assert.False(Obj("Character").activeSelf);
		Assert.Equal("Zzz", Shown(s, "VisitorCharacterManager/onomatopee"));
	}

	[Fact]
	public void QuitGoesHomeWhereTheVisitCountsAsTimeAwayAndTheBalanceShowsTheChest()
	{
		Session s = Start();
		Visit(s);
		s.Do("click coffer");
		// The visit lasts ten minutes: the pet played all that time, which fills its joy.
		PlayerPrefs.SetString("sysString", DateTime.Now.AddMinutes(-10).ToBinary().ToString());
		s.Do("click Quit");
		s.Do("wait 0.5");
		Assert.Contains("scene _Main", s.Do("show"));
		Assert.InRange(TimeCompare.timeDiff, 599f, 660f);
		s.Do("pause");
		Assert.InRange(PlayerPrefs.GetFloat("Character_BarJoy"), 0.99f, 1f);
		Assert.Contains("Character_IsPlaying = 0", s.Do("prefs Character_IsPlaying"));
		Assert.Equal(PlayerPrefs.GetInt("Diamonds").ToString(), Loader.diamondDisplay[0].text);
		Assert.Contains("Stickers_Won = " + PlayerPrefs.GetInt("Stickers_Won"), s.Do("prefs Stickers_Won"));
	}

	// A costume with hair and a hat bends its own hair under the hat (VisitorDressingCostumes never set prefabBS).
	[Fact]
	public void ACostumeHairBendsUnderTheCostumeHat()
	{
		Session s = Start();
		for (int i = 0; i < 400; i++)
		{
			if (i > 0) s.Do("click Quit");
			Assert.DoesNotContain("Error", Visit(s));
			Transform hair = Obj("hairsParent").transform.Cast<Transform>().LastOrDefault();
			if (hair != null && hair.name.StartsWith("Costumes") && Children("hatsParent").Contains(hair.name))
			{
				Assert.Equal(100f, hair.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>(true)[0].GetBlendShapeWeight(0));
				return;
			}
		}
		Assert.Fail("no costume with hair and hat in 400 visits");
	}

	// A costume with hair and hat whose hair was drawn apart from it and came to none (a seeded first visit): the hat goes
	// on with no hair to shape.
	[Fact]
	public void ACostumeHatOverNoHairDressesTheVisitor()
	{
		Session s = Start();
		PlayerPrefs.SetInt("TravelCount", 0);
		s.Do("click travelOpen");
		UnityEngine.Random.InitState(2390);
		string visit = s.Do("click travelButton");
		VisitorDressingCostumes c = Find<VisitorDressingCostumes>();
		int k = VisitorDressingCostumes.randomCharacter;
		Assert.True(c.hats[k] && c.hairs[k] && VisitorDressingHats.isCostumes && !VisitorDressingHairs.isCostumes && VisitorDressingHairs.randomCharacter == 0);
		Assert.DoesNotContain("Error", visit);
		Assert.Equal(new[] { "Costumes" + k }, Children("hatsParent"));
		Assert.Empty(Children("hairsParent"));
	}

	// After a sleeping visitor, the next sleeping one falls asleep rather than waking (Quit never reset the animator's flag).
	[Fact]
	public void TheNextSleepingVisitorSleepsToo()
	{
		Session s = Start();
		Assert.True(VisitSleeper(s));
		s.Do("click Quit");
		Assert.True(VisitSleeper(s));
		Animator a = Obj("Character").GetComponent<Animator>();
		Assert.True(a.GetBool("SLEEP_ENTRY"));
		Assert.False(a.GetBool("AWAKE_ANY_STATE"));
	}
}
