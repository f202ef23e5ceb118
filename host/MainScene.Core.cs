// The _Main scene, core part: loader, bars, levels, pet, managers, games, services, the bath/teeth/wheel triggers; and the level windows.
using UnityEngine;

public static partial class MainScene
{
	// The pet, and its body collider that the sponge and the shower touch.
	internal static GameObject Body, Character;
	static Loader coLoader;
	static DirtManager coDirtManager;
	static TeethManager coTeethManager;
	static GameObject coIntro, coTeeth, coLevelUpBG;
	static GameObject[] coDirt;
	static readonly string[] coWheel = { "Gems", "Gems pack", "Coins", "Coins pack", "Potion Energy", "Sticker", "Replay", "Stop" };

	public static void Core()
	{
		Kit.Add<PlayerPrefsInit>();
		Kit.Add<TimeCompare>();
		// The controller stays across scene loads (DontDestroyOnLoad in its Awake): a reload of _Main keeps the first one.
		if (Kit.Find<Controller>() == null) Kit.Add<Controller>();
		Loader l = coLoader = Kit.Add<Loader>();
		GameObject o = l.gameObject;
		l.loaderGO = l;
		l.fadeGO = Kit.Add<UISprite>("fade", o);
		l.avoidDoubleClick = Kit.Go("avoidDoubleClick", o, false);
		GameObject m = l.menus = Kit.Go("menus", o);
		// The balances and the level stay on screen while the tutorial hides the menus.
		l.coinDisplayGO = new[] { Kit.Label("coins", o, "0") };
		l.diamondDisplayGO = new[] { Kit.Label("diamonds", o, "0") };
		// The level label: Loader reads it as levelCurrentLabel, LevelManager writes it as levelLabel.
		UILabel level = l.levelCurrentLabelGO = Kit.Label("level", o, "1");
		foreach (string b in new[] { "decoLivingButton", "dressingButton", "marketButton", "missionsButton", "albumButton", "stickerButton", "marketSelect" })
			Kit.Set(l, b, Kit.Add<UIButton>(b, m));
		l.particleParent = Kit.Go("particleParent", o);
		l.connectMenu = Kit.Sprite("connectMenu", o, "connectMenu").gameObject;
		l.disconnectMenu = Kit.Sprite("disconnectMenu", o, "disconnectMenu", false).gameObject;
		foreach (string g in new[] { "menuPromo", "levelBonus", "tutoGame", "tutoAchievement", "levelUpBG", "roomBG", "kitchenBG", "bathroomBG" })
			Kit.Set(l, g, Kit.Go(g, o, false));
		coLevelUpBG = l.levelUpBG;
		Close(l.menuPromo, l, "PromoGraphicsDestroy");
		l.livingBG = Kit.Go("livingBG", o);

		IDManager id = Kit.Add<IDManager>();
		o = id.gameObject;
		id.idManagerGO = id;
		// A hidden panel in parent, in IDManager's field of its name.
		GameObject Panel(string g, GameObject parent)
		{
			GameObject p = Kit.Sprite(g, parent, g, false).gameObject;
			Kit.Set(id, g, p);
			return p;
		}
		foreach (string g in new[] { "policyMenu", "restoreMenu", "specialOfferVignette", "oneShotOfferMenu", "diamondsOneShotOfferMenu", "coinsOneShotOfferMenu", "coinsMenu", "stickersMenu", "noVideoMenu" })
			Panel(g, o);
		// What a menu shows sits in it and closes with it: the no-video menu's purchase, and the coin and sticker packs
		// bought with diamonds, each under its IAP(Stickers)NoCoins overlay.
		foreach (string g in new[] { "noVideoPurchaseMenu", "noVideoNoCoins" })
			Panel(g, id.noVideoMenu);
		for (int i = 1; i <= 5; i++)
			Kit.Cover(Panel("IAPNoCoins" + i, id.coinsMenu), Kit.Button("PurchaseCoins" + i, id.coinsMenu, "PurchaseCoins" + i, id, "PurchaseCoins" + i).gameObject);
		for (int i = 1; i <= 3; i++)
			Kit.Cover(Panel("IAPStickersNoCoins" + i, id.stickersMenu), Kit.Button("PurchaseStickers" + i, id.stickersMenu, "PurchaseStickers" + i, id, "PurchaseStickers" + i).gameObject);
		foreach (GameObject g in new[] { id.coinsMenu, id.stickersMenu, id.noVideoMenu })
			Close(g);
		id.IAPCoinsX2Menu = Kit.Go("IAPCoinsX2Menu", o);
		id.connectGoogle = new[] { Kit.Go("connectGoogle", o) };
		id.diamondAnimation = Kit.Anim(Kit.Go("diamondAnimation", o, false), "Gift");
		id.potionAnimation = Kit.Anim(Kit.Go("potionAnimation", o, false), "Room_Potions");
		// Store amounts (what each pack gives) and diamond prices of the coin and sticker packs.
		CoLabels(id, o, "IAPDiamonds1Label=20 IAPDiamonds2Label=110 IAPDiamonds3Label=240 IAPDiamonds4Label=520 IAPDiamonds5Label=1,400 IAPDiamonds6Label=3,000 " +
			"IAPCoins1Label=500 IAPCoins2Label=1,200 IAPCoins3Label=2,600 IAPCoins4Label=5,500 IAPCoins5Label=12,000 " +
			"IAPCoins1PriceLabel=5 IAPCoins2PriceLabel=10 IAPCoins3PriceLabel=20 IAPCoins4PriceLabel=40 IAPCoins5PriceLabel=80 " +
			"IAPStickers1Label=5 IAPStickers2Label=15 IAPStickers3Label=30 IAPStickers1PriceLabel=10 IAPStickers2PriceLabel=25 IAPStickers3PriceLabel=45 " +
			"noVideoPriceLabel=100 diamondReward=2");
		string[] packs = { "SpecialOffer", "OneShotOffer", "BigPack", "BunnyPack", "DiamondsOneShotOffer", "CoinsOneShotOffer" };
		for (int i = 0; i < packs.Length; i++)
			CoLabels(id, o, "IAP" + packs[i] + "DiamondsLabel=" + (50 + 50 * i) + " IAP" + packs[i] + "CoinsLabel=" + (1000 * (i + 1)) + " IAP" + packs[i] + "PotionsLabel=" + (i + 1));

		// Dirt and teeth add the time away to their timers in Start, before CharacterManager's Start reads them.
		coDirtManager = Kit.Add<DirtManager>();
		coTeethManager = Kit.Add<TeethManager>();
		CharacterManager cm = Kit.Add<CharacterManager>();
		cm.characterManagerGO = cm;
		cm.characterBG = Kit.Go("characterBG", cm.gameObject);
		Character = cm.character = Kit.Go("Character");
		cm.onomatopee = Kit.Sprite("onomatopee", cm.gameObject, "Zzz", false).gameObject;
		Body = CoBox("Body", Character, 0, 0, 2).gameObject;

		BarManager bar = Kit.Add<BarManager>();
		cm.barGO = bar;
		// Seconds for a full bar: food empties in 4 h, joy in 6 h, energy in 8 h; sleep refills energy in 1 h, play joy in 10 min.
		bar.foodSpeed = 14400;
		bar.joySpeed = 21600;
		bar.energySpeed = 28800;
		bar.lifeSpeed = 36000;
		bar.energyUp_Speed = 3600;
		bar.joyUp_Speed = 600;
		bar.lifeUp_Speed = 600;
		foreach (string n in new[] { "joy", "food", "life", "energy" })
		{
			Kit.Set(bar, n + "Go", Kit.Sprite(n, bar.gameObject, "Bar"));
			Kit.Set(bar, n + "LabelGo", Kit.Label(n + "Label", bar.gameObject));
			// The "+" shown for 3 s after a change (by its alpha).
			UISprite plus = Kit.Add<UISprite>(n + "Percent", bar.gameObject);
			plus.alpha = 0f;
			Kit.Set(bar, n + "PercentGo", plus);
		}

		LevelManager lm = Kit.Add<LevelManager>();
		o = lm.gameObject;
		lm.levelLabel = level;
		lm.color = Kit.Sprite("levelBar", o, "Bar");
		lm.boostLabelGO = new[] { Kit.Label("boost", o, "0") };
		lm.boostLabelTutorial = Kit.Label("boostTutorial", o);
		lm.diamondsLabel = Kit.Label("levelDiamonds", o);
		lm.avoidDoubleClick = l.avoidDoubleClick;
		lm.particleParent = Kit.Go("levelParticles", o);
		lm.parent = Kit.Go("levelWindows", o);
		// Points to pass to leave level i; the bar's fill needs about 3/4 of the next step past it.
		lm.levelStep = new int[52];
		for (int i = 0; i < 52; i++) lm.levelStep[i] = 100 * i;
		// The gift: the cake pays the diamonds collected every fifth level.
		GameObject gift = Kit.Sprite("levelGift", o, "Cake", false).gameObject;
		lm.giftAnimation = Kit.Anim(gift, "Cake");
		Kit.OnClick(Kit.Add<UIButton>(gift), lm, "OpenGift");
		lm.levelUpAnimation = Kit.Anim(Kit.Sprite("levelUp", o, "LevelUp", false).gameObject, "LevelUp");
		// The level window: one centred item per level, named by its number, each with its pet pose.
		GameObject menu = lm.levelMenuGO = Kit.Go("levelMenu", o, false);
		lm.levelButton = Kit.Button("levelButton", menu, "levelButton", l, "LevelGraphics");
		Kit.OnClick(lm.levelButton, lm, "LevelMenu");
		lm.centerChild = Kit.Add<UICenterOnChild>("levelCenter", menu);
		lm.center = new UICenterOnClick[51];
		lm.levelMenuAnimation = new Animation[51];
		for (int i = 0; i < 51; i++)
		{
			lm.center[i] = Kit.Add<UICenterOnClick>("" + i, lm.centerChild.gameObject);
			lm.levelMenuAnimation[i] = Kit.Add<Animation>("levelPose", lm.center[i].gameObject);
		}
		lm.petParent = Kit.Go("levelPet", menu);
		lm.petAnimation = Kit.Add<Animation>("levelPetAnimation", lm.petParent);
		// The level button of the top menu opens the level window on the current level.
		UIButton open = Kit.Sprite("levelOpen", m, "Level").gameObject.AddComponent<UIButton>();
		Activates(open, menu, true);
		Kit.OnClick(open, l, "LevelGraphics");
		Kit.OnClick(open, lm, "LevelMenu");
	}

