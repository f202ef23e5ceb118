/*
 * Builds the shop half of the _Main scene by adding the mission, album, market and food managers
 * and filling their fields, then makes the food and sticker prefabs. Sticker counts per album and
 * the food names come from the shared static tables, so the album slots and the sticker prefabs
 * use the same names, and so do the food picker and the food prefabs. Several fields are found by
 * name through reflection, so a field or type missing from a manager makes the build throw.
 * FoodPicker hooks onto KitchenButton, which Wardrobe assigns, so Wardrobe has to run first for
 * that hook to be made.
 */
using UnityEngine;

// The _Main scene, part 3: missions, album and stickers, market, food and the mouth; and the food and sticker prefabs.
public static partial class MainScene
{
	/// <summary>
	/// Sticker count of album n sits at index n-1; albums with 9 stickers get the larger bonus and
	/// rare and legendary stickers.
	/// </summary>
	static readonly int[] shopStickers = { 3, 3, 4, 4, 4, 4, 4, 4, 9, 4, 2, 3, 4, 3, 4, 2, 3, 2, 9, 9 };
	static readonly string[] shopKinds = { "Fruit", "Vegetable", "Drink", "Candy", "Dessert", "FastFood", "Special" };
	static readonly string[] shopPotions = { "PotionEnergy", "PotionFood", "PotionAll", "PotionBaby", "PotionAdult" };

