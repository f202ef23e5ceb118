/*
 * Drives the bathroom carpet picker: it previews one carpet, handles browsing, coin or diamond
 * purchases and level unlocks, and keeps ownership and the current choice in PlayerPrefs. Create
 * sets the item count and spawns the saved carpet. Init, Next and Previous swap the preview
 * through Destroy and Show, and Show fills the shared Custom.custom panel for the index in
 * itemOrder. Every purchase route ends in ItemPurchased, which saves state and then calls Init to
 * refresh. Because itemOrder and items are static, all instances of the class share them.
 */
using UnityEngine;

public class BathroomCarpet : MonoBehaviour {
	
	/// <summary>
	/// Carpet index on display, used by every array lookup; 0 is the empty choice set by ButtonOff,
	/// which browsing passes over.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Selection loaded by the last Init; Show checks it to decide which of the on and off buttons
	/// appears.
	/// </summary>
	int itemInit;
	
	public GameObject Parent;
	GameObject Prefab;
	/// <summary>
	/// Set only in Create, so browsing before Create wraps against a count of 0.
	/// </summary>
	public static int items;
	
	/// <summary>
	/// A negative coin price marks a gift, zero means the item is sold for priceDiamond, and a
	/// positive value is a coin cost. All arrays are indexed by itemOrder and need as many entries
	/// as levelRequired.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	/// <summary>
	/// Diamond cost to bypass levelRequired; OpenNoCoinsMenu replaces the current entry with the
	/// diamond value of the missing coins.
	/// </summary>
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;

	public string[] itemName;

	public void Create ()
	{
		items = levelRequired.Length;

		// This guard stops a repeated Create from adding a second carpet.
		if (Prefab == null) {
			Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Bathroom/Carpet/Carpet_" + PlayerPrefs.GetInt ("Bathroom_Custom_CarpetInit")) as GameObject);
		}
		
	}

	public void Init ()
	{
		// An unsaved key reads as 0, so the first run starts on slot 0.
		itemInit = PlayerPrefs.GetInt ("Bathroom_Custom_CarpetInit");
		itemOrder = itemInit;
		// Removing the old preview first means Show leaves only one carpet under Parent.
		Destroy ();
		Show ();
	}

	public void Next ()
	{
		Destroy ();
		// Example with items = 3: index 2 becomes 3, reaches the count and wraps to 1.
		itemOrder = Mathf.Clamp (itemOrder + 1, 0, items);
		if (itemOrder >= items) {
			itemOrder = 1;
		}
		Show ();
	}
	
	public void Previous ()
	{
		Destroy ();
		// Example with items = 3: index 1 drops to 0 and wraps to 2.
		itemOrder = Mathf.Clamp (itemOrder - 1, 0, items);
		if (itemOrder <= 0) {
			itemOrder = items - 1;
		}
		Show ();
	}

