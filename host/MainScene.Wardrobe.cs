// The _Main scene, wardrobe and decoration part: Custom with its menus, the 11 Dressing* and the 20 room pieces.
using System.Reflection;
using UnityEngine;

public static partial class MainScene
{
	static Custom custom;
	// The room buttons (go to the living room, kitchen, bathroom, bedroom), for other groups to reuse.
	internal static GameObject LivingButton, KitchenButton, BathroomButton, RoomButton;

	public static void Wardrobe()
	{
		Custom c = custom = Kit.Add<Custom>();
		GameObject o = c.gameObject;
		c.customGO = c;
		c.itemMenu = Kit.Go("itemMenu", o, false);
		c.itemNameLabel = Kit.Add<UILabel>("itemNameLabel", c.itemMenu);
		Kit.Button("NextButton", c.itemMenu, null, c, "Next");
		Kit.Button("PreviousButton", c.itemMenu, null, c, "Previous");
		GameObject s = c.menuStore = Kit.Go("menuStore", c.itemMenu, false);
		c.priceLabel = Kit.Add<UILabel>("priceLabel", s);
		c.coinIcon = Kit.Sprite("coinIcon", s, "Coin");
		c.diamondIcon = Kit.Sprite("diamondIcon", s, "Diamond");
		c.giftIcon = Kit.Sprite("giftIcon", s, "Gift");
		c.lockIcon = Kit.Sprite("lockIcon", s, "Lock");
		c.freeIcon = Kit.Sprite("freeIcon", s, "Free");
		c.freeIcon.enabled = c.lockIcon.enabled = false;
		c.purchaseButton = Kit.Button("purchaseButton", s, "Buy", c, "Purchase").gameObject;
		c.onButton = Kit.Button("onButton", s, "On", c, "ButtonOff").gameObject;
		c.onButton.SetActive(false);
		c.offButton = Kit.Button("offButton", s, "Off", c, "Purchase").gameObject;
		c.offButton.SetActive(false);
		c.itemNew = Kit.Sprite("itemNew", s, "New", false).gameObject;
		c.customNoDiamond = Kit.Sprite("customNoDiamond", s, "NoDiamond", false).gameObject;
		// A gift item: its button asks for it (Purchase names the item) and offers the video.
		c.customGift = Kit.Button("customGift", s, "Gift", c, "Purchase").gameObject;
		c.customGift.SetActive(false);
		Kit.Cover(c.customNoDiamond, c.purchaseButton);
		IDManager id = Kit.Find<IDManager>();
		Kit.OnClick(c.customGift.GetComponent<UIButton>(), id, "VideoRewardCustom");
		// With no video, the no-video menu offers the gift item for coins.
		Kit.Cover(id.noVideoNoCoins, Kit.Button("noVideoPurchaseButton", id.noVideoPurchaseMenu, "Buy", id, "NoVideoPurchase").gameObject);
		c.levelBoostMenu = Kit.Go("levelBoostMenu", s, false);
		c.levelBoostLabel = Kit.Add<UILabel>("levelBoostLabel", c.levelBoostMenu);
		c.levelBoostAnimation = Kit.Add<Animation>(c.levelBoostMenu);
		// The lock of a mission's item, over the purchase button until the mission is done.
		c.surprise = Kit.Go("surprise", s, false);
		Kit.Cover(c.surprise, c.purchaseButton);
		c.missionLabel = Kit.Add<UILabel>("missionLabel", c.surprise);
		c.missionNumberLabel = Kit.Add<UILabel>("missionNumberLabel", c.surprise);
		c.surpriseIcon = new GameObject[33];
		for (int i = 0; i < 33; i++) c.surpriseIcon[i] = Kit.Sprite("surpriseIcon" + i, c.surprise, "Mission" + i, false).gameObject;
		// Over the purchase button when the level is too low: tapping it opens the unlock menu (Purchase fills it).
		c.levelRequiredButton = Kit.Button("levelRequiredButton", s, "Level", c, "Purchase").gameObject;
		c.levelRequiredButton.SetActive(false);
		c.levelRequiredLabel = Kit.Add<UILabel>("levelRequiredLabel", c.levelRequiredButton);
		GameObject u = Menu("unlockMenu", c.levelRequiredButton);
		c.unlockMenuLevelRequiredLabel = Kit.Add<UILabel>("unlockMenuLevelRequiredLabel", u);
		c.unlockMenuPriceLabel = Kit.Add<UILabel>("unlockMenuPriceLabel", u);
		c.unlockNoDiamond = Kit.Sprite("unlockNoDiamond", u, "NoDiamond", false).gameObject;
		Kit.Cover(c.unlockNoDiamond, Kit.Button("unlockButton", u, "Unlock", c, "Unlock").gameObject);
		// Over it when coins are short: the menu that pays what is missing in diamonds.
		c.customNoCoin = Kit.Button("customNoCoin", s, "NoCoin", c, "Purchase").gameObject;
		c.customNoCoin.SetActive(false);
		Kit.Cover(c.customNoCoin, c.purchaseButton);
		u = Menu("noCoinsMenu", c.customNoCoin);
		c.unlockMenuNoCoinsLabel = Kit.Add<UILabel>("unlockMenuNoCoinsLabel", u);
		c.unlockNoCoins = Kit.Sprite("unlockNoCoins", u, "NoDiamond", false).gameObject;
		Kit.Cover(c.unlockNoCoins, Kit.Button("noCoinsUnlockButton", u, "Unlock", c, "Unlock").gameObject);
		c.hairColorMenu = Kit.Go("hairColorMenu", o, false);
		c.dressingButtons = Kit.Go("dressingButtons", o);
		foreach (string n in new[] { "Outfits", "Skins", "Eyes", "Hats", "Glasses", "Shoes", "Paintings", "Ears", "Collars", "Costumes", "Hairs" })
			Kit.Button(n + "Button", c.dressingButtons, null, c, n);
		GameObject d = Kit.Go("decoButtons", o);
		foreach (string r in Rooms)
		{
			foreach (string p in Parts(r)) Kit.Button(r + p + "Button", d, null, c, r + p);
			// Going to a room: the other rooms are destroyed, this one is built, decorating it starts, the pet takes its place.
			UIButton b = Kit.Add<UIButton>(r + "Button", o);
			foreach (string x in Rooms)
				if (x != r) Kit.OnClick(b, c, "Destroy" + x);
			Kit.OnClick(b, c, "Create" + r);
			Kit.OnClick(b, c, r);
			Kit.OnClick(b, c, "PetCustomShow");
			if (r == "Living") LivingButton = b.gameObject;
			else if (r == "Kitchen") KitchenButton = b.gameObject;
			else if (r == "Bathroom") BathroomButton = b.gameObject;
			else RoomButton = b.gameObject;
		}
	}

