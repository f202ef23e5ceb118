using UnityEngine;

// What both minigame scenes hold first: the LoaderGame HUD (score, coins, the continue offer, the game-over menu with the
// coin doubler) and SoundGame. Buttons carry a sprite of their name, so that show lists what the player can tap.
public static class MinigameHud
{
	public static LoaderGame Build()
	{
		LoaderGame l = Kit.Add<LoaderGame>();
		GameObject hud = l.gameObject;
		l.loaderGameGO = l;
		l.scoreLabel = Kit.Label("Score", hud, "0");
		l.scoreAnimation = Kit.Anim(l.scoreLabel.gameObject, "Score");
		l.bestScoreLabel = Kit.Label("BestScore", hud);
		l.coinsLabel = Kit.Label("CoinsLabel", hud, "0");
		l.challengeAnimation = Kit.Anim(Kit.Go("Challenge", hud, false), "Menu_PingPong");
		l.continueMenu = Kit.Go("ContinueMenu", hud, false);
		l.continueSlider = Kit.Add<UIProgressBar>("ContinueSlider", l.continueMenu);
		l.continuePriceLabel = Kit.Label("ContinuePrice", l.continueMenu);
		Kit.Button("ContinueVideo", l.continueMenu, "ContinueVideo", l, "VideoRewardContinue");
		// Pressed by RewardVideo only (after a watched ad), so it is not a button the player can tap; the scene adds its
		// own Continue after this one.
		l.continueButton = Kit.Add<UIButton>("Continue", l.continueMenu, false);
		Kit.OnClick(l.continueButton, l, "Continue");
		l.gameOverMenu = Kit.Go("GameOverMenu", hud, false);
		l.gameOverScoreLabel = Kit.Label("GameOverScore", l.gameOverMenu);
		l.gameOverCoinsLabel = Kit.Label("GameOverCoins", l.gameOverMenu);
		l.gameOverBestScoreLabel = Kit.Label("GameOverBestScore", l.gameOverMenu);
		l.newHighscore = Kit.Label("NewHighscore", l.gameOverMenu, "New highscore !");
		Kit.Button("Restart", l.gameOverMenu, "Restart", l, "Restart");
		Kit.Button("Quit", l.gameOverMenu, "Quit", l, "Quit");
		GameObject board = Kit.Button("Leaderboard", l.gameOverMenu, "Leaderboard", l, "ShowLeaderBoars").gameObject;
		// The sign-in prompt (Awake shows connectGoogle, so the age gate hides the menu around it) and the leaderboard
		// are hidden from a child.
		GameObject signIn = Kit.Go("SignInMenu", hud);
		l.connectGoogle = Kit.Sprite("connectGoogle", signIn, "connectGoogle").gameObject;
		l.coppa = new[] { signIn, board };
		// The doubler offer: its buy button goes once the doubler is bought, the whole offer once it doubles the coins.
		l.coinX2Menu = Kit.Go("CoinX2Menu", l.gameOverMenu);
		l.IAPCoinsX2Menu = Kit.Go("IAPCoinsX2Menu", l.coinX2Menu);
		Kit.Button("CoinsX2", l.IAPCoinsX2Menu, "CoinsX2", l, "PurchaseCoinsX2InGames");
		SoundGame sg = Kit.Add<SoundGame>();
		sg.soundGO = sg;
		return l;
	}
}
