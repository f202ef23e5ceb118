/*
 * Drives the bathroom wall picker: it keeps one wall prefab under Parent, steps through the
 * entries of the parallel price and level arrays, and fills the shared Custom.custom UI for the
 * entry shown. Create must run first, because it sets the static count that Next and Previous wrap
 * on. Purchase chooses between a free path, a coin or diamond payment, a no-coins menu and a
 * level-unlock menu. ItemPurchased and ButtonOff save the choice in PlayerPrefs and call Init,
 * which reloads the saved selection and redraws through Destroy then Show.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BathroomWall : MonoBehaviour
{

	/// <summary>
	/// Index of the entry being shown. It is static, so every BathroomWall instance shares it, and
	/// each method that reads the arrays indexes them with it.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Selection saved when Init last ran; Show compares it with itemOrder to choose between the on
	/// and off buttons.
	/// </summary>
	private int itemInit;

	public GameObject Parent;
	/// <summary>
	/// The single wall instance under Parent; Destroy removes it before Show adds the next one.
	/// </summary>
	private GameObject Prefab;
	/// <summary>
	/// Entry count, set from levelRequired.Length in Create; static and shared like itemOrder.
	/// </summary>
	public static int items;
	
	/// <summary>
	/// Parallel arrays indexed by itemOrder, each needing at least as many entries as
	/// levelRequired. In priceCoin a negative value marks a free entry, zero a diamond-priced one
	/// and a positive value a coin price.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;
	public string[] itemName;
	
	
	public void Create(){
		
		// Next and Previous wrap on items, so this must run before either is used.
		items = levelRequired.Length;
		
		// The null check keeps repeated calls from adding a second wall. The saved Init key picks
		// the prefab, and it reads 0 when nothing is saved yet.
		if (Prefab == null){
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Bathroom/Wall/Wall_"+PlayerPrefs.GetInt("Bathroom_Custom_WallInit")) as GameObject);
		}
		
	}
	
	public void Init(){
		
		itemInit = PlayerPrefs.GetInt("Bathroom_Custom_WallInit");
		itemOrder = itemInit;
		
		// Destroy runs before Show so only one prefab ever sits under Parent.
		Destroy();
		Show();
		
	}
	
	public void Next(){
		
		Destroy();
		
		// The clamp plus wrap sends the last index to 1, skipping 0. With items 5 and itemOrder 4:
		// it becomes 5, clamps to 5, then wraps to 1.
		itemOrder = Mathf.Clamp(++itemOrder, 0, items);
		
		if (itemOrder >= items){itemOrder = 1;}
		
		Show();
		
	}
	
	public void Previous(){
		
		Destroy();
		
		// Stepping back from 1 gives 0, which wraps to items-1, so index 0 is reached only through
		// ButtonOff or a saved selection of 0. With items 5, index 1 becomes 4.
		itemOrder = Mathf.Clamp(--itemOrder, 0, items);
		
		if (itemOrder <= 0){itemOrder = (items-1);}
		
		Show();
		
	}
	
	/// <summary>
	/// An entry already owned is just reselected through ItemPurchased. When the level is met, the
	/// steps run in this order: a negative coin price goes to ItemFree; an unaffordable coin price
	/// opens the no-coins menu; an affordable one is charged; a zero coin price is charged in
	/// diamonds, and nothing happens if diamonds are short. Below the required level the unlock
	/// menu opens. int.Parse throws if the level label text is not an integer.
	/// </summary>
	public void Purchase(){

		// NOT PURCHASED YET
		if (PlayerPrefs.GetInt("Bathroom_Custom_Wall"+itemOrder) != 1){

			// LEVEL OK

			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]){

				if (priceCoin[itemOrder] < 0){
						
						ItemFree();

				}
				else
				// HAS COINS

				if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0){
					Custom.custom.completeCoins = true;
					OpenNoCoinsMenu();
				}
				else if (Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0){
					Loader.coinsSubstract = priceCoin[itemOrder]; Loader.CoinsImmediate();
					ItemPurchased();
				}
				else
				// NO MONEY
					
				if (Loader.diamonds >= priceDiamond[itemOrder]){
					Loader.diamondsSubstract = priceDiamond[itemOrder]; Loader.DiamondsImmediate();
					ItemPurchased();
				}
				
			}else OpenUnlockMenu();
			
		}
		else ItemPurchased();

	}
	
	/// <summary>
	/// Charges the current priceUnlock in diamonds and buys the entry; with too few diamonds it
	/// does nothing. If the no-coins path set completeCoins, the flag is cleared and coinsSubstract
	/// is set to the whole coin balance.
	/// </summary>
	public void Unlock(){

		if (Loader.diamonds >= priceUnlock[itemOrder]){
			Loader.diamondsSubstract = priceUnlock[itemOrder]; Loader.DiamondsImmediate();
			ItemPurchased();
			
			if (Custom.custom.completeCoins){
				Custom.custom.completeCoins = false;
				Loader.coinsSubstract = Loader.coins; Loader.CoinsImmediate();
			}
			
		}
		
	}	

	
	// Reset Default
	public void ButtonOff(){

		// Index 0 serves as the default wall: it is marked owned and saved as the current
		// selection.
		itemOrder = 0;
		ItemPurchased();
	}
	
	
	/// <summary>
	/// Shows the diamond cost of skipping the level requirement, with unlockNoDiamond visible when
	/// the player cannot pay. The level text is copied from levelRequiredLabel, which Show filled
	/// for this entry.
	/// </summary>
	private void OpenUnlockMenu(){

		// NO DIAMONDS
		if (Loader.diamonds < priceUnlock[itemOrder]){NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);}
		else NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);

		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}
	
	private void OpenNoCoinsMenu(){
		
		// Turns the coin shortfall into diamonds at 75 coins each plus one, truncated, and stores
		// the result in priceUnlock so that Unlock charges it. With priceCoin 500 and 200 coins:
		// 300/75 = 4, plus 1 gives 5 diamonds.
		priceUnlock[itemOrder] = (int) (((priceCoin[itemOrder] - Loader.coins)/75f)+1);

		// NO DIAMONDS
		if (Loader.diamonds < priceUnlock[itemOrder]){NGUITools.SetActive(Custom.custom.unlockNoCoins, true);}
		else NGUITools.SetActive(Custom.custom.unlockNoCoins, false);

		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString("#,##0");
		
	}
	
	/// <summary>
	/// The designer count and level boost are added only while the owned key is still 0, so
	/// reselecting an owned entry adds nothing. After that, every call marks the entry owned, saves
	/// it as selected, flags it notified, recalculates the boost and redraws through Init.
	/// </summary>
	public void ItemPurchased(){
		
		// DESIGNER
		if (PlayerPrefs.GetInt("Bathroom_Custom_Wall"+itemOrder) == 0){
			PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner")+1);

			// LEVEL BOOST
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
			
			// BOOST ANIMATION
			if (levelBoost[itemOrder] != 0){ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);}
			
		}
		
		// COMMONS
		PlayerPrefs.SetInt("Bathroom_Custom_Wall"+itemOrder, 1);
		// Create and Init both load from this key, so writing it makes the entry the selected
		// wall.
		PlayerPrefs.SetInt("Bathroom_Custom_WallInit", itemOrder);
		PlayerPrefs.SetInt("Bathroom_Notifs_Wall"+itemOrder, 1);
		
		// CALCULATE BOOST
		LevelManager.GetBoostValue();
		
		// Init reads back the key written above and updates itemInit, so Show gives this entry the
		// on button.
		Init();
		
	}

	/// <summary>
	/// Free entries only set IDManager.customName; this method marks nothing as owned.
	/// </summary>
	private void ItemFree(){

		IDManager.customName = "BathroomWall";
	}
	
	public void Destroy(){
		NGUITools.Destroy(Prefab);
		// Releases assets that no longer have a reference once the instance is gone.
		Resources.UnloadUnusedAssets();
	}
	
	private void Show(){
		
		// The asset path ends in the index, so every index that can be shown needs a matching
		// Wall_ asset under Resources.
		Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Bathroom/Wall/Wall_"+itemOrder) as GameObject);
		
		Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder]);
		
		
		// NOT PURCHASED
		if (PlayerPrefs.GetInt("Bathroom_Custom_Wall"+itemOrder) == 0){
			
			// NO COINS
			if (priceCoin[itemOrder] < 0){
			// For an unowned entry, at most one of the gift, no-coin and no-diamond markers is
			// shown, and none when the player can pay.
			NGUITools.SetActive(Custom.custom.customNoCoin, false);
			NGUITools.SetActive(Custom.custom.customNoDiamond, false);
			NGUITools.SetActive(Custom.custom.customGift, true);
			}
			else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0){NGUITools.SetActive(Custom.custom.customNoCoin, true); NGUITools.SetActive(Custom.custom.customNoDiamond, false);	NGUITools.SetActive(Custom.custom.customGift, false);}
			// NO DIAMONDS
			else if (priceCoin[itemOrder] == 0 && Loader.diamonds < priceDiamond[itemOrder]){NGUITools.SetActive(Custom.custom.customNoCoin, false); NGUITools.SetActive(Custom.custom.customNoDiamond, true);	NGUITools.SetActive(Custom.custom.customGift, false);}
			// PURCHASE
			else {NGUITools.SetActive(Custom.custom.customNoCoin, false); NGUITools.SetActive(Custom.custom.customNoDiamond, false);	NGUITools.SetActive(Custom.custom.customGift, false);}
				
			// The price and purchase button appear only while the entry is unowned.
			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive(Custom.custom.purchaseButton, true);


			
			// LEVEL BOOST
			if (levelBoost[itemOrder] != 0){
				NGUITools.SetActive(Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = "+"+levelBoost[itemOrder].ToString();
			} else {
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}

			// PRICE
			
			// PRICE COINS
			if (priceCoin[itemOrder] < 0){
				// Label and icon follow the priceCoin encoding: negative shows the localized Free
				// text with the gift icon, zero shows the diamond price, and positive shows the
				// coin price.
				Custom.custom.priceLabel.text = Localization.Get("Free");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
				Custom.custom.lockIcon.enabled = false;
			}
			else if (priceCoin[itemOrder] == 0){
				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}
			else {
				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
				Custom.custom.lockIcon.enabled = false;
			}
			
			// LEVEL UNLOCK
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]){
				// The button appears only while the level is below levelRequired. Its label is the
				// one OpenUnlockMenu copies.
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			} else {
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}
			
			// PURCHASE ICON NEW
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Bathroom_Notifs_Wall"+itemOrder) == 0){
				// The notification key is set the first time the entry is shown with its level
				// met, so the new badge appears on that view only.
				PlayerPrefs.SetInt("Bathroom_Notifs_Wall"+itemOrder, 1);
				NGUITools.SetActive(Custom.custom.itemNew, true);
			}else {
				NGUITools.SetActive(Custom.custom.itemNew, false);
			}

			// HIDE ON OFF BUTTONS
			NGUITools.SetActive(Custom.custom.offButton, false);
			// Unowned entries show neither selection button.
			NGUITools.SetActive(Custom.custom.onButton, false);
			
		}
		
		
		//ALREADY PURCHASED
		else {
			
			// HIDE PURCHASE BUTTON
			Custom.custom.priceLabel.enabled = false;
			NGUITools.SetActive(Custom.custom.purchaseButton, false);
			NGUITools.SetActive(Custom.custom.itemNew, false);

			// HIDE ICONS
			Custom.custom.diamondIcon.enabled = false;
			Custom.custom.coinIcon.enabled = false;
			Custom.custom.giftIcon.enabled = false;
			NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			NGUITools.SetActive(Custom.custom.customNoDiamond, false);
			NGUITools.SetActive(Custom.custom.customNoCoin, false);	
			NGUITools.SetActive(Custom.custom.customGift, false);	

			// The boost menu is left visible while levelBoostAnimation plays, because
			// ItemPurchased starts that animation just before Init calls Show.
			if (!Custom.custom.levelBoostAnimation.isPlaying){NGUITools.SetActive(Custom.custom.levelBoostMenu, false);}

			// INIT OBJECT
			if (itemOrder == itemInit && itemOrder != 0)
			{
				// The saved selection gets the on button, the default index 0 gets neither, and
				// any other owned entry gets the off button.
				NGUITools.SetActive(Custom.custom.onButton, true);	
				NGUITools.SetActive(Custom.custom.offButton, false);	
			}
			
			// ORDER DEFAULT
			else if (itemOrder == 0)
			{
				NGUITools.SetActive(Custom.custom.onButton, false);	
				NGUITools.SetActive(Custom.custom.offButton, false);	
			}
			
			
			// NEW ITEM
			else
			{
				NGUITools.SetActive(Custom.custom.onButton, false);	
				NGUITools.SetActive(Custom.custom.offButton, true);
			}
			
		}
		
		
	}
	
}
