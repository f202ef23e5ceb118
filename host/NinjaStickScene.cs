using UnityEngine;

// The Game_NinjaStick scene: the stick game on an orthographic camera (half height 5, 9:16), stands whose tops are at y 0,
// the stick pivot on that line, the player standing on it; and the "stand" and "Coins" prefabs.
public static class NinjaStickScene
{
	static GameObject stand, coins;

	public static void Prefabs()
	{
		stand = Kit.Prefab("stand");
		BoxCollider2D box = Kit.Add<BoxCollider2D>(stand);
		box.size = new Vector2(1, 4);
		Kit.Add<NinjaStickStand>(stand).standCollider = box;
		Kit.Register("NinjaStick/stand", stand);
		// Under the stick line: only the flipped player reaches it.
		coins = Kit.Prefab("Coins");
		coins.transform.position = new Vector3(0, -0.5f, 0);
		Kit.Add<BoxCollider2D>(coins).size = new Vector2(0.3f, 0.3f);
		Anim(coins, "NinjaStick_Coins");
		Kit.Register("NinjaStick/Coins", coins);
	}

	static Animation Anim(GameObject on, string clip)
	{
		Animation a = Kit.Add<Animation>(on);
		a.clip = new AnimationClip() { name = clip };
		a.AddClip(a.clip, clip);
		return a;
	}

	static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel l = Kit.Add<UILabel>(name, parent);
		l.text = text;
		return l;
	}

	public static void Build()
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
		Kit.OnClick(Kit.Add<UIButton>("ContinueVideo", l.continueMenu), l, "VideoRewardContinue");
		l.continueButton = Kit.Add<UIButton>("Continue", l.continueMenu, false);	// pressed by a watched video only
		l.gameOverMenu = Kit.Go("GameOverMenu", hud, false);
		l.gameOverScoreLabel = Label("GameOverScore", l.gameOverMenu);
		l.gameOverCoinsLabel = Label("GameOverCoins", l.gameOverMenu);
		l.gameOverBestScoreLabel = Label("GameOverBestScore", l.gameOverMenu);
		l.newHighscore = Label("NewHighscore", l.gameOverMenu, "New highscore !");
		Kit.OnClick(Kit.Add<UIButton>("Restart", l.gameOverMenu), l, "Restart");
		Kit.OnClick(Kit.Add<UIButton>("Quit", l.gameOverMenu), l, "Quit");
		Kit.OnClick(Kit.Add<UIButton>("Leaderboard", l.gameOverMenu), l, "ShowLeaderBoars");
		l.coinX2Menu = Kit.Go("CoinX2Menu", l.gameOverMenu);
		Kit.OnClick(Kit.Add<UIButton>("CoinsX2", l.coinX2Menu), l, "PurchaseCoinsX2InGames");
		l.IAPCoinsX2Menu = Kit.Go("IAPCoinsX2Menu", hud, false);
		SoundGame sg = Kit.Add<SoundGame>();
		sg.soundGO = sg;
		NinjaStickSound ns = Kit.Add<NinjaStickSound>();
		ns.soundGO = ns;
		Kit.Add<NinjaStickGameManager>();

		NinjaStickRotator r = Kit.Add<NinjaStickRotator>();
		r.rotatorGO = r;
		r.stand = stand;
		NinjaStickStickController stick = Kit.Add<NinjaStickStickController>(null, r.gameObject);
		stick.speed = 2;
		BoxCollider2D stickBox = Kit.Add<BoxCollider2D>(stick.gameObject);
		stickBox.size = new Vector2(0.1f, 1);
		stickBox.offset = new Vector2(0, 0.5f);

		NinjaStickPlayerController p = Kit.Add<NinjaStickPlayerController>();
		GameObject pgo = p.gameObject;
		BoxCollider2D pbox = Kit.Add<BoxCollider2D>(pgo);
		pbox.size = new Vector2(0.4f, 0.9f);
		pbox.offset = new Vector2(0, 0.4f);
		p.stickCollider = stickBox;
		p.player = Anim(pgo, "NinjaStick_Walk");
		p.perfect = Anim(Kit.Go("Perfect", hud), "NinjaStick_Perfect");
		p.gameOver = Anim(Kit.Go("GameOver", hud), "NinjaStick_GameOver");
		p.background = Kit.Go("Background").transform;
		Kit.OnClick(l.continueButton, l, "Continue");
		Kit.OnClick(l.continueButton, p, "Continue");
		Kit.OnClick(l.continueButton, stick, "Reset");

		NinjaStickStandSpawner s = Kit.Add<NinjaStickStandSpawner>();
		s.transform.position = new Vector3(0, -2, 0);
		s.stand = stand;
		s.coins = coins;
		Kit.Add<NinjaStickOnClick>();
		Camera c = Kit.Add<Camera>("Main Camera");
		c.orthographicSize = 5;
		c.aspect = 9 / 16f;
	}
}
