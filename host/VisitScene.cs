// The Visit_Player scene: a random visitor, its bars, level, clothes and four rooms, the like button and the chest.
// Item counts, levels, room pieces and the costume table are _Main's (MainScene), so that the visitor draws from the same
// items.
using UnityEngine;

public static class VisitScene
{
	public static void Build()
	{
		VisitorLevelManager lv = Kit.Add<VisitorLevelManager>();
		lv.levelLabel = Kit.Label("level", lv.gameObject);
		lv.boostLabelGO = Kit.Label("boost", lv.gameObject);

		VisitorCharacterManager cm = Kit.Add<VisitorCharacterManager>();
		cm.characterManagerGO = cm;
		GameObject pet = cm.character = Kit.Go("Character");
		cm.onomatopee = Kit.Sprite("onomatopee", cm.gameObject, "Zzz", false).gameObject;

		VisitorBarManager bar = Kit.Add<VisitorBarManager>();
		cm.barGO = bar;
		foreach (string n in new[] { "joy", "food", "life", "energy" })
		{
			Kit.Set(bar, n + "Go", Kit.Sprite(n, bar.gameObject, "Bar"));
			Kit.Set(bar, n + "LabelGo", Kit.Label(n + "Label", bar.gameObject));
		}

		VisitorCustom c = Kit.Add<VisitorCustom>();
		c.customGO = c;
		cm.custom = c;

		VisitorAnimationManager am = Kit.Add<VisitorAnimationManager>();
		MainScene.PetAnimation(am, pet);
		Kit.Add<VisitorDirtManager>();
		VisitorLamp lamp = Kit.Add<VisitorLamp>();
		lamp.lamp = Kit.Sprite("lampLight", lamp.gameObject, "LampLight", false).gameObject;

		MainScene.PetVoice(Kit.Add<VisitorVoiceManager>(), pet);

		Dressings(pet);
		// Room pieces: items attach under the piece's own object; pieces, lengths and levels as in _Main.
		int k = 0;
		foreach (string r in MainScene.Rooms)
			foreach (string p in MainScene.Parts(r))
			{
				Component piece = Kit.Go("Visitor" + r + p).AddComponent(typeof(VisitorCustom).Assembly.GetType("Visitor" + r + p));
				Kit.Set(piece, "Parent", piece.gameObject);
				Kit.Set(piece, "levelRequired", Levels(MainScene.Lengths[k], k++ == 0 ? 2 : 0));
			}

		VisitorManager m = Kit.Add<VisitorManager>();
		GameObject o = m.gameObject;
		m.flag = Kit.Sprite("flag", o, "");
		m.like = Kit.Label("like", o);
		Kit.Button("Like", o, "Like", m, "Like");
		m.coffer = Kit.Button("coffer", o, "coffer", m, "Reward").gameObject;
		m.rewardLabel = Kit.Label("rewardLabel", o);
		m.diamonds = Kit.Sprite("diamonds", o, "Diamond", false).gameObject;
		m.sticker = Kit.Sprite("sticker", o, "Sticker", false).gameObject;
		Kit.Button("Quit", o, "Quit", m, "Quit");
		// Going to a room: the other rooms go, this one is built, the visitor takes its place; a sleeping visitor lies in its
		// bedroom under the lamp, elsewhere only its Zzz shows.
		foreach (string r in MainScene.Rooms)
		{
			UIButton b = Kit.Button(r + "Button", o, r + "Button", null);
			foreach (string x in MainScene.Rooms)
				if (x != r) Kit.OnClick(b, c, "Destroy" + x);
			Kit.OnClick(b, c, "Create" + r);
			Kit.OnClick(b, am, r);
			Kit.OnClick(b, cm, r == "Room" ? "PetSleepShow" : "PetSleepHide");
			if (r == "Room") Kit.OnClick(b, lamp, "LampOnOff");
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
		ou.levelRequired = Levels(MainScene.Outfits(ou, pet), 8);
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
		// The costume table of _Main.
		cs.levelRequired = Levels(MainScene.Costumes(cs), 8);
		VisitorDressingHairs hr = Kit.Add<VisitorDressingHairs>();
		hr.parent = Kit.Go("hairsParent", pet);
		hr.levelRequired = Levels(11, 1);
	}

	// Levels of _Main's items; the last ones are mission items.
	static int[] Levels(int n, int missions)
	{
		int[] l = new int[n];
		for (int i = 0; i < n; i++)
			l[i] = MainScene.ItemLevel(i, i >= n - missions);
		return l;
	}
}
