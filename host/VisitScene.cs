// The Visit_Player scene: a random visitor, its bars, level, clothes and four rooms, the like button and the chest.
// Item counts, levels and costume tables are those of _Main's wardrobe, so that the visitor draws from the same items.
using System.Reflection;
using UnityEngine;

public static class VisitScene
{
	public static void Build()
	{
		VisitorLevelManager lv = Kit.Add<VisitorLevelManager>();
		lv.levelLabel = Label("level", lv.gameObject);
		lv.boostLabelGO = Label("boost", lv.gameObject);

		VisitorCharacterManager cm = Kit.Add<VisitorCharacterManager>();
		cm.characterManagerGO = cm;
		GameObject pet = cm.character = Kit.Go("Character");
		cm.onomatopee = Sprite("onomatopee", cm.gameObject, "Zzz", false).gameObject;

		VisitorBarManager bar = Kit.Add<VisitorBarManager>();
		cm.barGO = bar;
		foreach (string n in new[] { "joy", "food", "life", "energy" })
		{
			Set(bar, n + "Go", Sprite(n, bar.gameObject, "Bar"));
			Set(bar, n + "LabelGo", Label(n + "Label", bar.gameObject));
		}

		VisitorCustom c = Kit.Add<VisitorCustom>();
		c.customGO = c;
		cm.custom = c;

		VisitorAnimationManager am = Kit.Add<VisitorAnimationManager>();
		am.animationManagerGO = am;
		am.clip = Kit.Add<Animator>(pet);
		// The placements (Living1..8, Kitchen1..8...) are made on first use.
		am.placement = Kit.Add<Animation>(pet);
		am.fat = Kit.Add<SkinnedMeshRenderer>("fat", pet);
		am.fatDress = Kit.Add<SkinnedMeshRenderer>("fatDress", pet);
		Kit.Add<VisitorDirtManager>();
		VisitorLamp lamp = Kit.Add<VisitorLamp>();
		lamp.lamp = Sprite("lampLight", lamp.gameObject, "LampLight", false).gameObject;

		VisitorVoiceManager v = Kit.Add<VisitorVoiceManager>();
		v.voiceGO = v;
		v.character = Kit.Add<AudioSource>(pet);
		v.sleepClip = Clips("Sleep", 5);
		v.hungryClip = Clips("Hungry", 5);
		v.awakeClip = Clips("Awake", 3);

		Dressings(pet);
		// Room pieces: items attach under the piece's own object; lengths and levels as in _Main.
		int[] lengths = { 6, 6, 6, 9, 7, 8, 6, 6, 7, 6, 8, 9, 7, 6, 6, 8, 6, 6, 8, 6 };
		int k = 0;
		foreach (string r in Rooms)
			foreach (string p in Parts(r))
			{
				Component piece = Kit.Go("Visitor" + r + p).AddComponent(typeof(VisitorCustom).Assembly.GetType("Visitor" + r + p));
				Set(piece, "Parent", piece.gameObject);
				Set(piece, "levelRequired", Levels(lengths[k], k++ == 0 ? 2 : 0));
			}

		VisitorManager m = Kit.Add<VisitorManager>();
		GameObject o = m.gameObject;
		m.flag = Sprite("flag", o, "");
		m.like = Label("like", o);
		Button("Like", o, m, "Like");
		m.coffer = Button("coffer", o, m, "Reward").gameObject;
		m.rewardLabel = Label("rewardLabel", o);
		m.diamonds = Sprite("diamonds", o, "Diamond", false).gameObject;
		m.sticker = Sprite("sticker", o, "Sticker", false).gameObject;
		Button("Quit", o, m, "Quit");
		// Going to a room: the other rooms go, this one is built, the visitor takes its place; a sleeping visitor lies in its
		// bedroom under the lamp, elsewhere only its Zzz shows.
		foreach (string r in Rooms)
		{
			UIButton b = Button(r + "Button", o, null, null);
			foreach (string x in Rooms)
				if (x != r) Kit.OnClick(b, c, "Destroy" + x);
			Kit.OnClick(b, c, "Create" + r);
			Kit.OnClick(b, am, r);
			Kit.OnClick(b, cm, r == "Room" ? "PetSleepShow" : "PetSleepHide");
			if (r == "Room") Kit.OnClick(b, lamp, "LampOnOff");
		}
	}

	static readonly string[] Rooms = { "Living", "Kitchen", "Bathroom", "Room" };

	static string[] Parts(string room)
	{
		switch (room)
		{
			case "Living": return new[] { "Sky", "Right", "Left", "Ground", "Carpet" };
			case "Kitchen": return new[] { "Wall", "Fridge", "Cooker", "Table", "Window" };
			case "Bathroom": return new[] { "Wall", "Ground", "Carpet", "Sink", "Bathtub" };
			default: return new[] { "Wall", "Bedside", "Bed", "Pillow", "Lamp" };
		}
	}