	/// <summary>
	/// Returns 47 names: 7 kinds times 6 items, then the 5 potions at 42..46. For example, i=13
	/// gives shopKinds[2] with 13%6+1, which is "Drink2".
	/// </summary>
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
		// The per-mission arrays have 33 entries so that missions are indexed 1..32; entry 0 stays
		// empty.
		m.missionsLabel = new string[33];
		m.missionsRewardLabel = new string[33];
		m.missionsDone = new GameObject[33];
		m.missionsDoneIcon = new GameObject[33];
		m.missions = new GameObject[4];
		m.missionsDoneMenu = Kit.Go("missionsDoneMenu", go, false);
		m.missionDoneNumber = Kit.Label("missionDoneNumber", m.missionsDoneMenu);
		m.rewardName = Kit.Label("rewardName", m.missionsDoneMenu);
		m.missionRewardName = Kit.Label("missionRewardName", m.missionsDoneMenu);
		// Shows the reward and hides the done menu. The hiding runs after ShowReward because
		// Activates adds its delegate last.
		Activates(Kit.Button("ShowReward", m.missionsDoneMenu, null, m, "ShowReward"), m.missionsDoneMenu, false);
		Kit.Button("MissionsNext", go, null, m, "Next");
		Kit.Button("MissionsPrevious", go, null, m, "Previous");
		// Only the first page of eight starts visible.
		for (int p = 0; p < 4; p++) m.missions[p] = Kit.Go("Missions" + (p + 1), go, p == 0);
		for (int i = 1; i <= 32; i++)
		{
			m.missionsLabel[i] = "Mission " + i;
			m.missionsRewardLabel[i] = "Reward " + i;
			// Mission i goes on page (i-1)/8. For example, mission 9 lands on "Missions2".
			GameObject line = Kit.Label("Mission" + i, m.missions[(i - 1) / 8], m.missionsLabel[i]).gameObject;
			m.missionsDone[i] = Kit.Sprite("Done" + i, line, "Done" + i, false).gameObject;
			m.missionsDoneIcon[i] = Kit.Sprite("Icon" + i, m.missionsDoneMenu, "Icon" + i, false).gameObject;
		}
		// The hidden objects of missions 18..30, named by mission number; a tap completes the mission.
		string[] found = { "Bear", "Key", "Cat", "Frog", "Candy", "Tiger", "Box", "Fox", "Panda", "Unicorn", "Cow", "Pinguin", "Ship" };
		m.missionActive = new GameObject[found.Length];
		for (int i = 0; i < found.Length; i++)
		{
			// The button's name is the mission number, so missionActive[0] is mission 18. Its
			// click calls the manager method named after the object.
			UIButton b = Kit.Button("" + (18 + i), go, found[i], m, found[i]);
			b.gameObject.SetActive(false);
			m.missionActive[i] = b.gameObject;
		}
		// Albums 1..12 reward missions 1..10, 31 and 32.
		m.missionStickerLink = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 31, 32, 0, 0, 0, 0, 0, 0, 0, 0 };
	}

	public static void Shop()
	{
		// Album, then Market, then FoodPicker, each adding its own manager.
		Album();
		Market();
		FoodPicker();
	}

	static void Album()
	{
		AlbumManager a = Kit.Add<AlbumManager>();
		GameObject go = a.gameObject;
		a.album = new GameObject[21];
		// Album0 is a page without sticker slots.
		a.album[0] = Kit.Go("Album0", go, false);
		for (int n = 1; n <= 20; n++)
		{
			GameObject page = a.album[n] = Kit.Go("Album" + n, go, false);
			// Index 0 of each slot array stays null, so the slots are indexed by sticker number
			// 1..count.
			GameObject[] slots = new GameObject[shopStickers[n - 1] + 1];
			for (int s = 1; s < slots.Length; s++)
			{
				// The slot name matches the name of the sticker prefab that ShopPrefabs registers
				// for that album and number.
				GameObject slot = slots[s] = Kit.Go("Album" + n + "_Sticker" + s, page);
				Kit.Add<StickerDrop>(slot);
				StickersTrigger t = Kit.Add<StickersTrigger>(slot);
				t.stickerNumber = s;
				t.containerCollider = Kit.Add<BoxCollider>(slot);
				t.container = Kit.Add<UIDragDropContainer>(slot);
				Kit.Label("Number", Kit.Go("Hook", slot), "" + s);
			}
			// AlbumManager needs a public field album1..album20 of GameObject[]. Otherwise
			// GetField returns null and this line throws.
			typeof(AlbumManager).GetField("album" + n).SetValue(a, slots);
		}
		a.albumBonus = new int[21];
		// For example, album 9 (9 stickers) gets 10 and album 1 (3 stickers) gets 5.
		for (int n = 1; n <= 20; n++) a.albumBonus[n] = shopStickers[n - 1] > 4 ? 10 : 5;
		a.albumIndex = Kit.Label("albumIndex", go);
		a.reward = Kit.Sprite("reward", go, "reward", false).gameObject;
		// The pack button calls both reward methods on the manager.
		Kit.Button("OpenPack", a.reward, null, a, "RestartGiveSticker", "GiveSticker");
		a.tutorial = Kit.Sprite("tutorial", go, "tutorial", false).gameObject;
		a.rarityLabel = Kit.Label("rarityLabel", go);
		// Indexed by rarity: 0 is a duplicate, and 1..3 match the stickerRank values set in
		// ShopPrefabs.
		a.rarityName = new[] { "Duplicate", "Common", "Rare", "Legendary" };
		a.rarityAnimation = Kit.Add<Animation>(a.rarityLabel.gameObject);
		a.bonusMenu = Kit.Go("bonusMenu", go, false);
		a.bonus = new[] { Kit.Label("bonus", a.bonusMenu) };
		a.bonusMenuAnimation = Kit.Add<Animation>(a.bonusMenu);
		// An empty clip is registered under "Sticker_Bonus" so the animation can be played by that
		// name.
		a.bonusMenuAnimation.AddClip(new AnimationClip() { name = "Sticker_Bonus" }, "Sticker_Bonus");
		GameObject missionMenu = Kit.Go("missionStickerRewardMenu", a.bonusMenu, false);
		a.missionStickerRewardMenu = new[] { missionMenu };
		a.missionsStickerRewardLabel = new[] { Kit.Label("missionsStickerRewardLabel", missionMenu) };
		a.randomChangeStickers = new[] { "", "", "", "", "" };
		a.stickerTimer = Kit.Label("stickerTimer", go);
		a.particleParent = Kit.Go("particleParent", go);
		a.newStickersParent = Kit.Go("NewStickers", go);
		a.container = Kit.Go("Container", go).transform;
		Kit.Button("AlbumNext", go, null, a, "Next");
		Kit.Button("AlbumPrevious", go, null, a, "Previous");
		// The 5-sticker offer, bought with coins.
		Kit.Button("ChangeOpen", go, null, a, "InitChangeStickers", "NextChangeStickers");
		a.changeStickersMenu = Kit.Go("changeStickersMenu", go, false);
		a.changeStickersParent = Kit.Go("ChangeStickers", a.changeStickersMenu);
		a.changePrice = Kit.Label("changePrice", a.changeStickersMenu, "50");
		a.changeStickersNoCoins = Kit.Sprite("changeStickersNoCoins", a.changeStickersMenu, "changeStickersNoCoins", false).gameObject;
		// The no-coins sprite is placed over the buy button.
		Kit.Cover(a.changeStickersNoCoins, Kit.Button("ChangeBuy", a.changeStickersMenu, null, a, "ChangeStickers").gameObject);
		Kit.Button("ChangeNext", a.changeStickersMenu, null, a, "NextChangeStickers");
		Kit.Button("ChangePrevious", a.changeStickersMenu, null, a, "PreviousChangeStickers");
		a.noChange = Kit.Label("noChange", go, "No sticker");
		a.noChange.enabled = false;
		// The duplicates sold for coins.
		Kit.Button("SellOpen", go, null, a, "InitSellStickers", "NextSellStickers");
		a.sellStickersMenu = Kit.Go("sellStickersMenu", go, false);
		a.duplicateMenu = Kit.Go("duplicateMenu", a.sellStickersMenu);
		a.sellStickersParent = Kit.Go("SellStickers", a.duplicateMenu);
		a.duplicateCount = Kit.Label("duplicateCount", a.duplicateMenu, "0");
		a.duplicatePrice = Kit.Label("duplicatePrice", a.duplicateMenu);
		Kit.Button("Sell", a.duplicateMenu, null, a, "SellStickers");
		Kit.Button("SellNext", a.duplicateMenu, null, a, "NextSellStickers");
		Kit.Button("SellPrevious", a.duplicateMenu, null, a, "PreviousSellStickers");
		a.noDuplicate = Kit.Label("noDuplicate", go, "No duplicate");
		a.noDuplicate.enabled = false;
	}

	static void Market()
	{
		Market m = Kit.Add<Market>();
		GameObject go = m.gameObject;
		IDManager id = Kit.Find<IDManager>();
		m.noCoin1GO = Kit.Sprite("noCoin1", go, "noCoin1", false).gameObject;
		m.noCoin2GO = Kit.Sprite("noCoin2", go, "noCoin2", false).gameObject;
		m.noCoin3GO = Kit.Sprite("noCoin3", go, "noCoin3", false).gameObject;
		m.noDiamonds1GO = Kit.Sprite("noDiamonds1", go, "noDiamonds1", false).gameObject;
		m.noDiamonds2GO = Kit.Sprite("noDiamonds2", go, "noDiamonds2", false).gameObject;
		m.noDiamonds3GO = Kit.Sprite("noDiamonds3", go, "noDiamonds3", false).gameObject;
		m.noDiamonds4GO = Kit.Sprite("noDiamonds4", go, "noDiamonds4", false).gameObject;
		m.noDiamonds5GO = Kit.Sprite("noDiamonds5", go, "noDiamonds5", false).gameObject;
		// Panels in Market's order: Fruit, Vegetable, Drink, Candy, Dessert, FastFood, Special, Potion.
		m.market = new GameObject[8];
		// Player level each panel needs, in the panel order above. Fruit and Potion are open from
		// the start and Special needs 12.
		m.marketLevelRequiredGO = new[] { 0, 2, 4, 6, 8, 10, 12, 0 };
		// noCoin2 shows when price2 is short, noCoin3 when price3 is: over items 3..4 and 5..6.
		var price2 = new System.Collections.Generic.List<GameObject>();
		var price3 = new System.Collections.Generic.List<GameObject>();
		var all = new System.Collections.Generic.List<GameObject>();
		for (int k = 0; k < 7; k++)
		{
			string kind = shopKinds[k];
			GameObject panel = m.market[k] = Kit.Go("Market" + kind, go, false);
			// Each category has its own component type named Market plus the kind. If no such type
			// exists, GetType returns null and AddComponent fails.
			MonoBehaviour c = (MonoBehaviour)panel.AddComponent(typeof(Market).Assembly.GetType("Market" + kind));
			// Prices rise with the category index k. For example, Drink (k=2) gets 20 for price2
			// and 40 for price3.
			c.GetType().GetField("price2").SetValue(c, Kit.Label("price2", panel, "" + (10 + 5 * k)));
			c.GetType().GetField("price3").SetValue(c, Kit.Label("price3", panel, "" + (20 + 10 * k)));
			// Items 1 and 2 are paid with a rewarded video, 3..6 with coins.
			for (int i = 1; i <= 6; i++)
			{
				UIButton b = Kit.Button("Buy" + kind + i, panel, null, c, kind + i);
				// The video hook is only added when an IDManager is found in the scene.
				if (i < 3 && id != null) Kit.OnClick(b, id, "VideoRewardMarket");
				if (i > 2 && i < 5) price2.Add(b.gameObject);
				if (i > 4) price3.Add(b.gameObject);
				// Collects all 42 food buttons so the lock menu can cover them; the potion buttons
				// are not added.
				all.Add(b.gameObject);
			}
		}
		Kit.Cover(m.noCoin2GO, price2.ToArray());
		Kit.Cover(m.noCoin3GO, price3.ToArray());
		GameObject potion = m.market[7] = Kit.Go("MarketPotion", go, false);
		MarketPotion mp = Kit.Add<MarketPotion>(potion);
		int[] prices = { 5, 5, 10, 20, 30 };
		for (int i = 0; i < 5; i++)
		{
			// MarketPotion needs fields price1..price5. Potion i costs prices[i], in shopPotions
			// order.
			typeof(MarketPotion).GetField("price" + (i + 1)).SetValue(mp, Kit.Label("price" + (i + 1), potion, "" + prices[i]));
			// Each potion's buy button is covered by the matching noDiamondsN sprite, which is
			// read back from Market by reflection.
			Kit.Cover((GameObject)typeof(Market).GetField("noDiamonds" + (i + 1) + "GO").GetValue(m), Kit.Button("Buy" + shopPotions[i], potion, null, mp, "Buy" + shopPotions[i]).gameObject);
		}
		// Over the panel of a category whose level is not reached yet.
		m.lockMenu = Kit.Go("lockMenu", go, false);
		Kit.Cover(m.lockMenu, all.ToArray());
		m.lockMenuLevelRequired = Kit.Label("lockMenuLevelRequired", m.lockMenu);
		m.newMarketUnlock = Kit.Sprite("newMarketUnlock", go, "newMarketUnlock", false).gameObject;
		Kit.Button("MarketNext", go, null, m, "Next");
		Kit.Button("MarketPrevious", go, null, m, "Previous");
	}

	static void FoodPicker()
	{
		Food f = Kit.Add<Food>();
		GameObject go = f.gameObject;
		// Uses the same 47 names as the registered food prefabs.
		f.foodName = ShopFoods();
		f.Parent = Kit.Go("FoodParent", go);
		f.foodCount = Kit.Label("foodCount", go);
		f.nextButton = Kit.Button("FoodNext", go, null, f, "Next").gameObject;
		f.previousButton = Kit.Button("FoodPrevious", go, null, f, "Previous").gameObject;
		// The market button runs the scene Loader's MarketOpen.
		f.market = Kit.Button("FoodMarket", go, null, Kit.Find<Loader>(), "MarketOpen").gameObject;
		foreach (GameObject b in new[] { f.nextButton, f.previousButton, f.market })
		{
			// Each button's sprite takes the button's own name, and the button starts hidden.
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
			// Each food prefab can be dragged to be eaten and is registered under Food/ with its
			// name.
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
				d.stickerLabel = Kit.Label("stickerLabel", d.stickerNumberMenu, "" + s);
				d.stickerCollider = Kit.Add<BoxCollider>(p);
				d.stickerAnimation = Kit.Add<Animation>(p);
				// Registered under Stickers/ with the same name as the album slot it belongs in.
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
		// These two calls use Unity's default RequireReceiver option, so an error is logged if
		// nothing on the slot handles them. The OnPress call below does not require a receiver.
		SendMessage("OnDragOver", sticker);
		SendMessage("OnDragOut", sticker);
		UIDragDropContainer c = GetComponent<UIDragDropContainer>();
		// Local placement is kept, so the sticker sits at the same local position under the
		// container's target, or under the slot when no target is set.
		sticker.transform.SetParent(c.reparentTarget != null ? c.reparentTarget : c.transform, false);
		sticker.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
	}
}