	public static void Managers()
	{
		AnimationManager am = Kit.Add<AnimationManager>();
		PetAnimation(am, Character);
		// The touch spots of the pet (switched off while it grows, dresses or follows the tutorial).
		string[] touch = { "Head", "Hip", "EarLeft", "EarRight", "FootLeft", "FootRight" };
		float[] tx = { 0, 1.6f, -1, 1, -0.6f, 0.6f }, ty = { 2, 0, 3.2f, 3.2f, -1.6f, -1.6f };
		am.enableAnimation = new Collider[touch.Length];
		for (int i = 0; i < touch.Length; i++)
		{
			am.enableAnimation[i] = CoBox(touch[i], Character, tx[i], ty[i], i == 0 ? 1.2f : 0.5f);
			Kit.OnClick(Kit.Add<UIButton>(am.enableAnimation[i].gameObject), am, touch[i]);
		}
		am.foodContainer = CoBox("foodContainer", Character, 0, 5, 1, false);

		VoiceManager v = Kit.Add<VoiceManager>();
		PetVoice(v, Character);
		foreach (string c in new[] { "eat", "body", "head", "full", "showerEnd", "ko", "dressing", "room" })
			Kit.Set(v, c + "Clip", CoClips(char.ToUpper(c[0]) + c.Substring(1), 4));

		Sound s = Kit.Add<Sound>();
		s.soundGO = s;
		s.bubble = CoClips("Bubble", 3);
		Kit.Add<CustomSound>();
		Kit.Add<ParticleManager>();

		NotifsManager n = Kit.Add<NotifsManager>();
		GameObject o = n.gameObject;
		n.notifsGO = n;
		foreach (string c in new[] { "skins", "eyes", "hats", "outfits", "glasses", "shoes", "paintings", "ears", "collars", "costumes", "hairs", "skyLiving" })
		{
			GameObject badge = Kit.Go(c + "Badge", o, false);
			Kit.Set(n, c, badge);
			Kit.Set(n, c + "Label", Kit.Label(c + "Label", badge));
		}
		foreach (string c in new[] { "shop", "market", "decoLiving", "dressing", "album" })
		{
			GameObject badge = Kit.Go(c + "Badge", o, false);
			Kit.Set(n, c, new[] { badge });
			Kit.Set(n, c + "Label", new[] { Kit.Label(c + "Label", badge) });
		}
		n.wheel = Kit.Sprite("wheelBadge", o, "Badge", false).gameObject;
		n.travel = Kit.Sprite("travelBadge", o, "Badge", false).gameObject;
		n.achievement = Kit.Sprite("achievementBadge", o, "Badge", false).gameObject;
		n.casino = new[] { Kit.Sprite("casinoBadge", o, "Badge", false).gameObject };

		TutoManager t = Kit.Add<TutoManager>();
		o = t.gameObject;
		t.tutoGO = t;
		t.bars = Kit.Anim(Kit.Go("bars", o), "Bars");
		t.notifsMenu = Kit.Go("notifsMenu", o, false);
		Kit.Button("notifsYes", t.notifsMenu, "notifsYes", t, "NotifsYes");
		Kit.Button("notifsNo", t.notifsMenu, "notifsNo", t, "NotifsNo");
		t.intro = coIntro = Kit.Go("IntroManager", o, false);
		t.menus = new[] { coLoader.menus };
		// The room buttons (wardrobe group): the tutorial hides them and leads from one to the next.
		t.living = LivingButton;
		t.kitchen = KitchenButton;
		t.bathroom = BathroomButton;
		t.room = RoomButton;
		CoWire(KitchenButton, t, "HideArrowKitchen");
		CoWire(BathroomButton, t, "HideArrowBathroom");
		CoWire(RoomButton, t, "HideArrowRoom");
		t.skip = Kit.Button("skip", o, "skip", t, "TutorialEnd").gameObject;
		t.skip.SetActive(false);
		foreach (string a in new[] { "Kitchen", "Food", "Bathroom", "Bathtub", "BathtubQuit", "Sponge", "Shower", "Room", "Lamp" })
			Kit.Set(t, "arrow" + a, Kit.Sprite("arrow" + a, o, "Arrow", false).gameObject);

		BonusManager b = Kit.Add<BonusManager>();
		o = b.gameObject;
		t.bonus = b;
		b.tutoBonusMenu = Kit.Go("tutoBonusMenu", o, false);
		// The tutorial's skin choice opens the wardrobe as the dressing button does, on the skins.
		UIButton choose = Kit.Button("chooseSkin", b.tutoBonusMenu, "chooseSkin", custom, "Pet");
		Kit.OnClick(choose, am, "Dressing");
		Kit.OnClick(choose, coLoader, "DressingGraphics");
		Kit.OnClick(choose, t, "ChooseSkin");
		b.bonusMenu = Kit.Go("bonusMenu", o, false);
		b.bonusAnimation = Kit.Anim(b.bonusMenu, "Screen_Visibility");
		b.bonus = Kit.Label("bonus", b.bonusMenu);
		b.coins = Kit.Sprite("bonusCoins", b.bonusMenu, "Coin", false).gameObject;
		b.diamonds = Kit.Sprite("bonusDiamonds", b.bonusMenu, "Diamond", false).gameObject;
		b.rewardAnimation = Kit.Anim(Kit.Go("bonusGift", o, false), "Gift");
		b.bonusTommorowMenu = Kit.Go("bonusTommorowMenu", o);
		b.bonusTommorowLabel = Kit.Label("bonusTommorow", b.bonusTommorowMenu);
		b.coinsTommorow = Kit.Sprite("coinsTommorow", b.bonusTommorowMenu, "Coin", false).gameObject;
		b.diamondsTommorow = Kit.Sprite("diamondsTommorow", b.bonusTommorowMenu, "Diamond", false).gameObject;
		// Nine days; a 0 in coins is a diamonds day. The last two days are the same.
		b.coinsBonus = new[] { 50, 75, 0, 100, 125, 0, 150, 200, 200 };
		b.diamondsBonus = new[] { 0, 0, 3, 0, 0, 5, 0, 0, 0 };
	}

