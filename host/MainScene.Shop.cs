using UnityEngine;

// The _Main scene, part 3: missions, album and stickers, market, food and the mouth; and the food and sticker prefabs.
public static partial class MainScene
{
	static readonly int[] shopStickers = { 3, 3, 4, 4, 4, 4, 4, 4, 9, 4, 2, 3, 4, 3, 4, 2, 3, 2, 9, 9 };
	static readonly string[] shopKinds = { "Fruit", "Vegetable", "Drink", "Candy", "Dessert", "FastFood", "Special" };
	static readonly string[] shopPotions = { "PotionEnergy", "PotionFood", "PotionAll", "PotionBaby", "PotionAdult" };

	static UILabel ShopLabel(string name, GameObject parent, string text)
	{
		UILabel l = Kit.Add<UILabel>(name, parent);
		l.text = text;
		return l;
	}

	static GameObject ShopSprite(string name, GameObject parent, bool active = true)
	{
		UISprite s = Kit.Add<UISprite>(name, parent, active);
		s.spriteName = name;
		return s.gameObject;
	}

	// A button whose onClick calls the methods on target, in order.
	static UIButton ShopButton(string name, GameObject parent, MonoBehaviour target, params string[] methods)
	{
		UIButton b = Kit.Add<UIButton>(name, parent);
		if (target != null)
			foreach (string m in methods) Kit.OnClick(b, target, m);
		return b;
	}

	// A component built earlier in this scene by another group (null if there is none).
	static T ShopFind<T>() where T : Component
	{
		foreach (GameObject g in EngineHost.Objects)
		{
			T c = g.GetComponent<T>();
			if (c != null) return c;
		}
		return null;
	}

	static string[] ShopFoods()
	{
		string[] names = new string[47];
		for (int i = 0; i < 42; i++) names[i] = shopKinds[i / 6] + (i % 6 + 1);
		shopPotions.CopyTo(names, 42);
		return names;
	}