	public void Purchase ()
	{
		// An owned carpet costs nothing and is simply reselected through ItemPurchased.
		if (PlayerPrefs.GetInt ("Bathroom_Custom_Carpet" + itemOrder) != 1) {
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
				// Tested in order: gift, short on coins, enough coins, then diamonds. The last
				// branch only runs when the coin price is 0, and if diamonds are also short no
				// action is taken.
				if (priceCoin [itemOrder] < 0) {
					ItemFree ();
				} else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
					// Remembers the coin shortfall so that Unlock also spends the coins still
					// held.
					Custom.custom.completeCoins = true;
					OpenNoCoinsMenu ();
				} else if (Loader.coins >= priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
					Loader.coinsSubstract = priceCoin [itemOrder];
					Loader.CoinsImmediate ();
					ItemPurchased ();
				} else if (Loader.diamonds >= priceDiamond [itemOrder]) {
					Loader.diamondsSubstract = priceDiamond [itemOrder];
					Loader.DiamondsImmediate ();
					ItemPurchased ();
				}
			} else {
				// Below the required level the unlock menu opens and no currency moves.
				OpenUnlockMenu ();
			}
		} else {
			ItemPurchased ();
		}
	}
	
	public void Unlock ()
	{
		if (Loader.diamonds >= priceUnlock [itemOrder]) {
			Loader.diamondsSubstract = priceUnlock [itemOrder];
			Loader.DiamondsImmediate ();
			ItemPurchased ();
			if (Custom.custom.completeCoins) {
				Custom.custom.completeCoins = false;
				// Diamonds covered the missing coins, so the coins the player still holds are
				// taken too.
				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate ();
			}
		}
	}
	
	public void ButtonOff ()
	{
		// Turning the carpet off buys slot 0 through the usual path, saving it as owned and
		// selected.
		itemOrder = 0;
		ItemPurchased ();
	}
	
	void OpenUnlockMenu ()
	{
		if (Loader.diamonds < priceUnlock [itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoDiamond, false);
		}
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}
	
	void OpenNoCoinsMenu ()
	{
		//Display the missing coins as an amount of diamonds
		priceUnlock [itemOrder] = (int)((priceCoin [itemOrder] - Loader.coins) / 75f + 1f);
		if (Loader.diamonds < priceUnlock [itemOrder]) {
			NGUITools.SetActive (Custom.custom.unlockNoCoins, true);
		} else {
			NGUITools.SetActive (Custom.custom.unlockNoCoins, false);
		}
		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock [itemOrder].ToString ("#,##0");
	}

	public void ItemPurchased ()
	{
		// The homeDesigner count and the boost are added only the first time a slot is owned.
		if (PlayerPrefs.GetInt ("Bathroom_Custom_Carpet" + itemOrder) == 0) {
			//Home designer
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			//Save the boost value
			PlayerPrefs.SetFloat ("Level_Boost", (LevelManager.boost + levelBoost [itemOrder]));
			//Display the level boost
			if (levelBoost [itemOrder] != 0) {
				ActiveAnimation.Play (Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		PlayerPrefs.SetInt ("Bathroom_Custom_Carpet" + itemOrder, 1);
		PlayerPrefs.SetInt ("Bathroom_Custom_CarpetInit", itemOrder);
		// Also clears the "new" flag, so a bought carpet never shows the new badge.
		PlayerPrefs.SetInt ("Bathroom_Notifs_Carpet" + itemOrder, 1);
		LevelManager.GetBoostValue ();
		// Init runs after the writes so it reloads the selection just saved.
		Init ();
	}
	
	void ItemFree ()
	{
		// Records only which picker requested the gift; ownership is left unchanged.
		IDManager.customName = "BathroomCarpet";
	}

	public void Destroy ()
	{
		NGUITools.Destroy (Prefab);
		// Unloads assets left unused after the old preview is destroyed.
		Resources.UnloadUnusedAssets ();
	}
	
	void Show ()
	{
		// Loads the Carpet_N prefab for the current index, so each reachable index needs a
		// matching resource.
		Prefab = NGUITools.AddChild (Parent, Resources.Load ("Custom/Bathroom/Carpet/Carpet_" + itemOrder) as GameObject);

		Custom.custom.itemNameLabel.text = Localization.Get (itemName [itemOrder]);
		
		// Unowned carpets show pricing, and owned ones show the on and off buttons.
		if (PlayerPrefs.GetInt ("Bathroom_Custom_Carpet" + itemOrder) == 0) {
			
			if (priceCoin [itemOrder] < 0) {
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, true);
			} else if (Loader.coins < priceCoin [itemOrder] && priceCoin [itemOrder] != 0) {
				NGUITools.SetActive (Custom.custom.customNoCoin, true);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, false);
			} else if (priceCoin [itemOrder] == 0 && Loader.diamonds < priceDiamond [itemOrder]) {
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, true);
				NGUITools.SetActive (Custom.custom.customGift, false);
			} else {
				NGUITools.SetActive (Custom.custom.customNoCoin, false);
				NGUITools.SetActive (Custom.custom.customNoDiamond, false);
				NGUITools.SetActive (Custom.custom.customGift, false);
			}

			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive (Custom.custom.purchaseButton, true);

			if (levelBoost [itemOrder] != 0) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+" + levelBoost [itemOrder];
			} else {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}
			
			if (priceCoin [itemOrder] < 0) {
				Custom.custom.priceLabel.text = Localization.Get ("Free");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
				Custom.custom.lockIcon.enabled = false;
			} else if (priceCoin [itemOrder] == 0) {
				Custom.custom.priceLabel.text = priceDiamond [itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			} else {
				Custom.custom.priceLabel.text = priceCoin [itemOrder].ToString ("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}
			
			// The required level is written to the label here so that OpenUnlockMenu can copy it
			// later.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder]) {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, false);
			} else {
				NGUITools.SetActive (Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired [itemOrder].ToString ();
			}

			// The badge shows once, on the first view at an eligible level, because the flag is
			// saved right away.
			if (int.Parse (Loader.levelCurrentLabel.text) >= levelRequired [itemOrder] && PlayerPrefs.GetInt ("Bathroom_Notifs_Carpet" + itemOrder) == 0) {
				PlayerPrefs.SetInt ("Bathroom_Notifs_Carpet" + itemOrder, 1);
				NGUITools.SetActive (Custom.custom.itemNew, true);
			} else {
				NGUITools.SetActive (Custom.custom.itemNew, false);
			}
			
			NGUITools.SetActive (Custom.custom.offButton, false);
			NGUITools.SetActive (Custom.custom.onButton, false);
		} else {
			Custom.custom.priceLabel.enabled = false;
			NGUITools.SetActive (Custom.custom.purchaseButton, false);
			NGUITools.SetActive (Custom.custom.itemNew, false);
			Custom.custom.diamondIcon.enabled = false;
			Custom.custom.coinIcon.enabled = false;
			Custom.custom.giftIcon.enabled = false;
			NGUITools.SetActive (Custom.custom.levelRequiredButton, false);
			NGUITools.SetActive (Custom.custom.customNoDiamond, false);
			NGUITools.SetActive (Custom.custom.customNoCoin, false);
			NGUITools.SetActive (Custom.custom.customGift, false);

			// Keeps the boost menu visible while the purchase animation from ItemPurchased is
			// still playing.
			if (!Custom.custom.levelBoostAnimation.isPlaying) {
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}

			// The selected, nonzero carpet shows onButton, slot 0 shows neither, and other owned
			// carpets show offButton.
			if (itemOrder == itemInit && itemOrder != 0) {
				NGUITools.SetActive (Custom.custom.onButton, true);
				NGUITools.SetActive (Custom.custom.offButton, false);
			} else if (itemOrder == 0) {
				NGUITools.SetActive (Custom.custom.onButton, false);
				NGUITools.SetActive (Custom.custom.offButton, false);
			} else {
				NGUITools.SetActive (Custom.custom.onButton, false);
				NGUITools.SetActive (Custom.custom.offButton, true);
			}
		}
	}
}