	public static void Games()
	{
		ChallengeManager c = Kit.Add<ChallengeManager>();
		GameObject o = c.gameObject;
		string[] games = { "Memory", "School", "NinjaStick", "CarrotHop" };
		c.icone = new GameObject[8];
		for (int i = 0; i < 8; i++) c.icone[i] = Kit.Sprite(games[i % 4], o, games[i % 4], false).gameObject;
		c.reward = new[] { 5, 5, 5, 5, 10, 10, 10, 10 };
		c.scoreToReach = new[] { 10, 20, 15, 30, 25, 50, 40, 75 };
		c.challengeDone = Kit.Go("challengeDone", o);
		c.wait = Kit.Sprite("challengeWait", o, "Wait", false).gameObject;
		c.rewardLabel = Kit.Label("challengeReward", o);
		c.scoreToReachLabel = Kit.Label("challengeScore", o);
		c.challengeTimer = Kit.Label("challengeTimer", o);
		// The reward popup shows the diamonds paid.
		c.rewardAnimation = Kit.Anim(Kit.Sprite("challengeRewardMenu", o, "Reward", false).gameObject, "Screen_Visibility");
		c.challengeDoneLabel = Kit.Label("challengeDoneLabel", c.rewardAnimation.gameObject);

		// The wheel stands apart (x 1000); its 8 segments sit on a circle, 45 degrees apart, the first under the pointer.
		Wheel w = Kit.Add<Wheel>();
		o = w.gameObject;
		o.transform.position = new Vector3(1000, 0, 0);
		w.wheelSpinGO = w;
		w.AnimationCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
		w.wheel = Kit.Go("wheelDisc", o).transform;
		w.rewardAnimation = new Animation[8];
		for (int i = 0; i < 8; i++)
		{
			double a = (90 + 45 * i) * System.Math.PI / 180;
			CoBox(coWheel[i], w.wheel.gameObject, (float)(10 * System.Math.Cos(a)), (float)(10 * System.Math.Sin(a)), 2);
			w.rewardAnimation[i] = Kit.Add<Animation>("reward" + coWheel[i].Replace(" ", ""), o, false);
		}
		w.backMenu = Kit.Button("wheelBack", o, "Back", Kit.Find<MissionsManager>(), "Wheel").gameObject;
		// The day's free spin, and the next spin that a watched video pays (Init shows one of them).
		w.priceMenu = Kit.Button("wheelPrice", o, "Price", w, "Spin").gameObject;
		w.timerMenu = Kit.Go("wheelTimerMenu", o, false);
		w.freeSpin = Kit.Button("freeSpin", o, "FreeSpin", Kit.Find<IDManager>(), "VideoRewardWheel").gameObject;
		w.wheelTimer = Kit.Label("wheelTimer", w.timerMenu);

		TravelManager tr = Kit.Add<TravelManager>();
		o = tr.gameObject;
		// The travel menu: its button shows the price first (Init).
		GameObject menu = Menu("travelMenu", Kit.Button("travelOpen", coLoader.menus, "travelOpen", tr, "Init").gameObject);
		foreach (string g in new[] { "noInternet", "missionDoneMenu", "bonusQuitMenu" })
			Kit.Set(tr, g, Kit.Go(g, menu, false));
		Kit.Button("likeMission", tr.missionDoneMenu, "likeMission", Kit.Find<MissionsManager>(), "Like");
		tr.noDiamonds = Kit.Sprite("noDiamonds", menu, "NoDiamonds", false).gameObject;
		tr.travelPrice = Kit.Label("travelPrice", menu);
		tr.likeLabel = Kit.Label("likeLabel", o);
		tr.travelTimer = Kit.Label("travelTimer", o);
		tr.bonusMenu = Kit.Anim(Kit.Go("travelBonusMenu", o, false), "Screen_Visibility");
		tr.likeBonusLabel = Kit.Label("likeBonusLabel", tr.bonusMenu.gameObject);
		// The trip: pays, then leaves for the visit.
		UIButton travel = Kit.Button("travelButton", menu, "travelButton", tr, "Travel");
		Kit.OnClick(travel, coLoader, "Visitor");
		Kit.Cover(tr.noDiamonds, travel.gameObject);
	}