	public static void Missions()
	{
		MissionsManager m = Kit.Add<MissionsManager>();
		GameObject go = m.gameObject;
		m.missionsLabel = new string[33];
		m.missionsRewardLabel = new string[33];
		m.missionsDone = new GameObject[33];
		m.missionsDoneIcon = new GameObject[33];
		m.missions = new GameObject[4];
		m.missionsDoneMenu = Kit.Go("missionsDoneMenu", go, false);
		m.missionDoneNumber = ShopLabel("missionDoneNumber", m.missionsDoneMenu, "");
		m.rewardName = ShopLabel("rewardName", m.missionsDoneMenu, "");
		m.missionRewardName = ShopLabel("missionRewardName", m.missionsDoneMenu, "");
		ShopButton("ShowReward", m.missionsDoneMenu, m, "ShowReward");
		ShopButton("MissionsNext", go, m, "Next");
		ShopButton("MissionsPrevious", go, m, "Previous");
		for (int p = 0; p < 4; p++) m.missions[p] = Kit.Go("Missions" + (p + 1), go, p == 0);
		for (int i = 1; i <= 32; i++)
		{
			m.missionsLabel[i] = "Mission " + i;
			m.missionsRewardLabel[i] = "Reward " + i;
			GameObject line = ShopLabel("Mission" + i, m.missions[(i - 1) / 8], m.missionsLabel[i]).gameObject;
			m.missionsDone[i] = ShopSprite("Done" + i, line, false);
			m.missionsDoneIcon[i] = ShopSprite("Icon" + i, m.missionsDoneMenu, false);
		}
		// The hidden objects of missions 18..30, named by mission number; a tap completes the mission.
		string[] found = { "Bear", "Key", "Cat", "Frog", "Candy", "Tiger", "Box", "Fox", "Panda", "Unicorn", "Cow", "Pinguin", "Ship" };
		m.missionActive = new GameObject[found.Length];
		for (int i = 0; i < found.Length; i++)
		{
			UIButton b = ShopButton("" + (18 + i), go, m, found[i]);
			Kit.Add<UISprite>(b.gameObject).spriteName = found[i];
			b.gameObject.SetActive(false);
			m.missionActive[i] = b.gameObject;
		}
		// Albums 1..12 reward missions 1..10, 31 and 32.
		m.missionStickerLink = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 31, 32, 0, 0, 0, 0, 0, 0, 0, 0 };
	}

	public static void Shop()
	{
		Album();
		Market();
		FoodPicker();
	}

	static void Album()
	{
		AlbumManager a = Kit.Add<AlbumManager>();
		GameObject go = a.gameObject;
		a.album = new GameObject[21];
		a.album[0] = Kit.Go("Album0", go, false);
		for (int n = 1; n <= 20; n++)
		{
			GameObject page = a.album[n] = Kit.Go("Album" + n, go, false);
			GameObject[] slots = new GameObject[shopStickers[n - 1] + 1];
			for (int s = 1; s < slots.Length; s++)
			{
				GameObject slot = slots[s] = Kit.Go("Album" + n + "_Sticker" + s, page);
				Kit.Add<StickerDrop>(slot);
				StickersTrigger t = Kit.Add<StickersTrigger>(slot);
				t.stickerNumber = s;
				t.containerCollider = Kit.Add<BoxCollider>(slot);
				t.container = Kit.Add<UIDragDropContainer>(slot);
				ShopLabel("Number", Kit.Go("Hook", slot), "" + s);
			}
			typeof(AlbumManager).GetField("album" + n).SetValue(a, slots);
		}
		a.albumBonus = new int[21];
		for (int n = 1; n <= 20; n++) a.albumBonus[n] = shopStickers[n - 1] > 4 ? 10 : 5;
		a.albumIndex = ShopLabel("albumIndex", go, "");
		a.reward = ShopSprite("reward", go, false);
		ShopButton("OpenPack", a.reward, a, "RestartGiveSticker", "GiveSticker");
		a.tutorial = ShopSprite("tutorial", go, false);
		a.rarityLabel = ShopLabel("rarityLabel", go, "");
		a.rarityName = new[] { "Duplicate", "Common", "Rare", "Legendary" };
		a.rarityAnimation = Kit.Add<Animation>(a.rarityLabel.gameObject);
		a.bonusMenu = Kit.Go("bonusMenu", go, false);
		a.bonus = new[] { ShopLabel("bonus", a.bonusMenu, "") };
		a.bonusMenuAnimation = Kit.Add<Animation>(a.bonusMenu);
		a.bonusMenuAnimation.AddClip(new AnimationClip() { name = "Sticker_Bonus" }, "Sticker_Bonus");
		GameObject missionMenu = Kit.Go("missionStickerRewardMenu", a.bonusMenu, false);
		a.missionStickerRewardMenu = new[] { missionMenu };
		a.missionsStickerRewardLabel = new[] { ShopLabel("missionsStickerRewardLabel", missionMenu, "") };
		a.randomChangeStickers = new[] { "", "", "", "", "" };
		a.stickerTimer = ShopLabel("stickerTimer", go, "");
		a.particleParent = Kit.Go("particleParent", go);
		a.newStickersParent = Kit.Go("NewStickers", go);
		a.container = Kit.Go("Container", go).transform;
		ShopButton("AlbumNext", go, a, "Next");
		ShopButton("AlbumPrevious", go, a, "Previous");
		// The 5-sticker offer, bought with coins.
		ShopButton("ChangeOpen", go, a, "InitChangeStickers", "NextChangeStickers");
		a.changeStickersMenu = Kit.Go("changeStickersMenu", go, false);
		a.changeStickersParent = Kit.Go("ChangeStickers", a.changeStickersMenu);
		a.changePrice = ShopLabel("changePrice", a.changeStickersMenu, "50");
		a.changeStickersNoCoins = ShopSprite("changeStickersNoCoins", a.changeStickersMenu, false);
		Kit.Cover(a.changeStickersNoCoins, ShopButton("ChangeBuy", a.changeStickersMenu, a, "ChangeStickers").gameObject);
		ShopButton("ChangeNext", a.changeStickersMenu, a, "NextChangeStickers");
		ShopButton("ChangePrevious", a.changeStickersMenu, a, "PreviousChangeStickers");
		a.noChange = ShopLabel("noChange", go, "No sticker");
		a.noChange.enabled = false;
		// The duplicates sold for coins.
		ShopButton("SellOpen", go, a, "InitSellStickers", "NextSellStickers");
		a.sellStickersMenu = Kit.Go("sellStickersMenu", go, false);
		a.duplicateMenu = Kit.Go("duplicateMenu", a.sellStickersMenu);
		a.sellStickersParent = Kit.Go("SellStickers", a.duplicateMenu);
		a.duplicateCount = ShopLabel("duplicateCount", a.duplicateMenu, "0");
		a.duplicatePrice = ShopLabel("duplicatePrice", a.duplicateMenu, "");
		ShopButton("Sell", a.duplicateMenu, a, "SellStickers");
		ShopButton("SellNext", a.duplicateMenu, a, "NextSellStickers");
		ShopButton("SellPrevious", a.duplicateMenu, a, "PreviousSellStickers");
		a.noDuplicate = ShopLabel("noDuplicate", go, "No duplicate");
		a.noDuplicate.enabled = false;
	}

	static void Market()
	{
		Market m = Kit.Add<Market>();
		GameObject go = m.gameObject;
		IDManager id = ShopFind<IDManager>();
		m.noCoin1GO = ShopSprite("noCoin1", go, false);
		m.noCoin2GO = ShopSprite("noCoin2", go, false);
		m.noCoin3GO = ShopSprite("noCoin3", go, false);
		m.noDiamonds1GO = ShopSprite("noDiamonds1", go, false);
		m.noDiamonds2GO = ShopSprite("noDiamonds2", go, false);
		m.noDiamonds3GO = ShopSprite("noDiamonds3", go, false);
		m.noDiamonds4GO = ShopSprite("noDiamonds4", go, false);
		m.noDiamonds5GO = ShopSprite("noDiamonds5", go, false);
		// Panels in Market's order: Fruit, Vegetable, Drink, Candy, Dessert, FastFood, Special, Potion.
		m.market = new GameObject[8];
		m.marketLevelRequiredGO = new[] { 0, 2, 4, 6, 8, 10, 12, 0 };
		// noCoin2 shows when price2 (and so the dearer price3) is short, noCoin3 when only price3 is: over items 3..6 and 5..6.
		var price2 = new System.Collections.Generic.List<GameObject>();
		var price3 = new System.Collections.Generic.List<GameObject>();
		for (int k = 0; k < 7; k++)
		{
			string kind = shopKinds[k];
			GameObject panel = m.market[k] = Kit.Go("Market" + kind, go, false);
			MonoBehaviour c = (MonoBehaviour)panel.AddComponent(typeof(Market).Assembly.GetType("Market" + kind));
			c.GetType().GetField("price2").SetValue(c, ShopLabel("price2", panel, "" + (10 + 5 * k)));
			c.GetType().GetField("price3").SetValue(c, ShopLabel("price3", panel, "" + (20 + 10 * k)));
			// Items 1 and 2 are paid with a rewarded video, 3..6 with coins.
			for (int i = 1; i <= 6; i++)
			{
				UIButton b = ShopButton("Buy" + kind + i, panel, c, kind + i);
				if (i < 3 && id != null) Kit.OnClick(b, id, "VideoRewardMarket");
				if (i > 2) price2.Add(b.gameObject);
				if (i > 4) price3.Add(b.gameObject);
			}
		}
		Kit.Cover(m.noCoin2GO, price2.ToArray());
		Kit.Cover(m.noCoin3GO, price3.ToArray());
		GameObject potion = m.market[7] = Kit.Go("MarketPotion", go, false);
		MarketPotion mp = Kit.Add<MarketPotion>(potion);
		int[] prices = { 5, 5, 10, 20, 30 };
		for (int i = 0; i < 5; i++)
		{
			typeof(MarketPotion).GetField("price" + (i + 1)).SetValue(mp, ShopLabel("price" + (i + 1), potion, "" + prices[i]));
			Kit.Cover((GameObject)typeof(Market).GetField("noDiamonds" + (i + 1) + "GO").GetValue(m), ShopButton("Buy" + shopPotions[i], potion, mp, "Buy" + shopPotions[i]).gameObject);
		}
		m.lockMenu = Kit.Go("lockMenu", go, false);
		m.lockMenuLevelRequired = ShopLabel("lockMenuLevelRequired", m.lockMenu, "");
		m.newMarketUnlock = ShopSprite("newMarketUnlock", go, false);
		ShopButton("MarketNext", go, m, "Next");
		ShopButton("MarketPrevious", go, m, "Previous");
	}

	static void FoodPicker()
	{
		Food f = Kit.Add<Food>();
		GameObject go = f.gameObject;
		f.foodName = ShopFoods();
		f.Parent = Kit.Go("FoodParent", go);
		f.foodCount = ShopLabel("foodCount", go, "");
		f.nextButton = ShopButton("FoodNext", go, f, "Next").gameObject;
		f.previousButton = ShopButton("FoodPrevious", go, f, "Previous").gameObject;
		f.market = ShopButton("FoodMarket", go, ShopFind<Loader>(), "MarketOpen").gameObject;
		foreach (GameObject b in new[] { f.nextButton, f.previousButton, f.market })
		{
			Kit.Add<UISprite>(b).spriteName = b.name;
			b.SetActive(false);
		}
		f.particleParent = Kit.Go("particleParent", go);
		// Going to the kitchen shows the food.
		if (KitchenButton != null) Kit.OnClick(KitchenButton.GetComponent<UIButton>(), f, "Init");
	}

	public static void Eating()
	{
		// TriggerEat.food is the scene's Food (filled after the build).
		Kit.Add<TriggerEat>("Mouth");
	}

	public static void ShopPrefabs()
	{
		foreach (string name in ShopFoods())
		{
			GameObject p = Kit.Prefab(name);
			Kit.Add<UISprite>(p).spriteName = name;
			Kit.Add<DragEat>(p);
			Kit.Register("Food/" + name, p);
		}
		for (int n = 1; n <= 20; n++)
			for (int s = 1; s <= shopStickers[n - 1]; s++)
			{
				string name = "Album" + n + "_Sticker" + s;
				GameObject p = Kit.Prefab(name);
				Kit.Add<UISprite>(p).spriteName = name;
				DragStickers d = Kit.Add<DragStickers>(p);
				// In the 9-sticker albums sticker 8 is rare and sticker 9 legendary.
				d.stickerRank = s < 8 ? 1 : s - 6;
				d.stickerNumber = s;
				d.albumOrder = n;
				d.stickerNumberMenu = Kit.Go("Menu - Number", p);
				d.stickerLabel = ShopLabel("stickerLabel", d.stickerNumberMenu, "" + s);
				d.stickerCollider = Kit.Add<BoxCollider>(p);
				d.stickerAnimation = Kit.Add<Animation>(p);
				Kit.Register("Stickers/" + name, p);
			}
	}
}

// Stand-in for what NGUI's camera and drag-drop item do when a dragged sticker is released over an album slot: the slot
// gets the hover (OnDragOver, OnDragOut), the sticker goes under the slot's container target and gets its release
// (OnPress false), then the slot gets OnDrop. It sits on the slot before StickersTrigger, so it runs first on OnDrop.
public class StickerDrop : MonoBehaviour
{
	void OnDrop(GameObject sticker)
	{
		SendMessage("OnDragOver", sticker);
		SendMessage("OnDragOut", sticker);
		UIDragDropContainer c = GetComponent<UIDragDropContainer>();
		sticker.transform.SetParent(c.reparentTarget != null ? c.reparentTarget : c.transform, false);
		sticker.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
	}
}
