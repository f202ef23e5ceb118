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
		l.scoreLabel = Label("Score", hud, "0");
		l.scoreAnimation = Anim(l.scoreLabel.gameObject, "Score");
		l.bestScoreLabel = Label("BestScore", hud);
		l.coinsLabel = Label("CoinsLabel", hud, "0");
		l.challengeAnimation = Anim(Kit.Go("Challenge", hud, false), "Menu_PingPong");
		l.continueMenu = Kit.Go("ContinueMenu", hud, false);
		l.continueSlider = Kit.Add<UIProgressBar>("ContinueSlider", l.continueMenu);
		l.continuePriceLabel = Label("ContinuePrice", l.continueMenu);
		Button("ContinueVideo", l.continueMenu, l, "VideoRewardContinue");
		// Pressed by RewardVideo only (after a watched ad), so it is not a button the player can tap; the scene adds its
		// own Continue after this one.
		l.continueButton = Kit.Add<UIButton>("Continue", l.continueMenu, false);
		Kit.OnClick(l.continueButton, l, "Continue");
		l.gameOverMenu = Kit.Go("GameOverMenu", hud, false);
		l.gameOverScoreLabel = Label("GameOverScore", l.gameOverMenu);
		l.gameOverCoinsLabel = Label("GameOverCoins", l.gameOverMenu);
		l.gameOverBestScoreLabel = Label("GameOverBestScore", l.gameOverMenu);
		l.newHighscore = Label("NewHighscore", l.gameOverMenu, "New highscore !");
		Button("Restart", l.gameOverMenu, l, "Restart");
		Button("Quit", l.gameOverMenu, l, "Quit");
		Button("Leaderboard", l.gameOverMenu, l, "ShowLeaderBoars");
		// The doubler offer: its buy button goes once the doubler is bought, the whole offer once it doubles the coins.
		l.coinX2Menu = Kit.Go("CoinX2Menu", l.gameOverMenu);
		l.IAPCoinsX2Menu = Kit.Go("IAPCoinsX2Menu", l.coinX2Menu);
		Button("CoinsX2", l.IAPCoinsX2Menu, l, "PurchaseCoinsX2InGames");
		SoundGame sg = Kit.Add<SoundGame>();
		sg.soundGO = sg;
		return l;
	}

	public static Animation Anim(GameObject on, string clip)
	{
		Animation a = Kit.Add<Animation>(on);
		a.AddClip(new AnimationClip() { name = clip }, clip);
		return a;
	}

	public static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel l = Kit.Add<UILabel>(name, parent);
		l.text = text;
		return l;
	}

	static void Button(string name, GameObject parent, MonoBehaviour target, string method)
	{
		UIButton b = Kit.Add<UIButton>(name, parent);
		Kit.OnClick(b, target, method);
		Kit.Add<UISprite>(b.gameObject).spriteName = name;
	}
}
