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
		Kit.Anim(coins, "NinjaStick_Coins");
		Kit.Register("NinjaStick/Coins", coins);
	}

	public static void Build()
	{
		LoaderGame l = MinigameHud.Build();
		GameObject hud = l.gameObject;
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
		p.player = Kit.Anim(pgo, "NinjaStick_Walk");
		p.perfect = Kit.Anim(Kit.Go("Perfect", hud), "NinjaStick_Perfect");
		p.gameOver = Kit.Anim(Kit.Go("GameOver", hud), "NinjaStick_GameOver");
		p.background = Kit.Go("Background").transform;
		Kit.OnClick(l.continueButton, p, "Continue");
		// The fallen stick shrinks and may grow again (no landing set isGrowable back).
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
