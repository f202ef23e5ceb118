using UnityEngine;

// The Game_Memory scene: the minigame HUD (LoaderGame), the memory game's managers, the board generator at the origin,
// the main camera with its shake, and the "MemoryBlock" tile template (a prefab outside the generator).
public static class MemoryScene
{
	static GameObject block;

	// The generator clones the template for each board; tiles are tapped through their UIButton (MemoryBlock.Click).
	public static void Prefabs()
	{
		block = Kit.Prefab("MemoryBlock");
		Kit.Add<BoxCollider>(block).size = new Vector3(1, 1, 0.1f);
		MemoryBlock b = Kit.Add<MemoryBlock>(block);
		b.r = Kit.Add<UISprite>(block);
		b.r.spriteName = "Memory_Tile";
		b.pet = Kit.Add<UISprite>("Pet", block);
		b.pet.spriteName = "Memory_Pet";
		b.pet.enabled = false;
		b.answerAnims = Anim(Kit.Go("Good", block, false), "Memory_Good");
		Kit.OnClick(Kit.Add<UIButton>(block), b, "Click");
		Kit.Add<TileName>(block);
		Kit.Register("Memory/MemoryBlock", block);
	}

	// Host aid, no game script reads tile names: a tile is named "Tile<K>" by its place on the board, K = column * size + row + 1
	// (columns from the left, rows from the bottom), so that click, send and show can tell the tiles apart.
	sealed class TileName : MonoBehaviour
	{
		void Start()
		{
			int k = 0;
			foreach (Transform t in transform.parent) {
				k++;
				if (t == transform)
					break;
			}
			name = "Tile" + k;
		}
	}

	static Animation Anim(GameObject on, string clip)
	{
		Animation a = Kit.Add<Animation>(on);
		a.AddClip(new AnimationClip() { name = clip, length = 0.5f }, clip);
		return a;
	}

	static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel l = Kit.Add<UILabel>(name, parent);
		l.text = text;
		return l;
	}

	static void Button(string name, GameObject parent, MonoBehaviour target, string method)
	{
		Kit.OnClick(Kit.Add<UIButton>(name, parent), target, method);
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
		Button("ContinueVideo", l.continueMenu, l, "VideoRewardContinue");
		// Pressed by RewardVideo only (after a watched ad), so it is not a button the player can tap.
		l.continueButton = Kit.Add<UIButton>("Continue", l.continueMenu, false);
		l.gameOverMenu = Kit.Go("GameOverMenu", hud, false);
		l.gameOverScoreLabel = Label("GameOverScore", l.gameOverMenu);
		l.gameOverCoinsLabel = Label("GameOverCoins", l.gameOverMenu);
		l.gameOverBestScoreLabel = Label("GameOverBestScore", l.gameOverMenu);
		l.newHighscore = Label("NewHighscore", l.gameOverMenu, "New highscore !");
		Button("Restart", l.gameOverMenu, l, "Restart");
		Button("Quit", l.gameOverMenu, l, "Quit");
		Button("Leaderboard", l.gameOverMenu, l, "ShowLeaderBoars");
		l.coinX2Menu = Kit.Go("CoinX2Menu", l.gameOverMenu);
		l.IAPCoinsX2Menu = Kit.Go("IAPCoinsX2Menu", l.coinX2Menu);
		Button("CoinsX2", l.IAPCoinsX2Menu, l, "PurchaseCoinsX2InGames");
		SoundGame sg = Kit.Add<SoundGame>();
		sg.soundGO = sg;
		MemorySound ms = Kit.Add<MemorySound>();
		ms.soundGO = ms;

		MemoryBlockGenerator g = Kit.Add<MemoryBlockGenerator>();
		g.blockGeneratorGO = g;
		g.block = block;
		MemoryGameManager m = Kit.Add<MemoryGameManager>();
		m.gameManagerGO = m;
		m.blockGenerator = g.transform;
		m.level = 1;
		m.live = 3;
		m.combo = 1;
		m.livesCount = Label("LivesCount", hud, "9");
		m.livesValue = Kit.Add<UISlider>("LivesBar", hud);
		Kit.OnClick(l.continueButton, l, "Continue");
		Kit.OnClick(l.continueButton, m, "Continue");
		Anim(Kit.Add<Camera>("Main Camera").gameObject, "Camera_Shake");
	}
}