	// The rooms, and the items per room piece (index 0 = none) in the order of Parts: the keys PlayerPrefsInit seeds.
	// The visitor's rooms (VisitScene) have the same pieces and items.
	internal static readonly string[] Rooms = { "Living", "Kitchen", "Bathroom", "Room" };
	internal static readonly int[] Lengths = { 6, 6, 6, 9, 7, 8, 6, 6, 7, 6, 8, 9, 7, 6, 6, 8, 6, 6, 8, 6 };

	internal static string[] Parts(string room)
	{
		switch (room)
		{
			case "Living": return new[] { "Sky", "Right", "Left", "Ground", "Carpet" };
			case "Kitchen": return new[] { "Wall", "Fridge", "Cooker", "Table", "Window" };
			case "Bathroom": return new[] { "Wall", "Ground", "Carpet", "Sink", "Bathtub" };
			default: return new[] { "Wall", "Bedside", "Bed", "Pillow", "Lamp" };
		}
	}

	public static void Pieces()
	{
		GameObject pet = Character;
		Data(Kit.Add<DressingSkins>(), 12);
		Data(Kit.Add<DressingEyes>(), 14, 12, 19);
		DressingHats ha = Kit.Add<DressingHats>();
		ha.parent = Kit.Go("hatsParent", pet);
		Data(ha, 11, 13, 20, 26);
		DressingOutfits ou = Kit.Add<DressingOutfits>();
		Data(ou, Outfits(ou, pet), 7, 10, 11, 15, 22, 28, 29, 30);
		DressingGlasses gl = Kit.Add<DressingGlasses>();
		gl.parent = Kit.Go("glassesParent", pet);
		Data(gl, 12, 21, 27);
		Data(Kit.Add<DressingPaintings>(), 11, 18, 25);
		DressingShoes sh = Kit.Add<DressingShoes>();
		sh.itemGO = Kit.Go("shoes", pet, false);
		Data(sh, 16, 16, 17);
		DressingEars ea = Kit.Add<DressingEars>();
		ea.parent = Kit.Go("earsParent", pet);
		Data(ea, 12, 24);
		DressingCollars co = Kit.Add<DressingCollars>();
		co.itemGO = Kit.Go("collar", pet, false);
		Data(co, 12, 23);
		DressingCostumes cs = Kit.Add<DressingCostumes>();
		cs.parentExtra = Kit.Go("extraParent", pet);
		Data(cs, Costumes(cs), 1, 2, 3, 4, 5, 6, 8, 9);
		DressingHairs hr = Kit.Add<DressingHairs>();
		hr.parent = Kit.Go("hairsParent", pet);
		Data(hr, 11, 14);
		for (int i = 1; i < 10; i++) Kit.Button("Color" + i, custom.hairColorMenu, "Color" + i, hr, "Color" + i);
		// Room pieces: items attach under the piece's own object.
		int k = 0;
		foreach (string r in Rooms)
			foreach (string p in Parts(r))
			{
				Component piece = Kit.Go(r + p).AddComponent(typeof(Custom).Assembly.GetType(r + p));
				SetIfAny(piece, "Parent", piece.gameObject);
				if (k == 0) Data(piece, Lengths[k++], 31, 32);
				else Data(piece, Lengths[k++]);
			}
	}