	static void Dressings(GameObject pet)
	{
		Kit.Add<VisitorDressingSkins>().levelRequired = Levels(12, 0);
		Kit.Add<VisitorDressingEyes>().levelRequired = Levels(14, 2);
		VisitorDressingHats ha = Kit.Add<VisitorDressingHats>();
		ha.parent = Kit.Go("hatsParent", pet);
		ha.levelRequired = Levels(11, 3);
		VisitorDressingOutfits ou = Kit.Add<VisitorDressingOutfits>();
		ou.itemGO = Kit.Go("dress", pet, false);
		ou.dressTypeGO = Kit.Add<SkinnedMeshRenderer>(ou.itemGO);
		ou.dressTypeGO.sharedMesh = new Mesh() { blendShapeCount = 6 };
		ou.dress = new int[34];
		for (int i = 3; i < 34; i += 3) ou.dress[i] = 2 + i % 4;
		ou.levelRequired = Levels(34, 8);
		VisitorDressingGlasses gl = Kit.Add<VisitorDressingGlasses>();
		gl.parent = Kit.Go("glassesParent", pet);
		gl.levelRequired = Levels(12, 2);
		Kit.Add<VisitorDressingPaintings>().levelRequired = Levels(11, 2);
		VisitorDressingShoes sh = Kit.Add<VisitorDressingShoes>();
		sh.itemGO = Kit.Go("shoes", pet, false);
		sh.levelRequired = Levels(16, 2);
		VisitorDressingEars ea = Kit.Add<VisitorDressingEars>();
		ea.parent = Kit.Go("earsParent", pet);
		ea.levelRequired = Levels(12, 1);
		VisitorDressingCollars co = Kit.Add<VisitorDressingCollars>();
		co.itemGO = Kit.Go("collar", pet, false);
		co.levelRequired = Levels(12, 1);
		VisitorDressingCostumes cs = Kit.Add<VisitorDressingCostumes>();
		cs.parentExtra = Kit.Go("extraParent", pet);
		int n = 25;
		cs.dress = new int[n];
		cs.hats = new bool[n]; cs.glasses = new bool[n]; cs.shoes = new bool[n];
		cs.extra = new bool[n]; cs.collars = new bool[n]; cs.hairs = new bool[n];
		// The costume table of _Main: costume 1 has dress, hat, hair, collar and extra; 2 dress, hair, glasses, shoes...
		for (int i = 1; i < n; i++)
		{
			cs.dress[i] = i % 3 == 0 ? 0 : 2 + i % 3;
			cs.hats[i] = i % 2 == 1;
			cs.hairs[i] = i % 3 != 0;
			cs.glasses[i] = i % 4 == 2;
			cs.shoes[i] = i % 2 == 0 || i % 3 == 0;
			cs.collars[i] = i % 3 == 1;
			cs.extra[i] = i % 5 == 1;
		}
		cs.levelRequired = Levels(n, 8);
		VisitorDressingHairs hr = Kit.Add<VisitorDressingHairs>();
		hr.parent = Kit.Go("hairsParent", pet);
		hr.levelRequired = Levels(11, 1);
	}

	// Levels of _Main's items: 1 for the first six and the eighth, 3 for the seventh, then i - 4; the last ones (mission
	// items) at level 1.
	static int[] Levels(int n, int missions)
	{
		int[] l = new int[n];
		for (int i = 0; i < n; i++)
			l[i] = i >= n - missions || i < 6 || i == 7 ? 1 : i == 6 ? 3 : i - 4;
		return l;
	}

	static void Set(Component c, string field, object value)
	{
		c.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance).SetValue(c, value);
	}

	static UILabel Label(string name, GameObject parent)
	{
		return Kit.Add<UILabel>(name, parent);
	}

	static UISprite Sprite(string name, GameObject parent, string sprite, bool active = true)
	{
		UISprite s = Kit.Add<UISprite>(name, parent, active);
		s.spriteName = sprite;
		return s;
	}

	static UIButton Button(string name, GameObject parent, MonoBehaviour target, string method)
	{
		UIButton b = Kit.Add<UIButton>(name, parent);
		if (target != null) Kit.OnClick(b, target, method);
		// A sprite of its name, so that show lists what the player can tap (the chest goes once opened).
		Kit.Add<UISprite>(b.gameObject).spriteName = name;
		return b;
	}

	static AudioClip[] Clips(string name, int count)
	{
		AudioClip[] all = new AudioClip[count];
		for (int i = 0; i < count; i++) all[i] = (AudioClip)Resources.Load("Sounds/" + name + i, typeof(AudioClip));
		return all;
	}
}