	public static void Services()
	{
		OptionManager op = Kit.Add<OptionManager>();
		op.optionsGO = op;
		op.notificationButton = Kit.Add<UIToggle>("notificationButton", op.gameObject);
		op.soundButton = Kit.Add<UIToggle>("soundButton", op.gameObject);
		Kit.Add<RateManager>();

		// The age question: birth years to centre on ("-" for none), then AgeCheck.
		AgeManager age = Kit.Add<AgeManager>();
		age.ageMenu = Kit.Go("ageMenu", age.gameObject, false);
		age.ageAskMenu = Kit.Go("ageAskMenu", age.ageMenu);
		age.centerChild = Kit.Add<UICenterOnChild>("birthYear", age.ageAskMenu);
		foreach (string y in new[] { "-", "1970", "1980", "1990", "2000", "2010", "2020" })
			Kit.Add<UICenterOnClick>(y, age.centerChild.gameObject);
		Kit.Button("ageCheck", age.ageAskMenu, "ageCheck", age, "AgeCheck");
		age.coppa = new[] { coLoader.connectMenu };

		PhotoManager ph = Kit.Add<PhotoManager>();
		ph.menu = new[] { coLoader.menus };
		ph.photo = Kit.Add<UITexture>("photo", ph.gameObject);
		ph.menuPhoto = Kit.Sprite("menuPhoto", ph.gameObject, "menuPhoto", false).gameObject;
		// The photo button, the preview's share and close (which frees the shot), and the reward marker that pays the share
		// once (then hides).
		UIButton shot = Kit.Button("photoButton", coLoader.menus, "photoButton", coLoader, "PhotoGraphics");
		Kit.OnClick(shot, ph, "Screehshot");
		Kit.Button("photoShare", ph.menuPhoto, "photoShare", ph, "Share");
		UIButton reward = Kit.Button("photoReward", ph.gameObject, "Diamond", ph, "ShareReward");
		Kit.OnClick(reward, Kit.Find<MissionsManager>(), "Share");
		ph.reward = Activates(reward, reward.gameObject, false).gameObject;
		Close(ph.menuPhoto, coLoader, "PhotoGraphicsDestroy", "PhotoRelease");

		// The bedroom lamp puts the pet to sleep and wakes it.
		Lamp lamp = Kit.Add<Lamp>();
		GameObject o = lamp.gameObject;
		lamp.lamp = Kit.Sprite("lampLight", o, "Light", false).gameObject;
		lamp.potionVideoAnimation = Kit.Anim(Kit.Go("potionVideo", o, false), "Room_Potions");
		Kit.Button("potionVideoButton", lamp.potionVideoAnimation.gameObject, "potionVideoButton", Kit.Find<IDManager>(), "VideoRewardPotion");
		Kit.Add<UISprite>(o).spriteName = "Lamp";
		UIButton sleep = Kit.Add<UIButton>(o);
		Kit.OnClick(sleep, Kit.Find<BarManager>(), "Sleep");
		Kit.OnClick(sleep, lamp, "LampOnOff");
		Kit.OnClick(sleep, Kit.Find<AnimationManager>(), "SleepEntry");
		Kit.OnClick(sleep, lamp, "CheckEnergy");

		// The bathtub: going in and out (the wash itself is the sponge and the shower on the body).
		DirtManager dirt = coDirtManager;
		TutoManager t = Kit.Find<TutoManager>();
		AnimationManager am = Kit.Find<AnimationManager>();
		IDManager id = Kit.Find<IDManager>();
		UIButton tub = Kit.Button("Bathtub", dirt.gameObject, "Bathtub", t, "HideArrowBathtub");
		Kit.OnClick(tub, am, "BathTub");
		Kit.OnClick(tub, id, "Bathtub_ScreenAnalytic");
		UIButton tubQuit = Kit.Button("BathtubQuit", dirt.gameObject, "BathtubQuit", t, "HideArrowBath");
		Kit.OnClick(tubQuit, dirt, "bathExit");
		Kit.OnClick(tubQuit, am, "ShowerExit");
		Kit.OnClick(tubQuit, am, "Bathroom");

		// The teeth stand apart (x 100): the brush and the laser start above the mouth, the laser dirt below it.
		TeethManager tm = coTeethManager;
		o = coTeeth = tm.gameObject;
		o.transform.position = new Vector3(100, 0, 0);
		GameObject brush = Kit.Go("Brush", o);
		brush.transform.localPosition = new Vector3(0, 10, 0);
		tm.brushAnimation = Kit.Anim(brush, "Brush");
		Kit.Add<UISprite>(brush).spriteName = "Brush";
		tm.brushCollider = CoBox("Collider - Brush", brush, 0, 0, 0.2f, false);
		GameObject laser = Kit.Go("Laser", o);
		laser.transform.localPosition = new Vector3(0, 12, 0);
		tm.laserAnimation = Kit.Anim(laser, "Laser");
		Kit.Add<UISprite>(laser).spriteName = "Laser";
		tm.laserCollider = CoBox("Collider - Laser", laser, 0, 0, 0.2f, false);
		tm.dirtGO = coDirt = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			coDirt[i] = CoBox("TriggerLaser" + (i + 1), o, i - 3.5f, -4, 0.8f).gameObject;
			Kit.Add<UISprite>(coDirt[i]).spriteName = "Dirt";
			coDirt[i].SetActive(false);
		}
		Loader l = coLoader;
		UIButton teeth = Kit.Button("Teeth", o, "Teeth", l, "TeethGraphics");
		Kit.OnClick(teeth, am, "BathTeeth");
		Kit.OnClick(teeth, id, "WashTeeth_ScreenAnalytic");
		UIButton teethQuit = Kit.Button("TeethQuit", o, "TeethQuit", tm, "teethExit");
		Kit.OnClick(teethQuit, am, "TeethBrushExit");
		Kit.OnClick(teethQuit, l, "TeethGraphicsDestroy");
		Kit.OnClick(teethQuit, am, "Bathroom");
		Kit.Add<Trophy>();
	}

	public static void Triggers()
	{
		// Bath tools, beside the body (which is 2 wide at the origin).
		TriggerShower sh = Kit.Add<TriggerShower>();
		sh.transform.position = new Vector3(6, 4, 0);
		Kit.Add<UISprite>(sh.gameObject).spriteName = "Shower";
		sh.showerCollider = CoBox("Collider - Shower", sh.gameObject, 0, 0, 1, false);
		sh.showerParticle = Kit.Add<ParticleSystem>(CoBox("Particle - Shower", sh.gameObject, 0, 0, 1).gameObject);
		TriggerSponge sp = Kit.Add<TriggerSponge>();
		sp.transform.position = new Vector3(6, 0, 0);
		Kit.Add<UISprite>(sp.gameObject).spriteName = "Sponge";
		CoBox("Collider - Sponge", sp.gameObject, 0, 0, 0.5f);
		Kit.Add<TriggerBubbleBath>(Body);
		// The teeth halves (brushed left and right, the right one last) and the eyes, around the mouth at x 100.
		string[] teeth = { "TeethUpLeft", "TeethUpRight", "TeethDownLeft", "TeethDownRight", "EyeLeft", "EyeRight" };
		for (int i = 0; i < 6; i++)
		{
			GameObject g = CoBox(teeth[i], coTeeth, i % 2 == 0 ? -1 : 1, i < 2 ? 1 : i < 4 ? -1 : 4, 1).gameObject;
			if (i < 4) Kit.Add<TriggerBrush>(g);
			else Kit.Add<TriggerEye>(g);
		}
		foreach (GameObject d in coDirt) Kit.Add<TriggerLaser>(d);
		// The wheel's pointer, above the wheel's centre.
		TriggerWheel tw = Kit.Add<TriggerWheel>();
		tw.transform.position = new Vector3(1000, 10, 0);
		Kit.Add<BoxCollider>(tw.gameObject).size = new Vector3(2, 2, 2);
		Kit.Button("introButton", coIntro, "introButton", Kit.Add<IntroManager>(coIntro), "Open");

		// The map (scaled by the zoom slider) with the paths that the bunnies walk.
		CityManager city = Kit.Add<CityManager>();
		city.zoom = Kit.Add<UISlider>("zoom", city.gameObject);
		city.zoom.value = 0f;
		city.zoom.onChange.Add(new EventDelegate(city, "OnSliderChange"));
		GameObject map = Kit.Go("cityScale", city.gameObject);
		city.scale = map.transform;
		city.path = new[] { Kit.Go("path1", map), Kit.Go("path2", map), Kit.Go("path3", map) };

		LevelUpGrowDisplay grow = Kit.Add<LevelUpGrowDisplay>("LevelUpGrowDisplay", coLevelUpBG);
		grow.growBar = Kit.Add<UIProgressBar>("growBar", grow.gameObject);
		grow.growLabel = Kit.Label("growLabel", grow.gameObject);
		grow.growBarValue = new float[10];
		for (int i = 0; i < 10; i++) grow.growBarValue[i] = i / 9f;
		grow.growName = new[] { "", "Baby", "Toddler", "Little", "Child", "Kid", "Teen", "Young", "Adult", "Grown up" };

		// The Loader's buttons that open the other groups' screens.
		Loader l = coLoader;
		Custom c = Kit.Find<Custom>();
		l.living = LivingButton != null ? LivingButton.GetComponent<UIButton>() : null;
		l.kitchen = KitchenButton != null ? KitchenButton.GetComponent<UIButton>() : null;
		l.bathroom = BathroomButton != null ? BathroomButton.GetComponent<UIButton>() : null;
		l.bedroom = RoomButton != null ? RoomButton.GetComponent<UIButton>() : null;
		// The kitchen shows the food picker.
		CoWire(KitchenButton, Kit.Find<Food>(), "Init");
		CoWire(l.decoLivingButton, c, "Living");
		CoWire(l.decoLivingButton, c, "InitDeco");
		CoWire(l.dressingButton, c, "Pet");
		CoWire(l.dressingButton, Kit.Find<AnimationManager>(), "Dressing");
		CoWire(l.dressingButton, l, "DressingGraphics");
		// Leaving the wardrobe.
		UIButton quit = Kit.Button("DressingQuit", c.gameObject, "DressingQuit", c, "InitPet");
		Kit.OnClick(quit, Kit.Find<AnimationManager>(), "DressingExit");
		Kit.OnClick(quit, l, "DressingGraphicsDestroy");
		CoWire(l.marketButton, Kit.Find<Market>(), "Init");
		CoWire(l.missionsButton, Kit.Find<MissionsManager>(), "Init");
		CoWire(l.albumButton, Kit.Find<AlbumManager>(), "Init");
		CoWire(l.stickerButton, Kit.Find<AlbumManager>(), "Init");
		CoWire(l.marketSelect, Kit.Find<Market>(), "Next");
	}

	// The reward window of each level: its name is the level; the buttons jump to the level's new items.
	public static void CorePrefabs()
	{
		string[] jumps = { "Skin", "Eye", "Hat", "Outfits", "Glasses", "Hairs", "Collars", "Ears", "Paintings", "Shoes", "Costumes", "Market", "Album", "Quit" };
		for (int n = 1; n <= 50; n++)
		{
			GameObject p = Kit.Prefab("" + n);
			LevelBonus b = Kit.Add<LevelBonus>(p);
			b.level = Kit.Label("levelNumber", p);
			b.bonus = Kit.Label("levelReward", p);
			b.coin = Kit.Sprite("levelCoin", p, "Coin", false).gameObject;
			b.diamond = Kit.Sprite("levelDiamond", p, "Diamond", false).gameObject;
			b.locked = Kit.Sprite("levelLocked", p, "Lock", false).gameObject;
			b.bonusAnimation = new Animation[5];
			for (int i = 0; i < jumps.Length; i++)
			{
				UIButton x = Kit.Button("Level" + jumps[i], p, "Level" + jumps[i], b, jumps[i]);
				if (i < 5) b.bonusAnimation[i] = Kit.Add<Animation>(x.gameObject);
			}
			Kit.Register("Level/" + n, p);
		}
		// The city's bunnies, one look per folder.
		for (int n = 1; n <= 8; n++)
		{
			GameObject b = Kit.Prefab("Bunny");
			Kit.Add<UISprite>(b).spriteName = "Bunny" + n;
			Kit.Register("City/" + n + "/Bunny", b);
		}
	}

	// Labels from "field=text ..." (texts without spaces), set on the component's fields of those names.
	static void CoLabels(Component c, GameObject parent, string spec)
	{
		foreach (string s in spec.Split(' '))
		{
			string[] kv = s.Split('=');
			Kit.Set(c, kv[0], Kit.Label(kv[0], parent, kv[1]));
		}
	}

	// Adds target.method to a button, unless a group before already made the button call it.
	static void CoWire(Object button, MonoBehaviour target, string method)
	{
		UIButton b = button is GameObject ? ((GameObject)button).GetComponent<UIButton>() : button as UIButton;
		if (b == null || target == null) return;
		foreach (EventDelegate d in b.onClick)
			if (d.target == target && d.methodName == method) return;
		Kit.OnClick(b, target, method);
	}

	// A trigger collider of size x size, at (x, y) under its parent.
	static BoxCollider CoBox(string name, GameObject parent, float x, float y, float size, bool enabled = true)
	{
		GameObject g = Kit.Go(name, parent);
		g.transform.localPosition = new Vector3(x, y, 0);
		BoxCollider b = g.AddComponent<BoxCollider>();
		b.size = new Vector3(size, size, size);
		b.enabled = enabled;
		return b;
	}

	// The animation manager's animator, placements and fat meshes on the pet: _Main's pet and the visitor (VisitScene).
	internal static void PetAnimation(MonoBehaviour am, GameObject pet)
	{
		Kit.Set(am, "animationManagerGO", am);
		Kit.Set(am, "clip", Kit.Add<Animator>(pet));
		// The placements (Intro, Living1..8, Kitchen1..8...) are made on first use.
		Kit.Set(am, "placement", Kit.Add<Animation>(pet));
		Kit.Set(am, "fat", Kit.Add<SkinnedMeshRenderer>("fat", pet));
		Kit.Set(am, "fatDress", Kit.Add<SkinnedMeshRenderer>("fatDress", pet));
	}

	// The voice manager's audio source on the pet and its sleep, hungry and awake clips: _Main's pet and the visitor.
	internal static void PetVoice(MonoBehaviour v, GameObject pet)
	{
		Kit.Set(v, "voiceGO", v);
		Kit.Set(v, "character", Kit.Add<AudioSource>(pet));
		Kit.Set(v, "sleepClip", CoClips("Sleep", 5));
		Kit.Set(v, "hungryClip", CoClips("Hungry", 5));
		Kit.Set(v, "awakeClip", CoClips("Awake", 3));
	}

	static AudioClip[] CoClips(string name, int count)
	{
		AudioClip[] all = new AudioClip[count];
		for (int i = 0; i < count; i++) all[i] = (AudioClip)Resources.Load("Sounds/" + name + i, typeof(AudioClip));
		return all;
	}

	static T CoField<T>(Component c, string field)
	{
		return (T)c.GetType().GetField(field).GetValue(c);
	}
}

// Stand-in for NGUI's UIButtonActivate: a button's delegate that shows (or closes) a menu.
public class MenuActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	public void Activate()
	{
		NGUITools.SetActive(target, state);
	}
}

// Stand-in for an NGUI overlay's collider: while it shows, the taps on the buttons under it land on it.
public class Cover : MonoBehaviour
{
	public GameObject[] covered;
}
