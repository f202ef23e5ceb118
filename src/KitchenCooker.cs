/*
 * Runs the kitchen cooker picker: one cooker prefab at a time lives under Parent, Next and
 * Previous walk the parallel price and level arrays, and Show fills the shared Custom.custom UI.
 * Create must run before stepping, since it sets the static count used for wrapping. Purchase
 * routes to free, coin, diamond, no-coins or level-unlock handling. ItemPurchased and ButtonOff
 * write the choice to PlayerPrefs and end in Init, which reloads the saved cooker and redraws it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KitchenCooker : MonoBehaviour
{

	/// <summary>
	/// Index on display, static and so shared by every KitchenCooker instance; all array reads use
	/// it.
	/// </summary>
	public static int itemOrder;
	/// <summary>
	/// Saved selection captured by Init; Show uses it to decide which selection button to show.
	/// </summary>
	private int itemInit;

	public GameObject Parent;
	/// <summary>
	/// Current cooker instance; Destroy removes it before Show adds another.
	/// </summary>
	private GameObject Prefab;
	/// <summary>
	/// Set from levelRequired.Length in Create and shared statically.
	/// </summary>
	public static int items;
	
	/// <summary>
	/// Arrays indexed together by itemOrder, each at least as long as levelRequired. A priceCoin
	/// value below zero means free, zero means the price is in diamonds, and a value above zero is
	/// a coin price.
	/// </summary>
	public int[] priceCoin;
	public int[] priceDiamond;
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;
	public string[] itemName;
	
	
	public void Create(){
		
		// Needed before Next or Previous, which wrap on this count.
		items = levelRequired.Length;
		
		// Prevents a second cooker on repeated calls. The saved Init key selects the prefab, and
		// it reads 0 when nothing is saved yet.
		if (Prefab == null){
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Cooker/Cooker_"+PlayerPrefs.GetInt("Kitchen_Custom_CookerInit")) as GameObject);
		}
		
	}
	
	public void Init(){
		
		itemInit = PlayerPrefs.GetInt("Kitchen_Custom_CookerInit");
		itemOrder = itemInit;
		
		// Removing before showing keeps exactly one prefab under Parent.
		Destroy();
		Show();
		
	}
	
	public void Next(){
		
		Destroy();
		
		// Index 0 is skipped when stepping forward. With items 4 and itemOrder 3: it becomes 4,
		// clamps to 4, then wraps to 1.
		itemOrder = Mathf.Clamp(++itemOrder, 0, items);
		
		if (itemOrder >= items){itemOrder = 1;}
		
		Show();
		
	}
	
	public void Previous(){
		
		Destroy();
		
		// Moving back from 1 wraps to items-1, so only ButtonOff or a saved 0 shows index 0. With
		// items 4, index 1 becomes 3.
		itemOrder = Mathf.Clamp(--itemOrder, 0, items);
		
		if (itemOrder <= 0){itemOrder = (items-1);}
		
		Show();
		
	}
	
	/// <summary>
	/// An owned cooker is simply reselected. With the level met, the checks run in order: negative
	/// price to ItemFree, coin price above the balance to the no-coins menu, affordable coin price
	/// charged, zero coin price charged in diamonds if enough are held, otherwise nothing. A low
	/// level opens the unlock menu. The level comes from int.Parse on a label and throws on
	/// non-integer text.
	/// </summary>
	public void Purchase(){

		// NOT PURCHASED YET
		if (PlayerPrefs.GetInt("Kitchen_Custom_Cooker"+itemOrder) != 1){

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
	/// Pays priceUnlock in diamonds and buys the cooker, or does nothing if diamonds fall short.
	/// After a no-coins attempt it also clears completeCoins and sets coinsSubstract to the full
	/// coin balance.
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

		// Index 0 is the default cooker; it is marked owned and saved as current.
		itemOrder = 0;
		ItemPurchased();
	}
	
	
	/// <summary>
	/// The unlock menu shows the diamond cost, with unlockNoDiamond visible when it cannot be paid,
	/// and reuses the level text Show wrote into levelRequiredLabel.
	/// </summary>
	private void OpenUnlockMenu(){

		// NO DIAMONDS
		if (Loader.diamonds < priceUnlock[itemOrder]){NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);}
		else NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);

		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}
	
	private void OpenNoCoinsMenu(){
		
		// Diamonds needed equal the coin shortfall over 75, plus one, truncated; storing it in
		// priceUnlock lets Unlock charge it. With price 1000 and 250 coins: 750/75 = 10, plus 1
		// gives 11.
		priceUnlock[itemOrder] = (int) (((priceCoin[itemOrder] - Loader.coins)/75f)+1);

		// NO DIAMONDS
		if (Loader.diamonds < priceUnlock[itemOrder]){NGUITools.SetActive(Custom.custom.unlockNoCoins, true);}
		else NGUITools.SetActive(Custom.custom.unlockNoCoins, false);

		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString("#,##0");
		
	}
	
	/// <summary>
	/// The designer count and boost are rewarded only while the owned key reads 0, so repeat
	/// selections add nothing. Each call then records ownership, the selection and the
	/// notification, recalculates the boost, and redraws through Init.
	/// </summary>
	public void ItemPurchased(){
		
		// DESIGNER
		if (PlayerPrefs.GetInt("Kitchen_Custom_Cooker"+itemOrder) == 0){
			PlayerPrefs.SetInt("homeDesigner", PlayerPrefs.GetInt("homeDesigner")+1);

			// LEVEL BOOST
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);
			
			// BOOST ANIMATION
			if (levelBoost[itemOrder] != 0){ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);}
			
		}
		
		// COMMONS
		PlayerPrefs.SetInt("Kitchen_Custom_Cooker"+itemOrder, 1);
		// This is the key Create and Init load from, so writing it selects the cooker.
		PlayerPrefs.SetInt("Kitchen_Custom_CookerInit", itemOrder);
		PlayerPrefs.SetInt("Kitchen_Notifs_Cooker"+itemOrder, 1);
		
		// CALCULATE BOOST
		LevelManager.GetBoostValue();
		
		// Reloads itemInit from the key just saved, so Show shows the on button for this cooker.
		Init();
		
	}

	/// <summary>
	/// Free cookers only set IDManager.customName here; nothing is marked owned.
	/// </summary>
	private void ItemFree(){

		IDManager.customName = "KitchenCooker";
	}
	
	public void Destroy(){
		NGUITools.Destroy(Prefab);
		// Releases assets no longer referenced after the instance is destroyed.
		Resources.UnloadUnusedAssets();
	}
	
	private void Show(){
		
		// Each reachable index needs a Cooker_ asset with that number under Resources.
		Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Kitchen/Cooker/Cooker_"+itemOrder) as GameObject);
		
		Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder]);
		
		
		// NOT PURCHASED
		if (PlayerPrefs.GetInt("Kitchen_Custom_Cooker"+itemOrder) == 0){
			
			// NO COINS
			if (priceCoin[itemOrder] < 0){
			// For an unowned cooker, at most one of the gift, no-coin and no-diamond markers is
			// active, and none when it is affordable.
			NGUITools.SetActive(Custom.custom.customNoCoin, false);
			NGUITools.SetActive(Custom.custom.customNoDiamond, false);
			NGUITools.SetActive(Custom.custom.customGift, true);
			}
			else if (Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0){NGUITools.SetActive(Custom.custom.customNoCoin, true); NGUITools.SetActive(Custom.custom.customNoDiamond, false);	NGUITools.SetActive(Custom.custom.customGift, false);}
			// NO DIAMONDS
			else if (priceCoin[itemOrder] == 0 && Loader.diamonds < priceDiamond[itemOrder]){NGUITools.SetActive(Custom.custom.customNoCoin, false); NGUITools.SetActive(Custom.custom.customNoDiamond, true);	NGUITools.SetActive(Custom.custom.customGift, false);}
			// PURCHASE
			else {NGUITools.SetActive(Custom.custom.customNoCoin, false); NGUITools.SetActive(Custom.custom.customNoDiamond, false);	NGUITools.SetActive(Custom.custom.customGift, false);}
				
			// Price and purchase button show only while unowned.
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
				// Negative prices show localized Free with the gift icon, zero shows the diamond
				// price, and positive shows the coin price.
				Custom.custom.priceLabel.text = Localization.Get("Free");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;
			}
			else if (priceCoin[itemOrder] == 0){
				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
			}
			else {
				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
			}
			
			// LEVEL UNLOCK
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]){
				// Shown only while the level is below requirement; OpenUnlockMenu copies this
				// label.
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			} else {
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}
			
			// PURCHASE ICON NEW
			if (int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Kitchen_Notifs_Cooker"+itemOrder) == 0){
				// Setting the notification key on the first qualifying view limits the new badge
				// to that view.
				PlayerPrefs.SetInt("Kitchen_Notifs_Cooker"+itemOrder, 1);
				NGUITools.SetActive(Custom.custom.itemNew, true);
			}else {
				NGUITools.SetActive(Custom.custom.itemNew, false);
			}

			// HIDE ON OFF BUTTONS
			NGUITools.SetActive(Custom.custom.offButton, false);
			// Neither selection button is shown for an unowned cooker.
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

			// The boost menu stays visible while its animation plays, since ItemPurchased starts
			// that animation right before Init calls Show.
			if (!Custom.custom.levelBoostAnimation.isPlaying){NGUITools.SetActive(Custom.custom.levelBoostMenu, false);}

			// INIT OBJECT
			if (itemOrder == itemInit && itemOrder != 0)
			{
				// On button for the saved selection, none for index 0, and the off button for any
				// other owned cooker.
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