	public static void WardrobePrefabs()
	{
		// Worn items that are objects: a sprite shows them on the pet; a hair has a mesh child whose blend shape 0
		// fits it under a hat.
		Mesh m = new Mesh() { blendShapeCount = 1 };
		foreach (string p in new[] { "Hats/Hats", "Glasses/Glasses", "Ears/Ears", "Hairs/Hairs", "Costumes/Hats/Costumes", "Costumes/Glasses/Costumes", "Costumes/Extra/Costumes", "Costumes/Hairs/Costumes" })
			for (int i = 1; i < 25; i++)
			{
				GameObject g = Kit.Prefab(p.Substring(p.LastIndexOf('/') + 1) + i);
				Kit.Add<UISprite>(g).spriteName = p.Remove(p.LastIndexOf('/')).Replace("/", "") + i;
				if (p.Contains("Hairs/")) Kit.Add<SkinnedMeshRenderer>("Mesh", g).sharedMesh = m;
				Kit.Register("Character/" + p + i, g);
			}
		// Room items: a sprite so that the room shows what is placed.
		int k = 0;
		foreach (string r in Rooms)
			foreach (string p in Parts(r))
				for (int i = 1, n = Lengths[k++]; i < n; i++)
				{
					GameObject item = Kit.Prefab(p + "_" + i);
					Kit.Add<UISprite>(item).spriteName = r + p + i;
					Kit.Register("Custom/" + r + "/" + p + "/" + item.name, item);
				}
	}

	// Item data of a piece. Item i: 1 coins 100, 2 coins 150, 3 diamonds 3, 4 gift, 5 coins 500, 6 coins 120 at level 3,
	// 7 diamonds 30, then coins 50*i at level i-4; the last items are the free mission items. Unlock costs the level in
	// diamonds; items sold for coins boost the level by 0.5.
	static void Data(Component c, int n, params int[] missions)
	{
		int[] coin = new int[n], dia = new int[n], unl = new int[n], lvl = new int[n], sur = new int[n];
		float[] boost = new float[n];
		string[] name = new string[n];
		int[] C = { 0, 100, 150, 0, -1, 500, 120, 0 }, D = { 0, 0, 0, 3, 0, 0, 0, 30 };
		for (int i = 0; i < n; i++)
		{
			int m = i - n + missions.Length;
			coin[i] = m >= 0 ? 0 : i < 8 ? C[i] : 50 * i;
			dia[i] = m >= 0 || i >= 8 ? 0 : D[i];
			lvl[i] = ItemLevel(i, m >= 0);
			unl[i] = lvl[i];
			sur[i] = m >= 0 ? missions[m] : 0;
			boost[i] = coin[i] > 0 ? 0.5f : 0f;
			name[i] = c.GetType().Name.Replace("Dressing", "") + i;
		}
		SetIfAny(c, "priceCoin", coin);
		SetIfAny(c, "priceDiamond", dia);
		SetIfAny(c, "priceUnlock", unl);
		SetIfAny(c, "levelRequired", lvl);
		SetIfAny(c, "surprise", sur);
		SetIfAny(c, "levelBoost", boost);
		SetIfAny(c, "itemName", name);
	}

