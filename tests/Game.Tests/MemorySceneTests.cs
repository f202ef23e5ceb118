using System.Linq;
using System.Text.RegularExpressions;
using EasyMobile;
using UnityEngine;
using Xunit;
using static Play;

// The memory game, entered from _Main as the player does; the white tiles are random, so taps aim at the tiles found.
public class MemorySceneTests
{
	static Session Start(string prefs = null)
	{
		Session s = new Session();
		if (prefs != null)
			foreach (string kv in prefs.Split(' '))
				PlayerPrefs.SetInt(kv.Split('=')[0], int.Parse(kv.Split('=')[1]));
		s.Do("call Loader.GameMemory");
		s.Do("wait 0.3");
		return s;
	}

	// The white tiles, or the other tiles still showing their face (not tapped yet).
	static string[] Tiles(bool white)
	{
		return EngineHost.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<MemoryBlock>())
			.Where(b => b != null && b.isWhite == white && (white || b.r.enabled)).Select(b => b.name).ToArray();
	}

	// Taps every white tile of the board (or three others), then waits for the next board's preview to end.
	static void Round(Session s, bool white)
	{
		foreach (string t in Tiles(white).Take(white ? 9 : 3))
			s.Do("click " + t);
		s.Do("wait 2");
	}

	// Nine misses (three rounds), then the continue countdown runs out.
	static void GameOver(Session s)
	{
		for (int i = 0; i < 3; i++)
			Round(s, false);
		s.Do("wait 3.5");
	}

	static string Label(Session s, string name)
	{
		Match m = Regex.Match(s.Do("show " + name), "(?:^|/)" + name + ": label \"([^\"]*)\"", RegexOptions.Multiline);
		return m.Success ? m.Groups[1].Value : null;
	}

	static bool Shown(string name)
	{
		return EngineHost.Objects.Any(g => g.name == name && g.activeInHierarchy);
	}

	[Fact]
	public void TheFirstBoardShowsLevelPlusTwoWhiteTilesThenHidesThem()
	{
		Session s = Start();
		string preview = s.Do("show Tile");
		Assert.Equal(9, Regex.Matches(preview, @"/Tile\d+(/Pet)?: sprite").Count);
		Assert.Equal(3, Regex.Matches(preview, @"/Tile\d+/Pet: sprite Memory_Pet").Count);
		s.Do("wait 1.5");
		Assert.Equal(9, Regex.Matches(s.Do("show Tile"), @"/Tile\d+: sprite Memory_Tile").Count);
	}

	[Fact]
	public void WhiteTilesScoreAndRaiseTheLevelWrongOnesCostLivesAndThreeLowerIt()
	{
		Session s = Start();
		// No tile answers during the preview.
		s.Do("click " + Tiles(true)[0]);
		Assert.Equal("0", Label(s, "Score"));
		s.Do("wait 1.5");
		Round(s, true);
		Assert.Equal("3", Label(s, "Score"));
		Assert.Equal("3", Label(s, "CoinsLabel"));
		Assert.Equal(16, Tiles(true).Length + Tiles(false).Length);
		Assert.Equal(4, Tiles(true).Length);
		// At level 2 a white tile scores 2 points for one coin, and only once.
		string white = Tiles(true)[0];
		s.Do("click " + white);
		s.Do("click " + white);
		Assert.Equal("5", Label(s, "Score"));
		Assert.Equal("4", Label(s, "CoinsLabel"));
		s.Do("click " + Tiles(false)[0]);
		Assert.Equal("8", Label(s, "LivesCount"));
		Round(s, false);
		Assert.Equal("6", Label(s, "LivesCount"));
		Assert.Equal(9, Tiles(true).Length + Tiles(false).Length);
		Assert.Equal(3, Tiles(true).Length);
	}

	[Fact]
	public void WithNoLivesTheContinueOfferFindsNoAdAndEndsInGameOverBankingTheCoins()
	{
		Session s = Start("Game_Memory_Challenge=2");
		s.Do("wait 1.5");
		Round(s, true);
		for (int i = 0; i < 3; i++)
			Round(s, false);
		Assert.True(Shown("ContinueMenu"));
		Assert.Equal("0", Label(s, "LivesCount"));
		s.Do("click ContinueVideo");
		s.Do("wait 2");
		Assert.True(Shown("ContinueMenu"));
		s.Do("wait 1.5");
		Assert.False(Shown("ContinueMenu"));
		Assert.Equal("3", Label(s, "GameOverCoins"));
		Assert.Equal("New highscore !", Label(s, "NewHighscore"));
		Assert.Contains("Coins = 203", s.Do("prefs Coins"));
		Assert.Contains("Game_Memory_BestScore = 3", s.Do("prefs Game_Memory_BestScore"));
		Assert.Contains("Game_Memory_Score = 3", s.Do("prefs Game_Memory_Score"));
		Assert.Contains("Challenge_Done = 1", s.Do("prefs Challenge_Done"));
	}

	[Fact]
	public void RestartReloadsTheGameAndQuitShowsTheBankedCoinsInMain()
	{
		Session s = Start("Tuto=0");
		s.Do("wait 1.5");
		Round(s, true);
		GameOver(s);
		s.Do("click Restart");
		s.Do("wait 0.3");
		Assert.Contains("scene Game_Memory", s.Do("show"));
		Assert.False(Shown("GameOverMenu"));
		Assert.Equal("0", Label(s, "Score"));
		Assert.Equal("3", Label(s, "BestScore"));
		Assert.Equal(3, Tiles(true).Length);
		s.Do("wait 1.5");
		GameOver(s);
		// The lower score keeps the best and the saved score, without the new-highscore mark.
		Assert.Null(Label(s, "NewHighscore"));
		Assert.Equal("3", Label(s, "GameOverBestScore"));
		Assert.Contains("Game_Memory_Score = 3", s.Do("prefs Game_Memory_Score"));
		s.Do("click Quit");
		s.Do("wait 0.5");
		Assert.Contains("scene _Main", s.Do("show"));
		Assert.Equal("203", Label(s, "coins"));
	}

	// The game's own restart after a game over, without a reload: a full pool of misses and a board that answers taps.
	[Fact]
	public void TheManagersRestartAfterAGameOverRefillsTheLivesAndPlaysOn()
	{
		Session s = Start();
		s.Do("wait 1.5");
		GameOver(s);
		Assert.Equal("0", Label(s, "LivesCount"));
		s.Do("call MemoryGameManager.Restart");
		s.Do("wait 2.5");
		Assert.Equal("9", Label(s, "LivesCount"));
		Round(s, true);
		Assert.Equal("3", Label(s, "Score"));
		s.Do("click " + Tiles(false)[0]);
		Assert.Equal("8", Label(s, "LivesCount"));
	}

	[Fact]
	public void TheCoinDoublerIsNotSoldAndTheLeaderboardSignInFails()
	{
		Session s = Start();
		s.Do("wait 1.5");
		GameOver(s);
		Assert.Contains("not completed", s.Do("click CoinsX2"));
		Assert.True(Shown("IAPCoinsX2Menu"));
		string login = s.Do("click Leaderboard");
		Assert.Contains("signing in", login);
		Assert.Contains("sign-in failed", login);
		Assert.Contains("Game_CoinX2 = 0", s.Do("prefs Game_CoinX2"));
		Assert.Contains("IsConnected = 0", s.Do("prefs IsConnected"));
	}

	// A child (the age gate's saved answer) sees neither the sign-in nor the leaderboard.
	[Fact]
	public void AChildSeesNoSignInOrLeaderboard()
	{
		Session s = Start("IsCoppa=1");
		Assert.False(Shown("connectGoogle"));
		GameOver(s);
		Assert.Contains("no active object Leaderboard", s.Do("click Leaderboard"));
	}

	// The rewards only a test can raise: a watched ad continues the game, a completed purchase doubles the banked coins.
	[Fact]
	public void AWatchedAdContinuesAndABoughtDoublerDoublesTheCoins()
	{
		Session s = Start();
		s.Do("wait 1.5");
		Round(s, true);
		for (int i = 0; i < 3; i++)
			Round(s, false);
		Advertising.RaiseRewardedAdCompleted(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
		s.Do("wait 5");
		Assert.False(Shown("ContinueMenu"));
		Assert.False(Shown("GameOverMenu"));
		Assert.Equal("9", Label(s, "LivesCount"));
		Paid("coinsx2ingames");
		Assert.Contains("Game_CoinX2 = 1", s.Do("prefs Game_CoinX2"));
		Assert.False(Shown("IAPCoinsX2Menu"));
		// Two misses of the round were made before the continue: the next one ends the round.
		s.Do("click " + Tiles(false)[0]);
		s.Do("wait 2");
		GameOver(s);
		Assert.Equal("6", Label(s, "GameOverCoins"));
		Assert.Contains("Coins = 206", s.Do("prefs Coins"));
	}
}
