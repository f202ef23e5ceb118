/*
 * Drives the stick game through Session commands and checks the live scene objects against what
 * each tap, hold and wait should produce. Small helpers find the first active component of a type,
 * read the next stand's world bounds and turn a target x into a hold length, so each test can aim
 * at stands placed at random. The tests cover stick growth and laying, scoring and coins on a
 * landing, the flip under the stick, and the continue and game-over flow after a miss.
 */
using EasyMobile;
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// The stick game, entered from _Main as the player does; stands are random, so lengths are aimed at the stands found.
public class NinjaStickSceneTests
{
	static T Get<T>() where T : Component
	{
		// First throws when no active object carries T, so a helper called in the wrong scene
		// fails at once.
		return EngineHost.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).First(c => c != null);
	}

	static Session Start()
	{
		Session s = new Session();
		s.Do("call Loader.GameNinjaStick");
		s.Do("wait 0.6");
		return s;
	}

	static Bounds Next()
	{
		// World-space collider bounds, so center, min and max can be used directly as stick
		// targets.
		return Get<NinjaStickStandSpawner>().nextStand.GetComponent<BoxCollider2D>().bounds;
	}

	static Transform Player()
	{
		return Get<NinjaStickPlayerController>().transform;
	}

	// Holds for as many frames as make the stick end at world x, where the walk ends.
	static void StickTo(Session s, float x)
	{
		float pivot = Get<NinjaStickRotator>().transform.position.x;
		// For example, with x 2 units past the pivot and speed 4, n is 20 and the hold lasts 19/40
		// of a second; a target at or behind the pivot still gives one frame.
		int n = Math.Max(1, (int)Math.Round((x - pivot) * 40 / Get<NinjaStickStickController>().speed));
		s.Do("send NinjaStickOnClick Press");
		// The invariant culture keeps the decimal point in the command under any locale.
		s.Do("wait " + ((n - 1) / 40f).ToString(CultureInfo.InvariantCulture));
		s.Do("send NinjaStickOnClick Release");
	}

	static void Tap(Session s)
	{
		s.Do("send NinjaStickOnClick Press");
		s.Do("send NinjaStickOnClick Release");
	}

	static string Coins()
	{
		// Reads the running label, not prefs; coins are banked only at game over.
		return LoaderGame.loaderGame.coinsLabel.text;
	}

	[Fact]
	public void HoldGrowsTheStickAndTheReleaseLaysItForTheWalk()
	{
		Session s = Start();
		Transform stick = Get<NinjaStickStickController>().transform, rotator = Get<NinjaStickRotator>().transform;
		s.Do("send NinjaStickOnClick Press");
		float first = stick.localScale.y;
		s.Do("wait 0.1");
		float held = stick.localScale.y;
		s.Do("send NinjaStickOnClick Release");
		s.Do("wait 0.1");
		Assert.True(first > 0 && held > first);
		// Release stops the growth, so the length holds at the last held value.
		Assert.Equal(held, stick.localScale.y, 3);
		s.Do("wait 0.2");
		Assert.Equal(270, rotator.localEulerAngles.z, 1);
		s.Do("wait 0.8");
		// Too short for the next stand: the player walked the stick's length and drops there.
		Assert.Equal(rotator.position.x + held, Player().position.x, 2);
		Assert.True(Player().position.y < -1);
	}

	[Fact]
	public void LandingScoresAndBringsTheNextStandAMissEndsInGameOver()
	{
		Session s = Start();
		int bank = PlayerPrefs.GetInt("Coins");
		NinjaStickStandSpawner spawner = Get<NinjaStickStandSpawner>();
		GameObject reached = spawner.nextStand;
		StickTo(s, Next().center.x);
		s.Do("wait 1.7");
		Assert.Equal("1", LoaderGame.loaderGame.scoreLabel.text);
		Assert.Equal("2", Coins());
		Assert.NotSame(reached, spawner.nextStand);
		// The reached stand slides to the player's start x.
		Assert.Equal(NinjaStickPlayerController.originalPos.x, reached.transform.position.x, 3);
		Bounds b = Next();
		StickTo(s, b.center.x + 0.3f * b.size.x);
		s.Do("wait 1.7");
		Assert.Equal("2", LoaderGame.loaderGame.scoreLabel.text);
		// The centre landing added two coins and the off-centre one a single coin.
		Assert.Equal("3", Coins());
		// Aims 0.3 past the far edge, so the stick overshoots.
		StickTo(s, Next().max.x + 0.3f);
		s.Do("wait 2.5");
		Assert.Contains("ContinueMenu/ContinueSlider", s.Do("show ContinueMenu"));
		s.Do("wait 4.5");
		Assert.Contains("GameOverMenu/GameOverCoins: label \"3\"", s.Do("show GameOver"));
		Assert.Equal(bank + 3, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("Game_NinjaStick_BestScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("Game_NinjaStick_Score"));
	}

	// The tap is refused on the stand reached; on the next walk it flips the player under the stick, onto the coins and
	// into the next stand.
	[Fact]
	public void NoFlipOnAStandTheFlippedPlayerTakesTheCoinsAndFallsOnTheStand()
	{
		Session s = Start();
		Bounds b = Next();
		StickTo(s, b.center.x + 0.3f * b.size.x);
		s.Do("wait 0.3");
		// Steps one frame at a time until the player's front edge nears the stand.
		while (Player().position.x + 0.2f < b.min.x + 0.05f)
			s.Do("wait 0.025");
		Tap(s);
		// A refused flip leaves the player upright.
		Assert.Equal(0, Player().localEulerAngles.x, 1);
		s.Do("wait 1");
		Assert.Equal("1", LoaderGame.loaderGame.scoreLabel.text);
		Assert.Equal("1", Coins());
		StickTo(s, Next().center.x);
		s.Do("wait 0.3");
		Tap(s);
		Assert.Equal(180, Player().localEulerAngles.x, 1);
		s.Do("wait 1");
		Assert.Equal("3", Coins());
		Assert.Equal("1", LoaderGame.loaderGame.scoreLabel.text);
		s.Do("wait 1");
		Assert.Contains("ContinueMenu/ContinueSlider", s.Do("show ContinueMenu"));
	}

	[Fact]
	public void ContinueBringsThePlayerAndAFreshStickBack()
	{
		Session s = Start();
		// The stick reaches only 0.25 past the pivot, far short of the stand.
		StickTo(s, Get<NinjaStickRotator>().transform.position.x + 0.25f);
		s.Do("wait 2.5");
		Advertising.RaiseRewardedAdCompleted(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
		s.Do("wait 0.6");
		Assert.Equal(NinjaStickPlayerController.originalPos, Player().position);
		Assert.Equal(0, Get<NinjaStickRotator>().transform.localEulerAngles.z, 1);
		StickTo(s, Next().center.x);
		s.Do("wait 5");
		Assert.Equal("1", LoaderGame.loaderGame.scoreLabel.text);
		Assert.DoesNotContain("GameOverMenu", s.Do("show GameOver"));
	}
}