	// Level of item i: 1 for the first six, the eighth and the mission items, 3 for the seventh, then i - 4.
	internal static int ItemLevel(int i, bool mission)
	{
		return mission || i < 6 || i == 7 ? 1 : i == 6 ? 3 : i - 4;
	}

	// The outfits' dress object on the pet, with its 6 shapes, and the shape of each outfit (every third one has one);
	// _Main's pet and the visitor's. Returns the number of outfits.
	internal static int Outfits(Component outfits, GameObject pet)
	{
		GameObject item = Kit.Go("dress", pet, false);
		SkinnedMeshRenderer shape = Kit.Add<SkinnedMeshRenderer>(item);
		shape.sharedMesh = new Mesh() { blendShapeCount = 6 };
		int[] dress = new int[34];
		for (int i = 3; i < 34; i += 3) dress[i] = 2 + i % 4;
		Kit.Set(outfits, "itemGO", item);
		Kit.Set(outfits, "dressTypeGO", shape);
		Kit.Set(outfits, "dress", dress);
		return dress.Length;
	}

	// The costume table, _Main's and the visitor's. Costume 1: dress, hat, hair, collar and extra; 2: dress, hair,
	// glasses, shoes; 3: hat and shoes only... Returns the number of costumes.
	internal static int Costumes(Component costumes)
	{
		int n = 25;
		int[] dress = new int[n];
		bool[] hats = new bool[n], glasses = new bool[n], shoes = new bool[n], extra = new bool[n], collars = new bool[n], hairs = new bool[n];
		for (int i = 1; i < n; i++)
		{
			dress[i] = i % 3 == 0 ? 0 : 2 + i % 3;
			hats[i] = i % 2 == 1;
			hairs[i] = i % 3 != 0;
			glasses[i] = i % 4 == 2;
			shoes[i] = i % 2 == 0 || i % 3 == 0;
			collars[i] = i % 3 == 1;
			extra[i] = i % 5 == 1;
		}
		Kit.Set(costumes, "dress", dress);
		Kit.Set(costumes, "hats", hats);
		Kit.Set(costumes, "glasses", glasses);
		Kit.Set(costumes, "shoes", shoes);
		Kit.Set(costumes, "extra", extra);
		Kit.Set(costumes, "collars", collars);
		Kit.Set(costumes, "hairs", hairs);
		return n;
	}

	static void SetIfAny(Component c, string field, object value)
	{
		FieldInfo f = c.GetType().GetField(field);
		if (f != null) f.SetValue(c, value);
	}

	// A menu that the button it sits on opens, once Purchase has filled it, and its close button.
	static GameObject Menu(string name, GameObject button)
	{
		GameObject menu = Kit.Sprite(name, button, name, false).gameObject;
		Activates(button.GetComponent<UIButton>(), menu, true);
		Close(menu);
		return menu;
	}

	// A panel's close button (its name plus Close): it runs these methods of target, then hides the panel.
	static UIButton Close(GameObject panel, MonoBehaviour target = null, params string[] methods)
	{
		return Activates(Kit.Button(panel.name + "Close", panel, "Close", target, methods), panel, false);
	}

	// The button also shows (state true) or hides the panel, after the delegates it has so far.
	static UIButton Activates(UIButton button, GameObject panel, bool state)
	{
		MenuActivate a = Kit.Add<MenuActivate>(button.gameObject);
		a.target = panel;
		a.state = state;
		Kit.OnClick(button, a, "Activate");
		return button;
	}
}
