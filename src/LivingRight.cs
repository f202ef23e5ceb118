/*
 * Drives the carousel for items stored under Custom/Living/Right, with the static itemOrder
 * selecting an entry in parallel price, level, boost and name arrays. Create builds the saved
 * selection's prefab and Init reloads that selection. Next, Previous and ItemPurchased each end by
 * rebuilding the prefab and labels through Show. Purchase and Unlock settle payment in coins or
 * diamonds through Loader, and ItemPurchased persists ownership, the selection and the
 * notification flag under Living_Custom_Right and Living_Notifs_Right keys.
 */
using UnityEngine;

public class LivingRight : MonoBehaviour {

	//References Item Number
	public static int itemOrder;

	//References Item Number
	private int itemInit;

	//Transform To Parent Prefabs Under
	public GameObject Parent;

	//Empty GameObject To Store Prefab
	private GameObject Prefab;

	//Number of Items
	public static int items;

	//Item Info
	public int[] priceCoin;
	public int[] priceDiamond;
	/// <summary>
	/// Diamond price for skipping the level requirement; OpenNoCoinsMenu overwrites an entry at run
	/// time with the coin-shortfall price.
	/// </summary>
	public int[] priceUnlock;
	public int[] levelRequired;
	public float[] levelBoost;
	public string[] itemName;

	//Instantiate First Prefab From Full List
	public void Create(){

		items = levelRequired.Length;

		// PlayerPrefs.GetInt yields 0 for a missing key, so a first run shows Right_0; the null
		// test keeps repeated calls from adding more copies under Parent.
		if(Prefab == null){Prefab = NGUITools.AddChild(Parent, Resources.Load ("Custom/Living/Right/Right_" + PlayerPrefs.GetInt("Living_Custom_RightInit")) as GameObject);}
	}

	//Get Last Prefab Used
	public void Init(){
		
		// Both fields get the saved index, so Show treats the item on screen as the selected one
		// until Next or Previous moves itemOrder.
		itemInit = PlayerPrefs.GetInt("Living_Custom_RightInit");
		itemOrder = itemInit;
		
		Destroy();
		Show();
	}
	
	//Go To Next Prefab
	public void Next(){
		
		Destroy();
		// Clamping keeps the value at most items, and the test below turns items into 1: with
		// items = 3, index 2 steps to 1.
		itemOrder = Mathf.Clamp(itemOrder + 1, 0, items);
		
		if(itemOrder >= items){itemOrder = 1;}
		
		Show();
	}

	//Go To Previous Prefab
	public void Previous(){
		
		Destroy();
		itemOrder = Mathf.Clamp(itemOrder - 1, 0, items);
		
		if(itemOrder <= 0){itemOrder = items-1;}
		
		Show();
	}

	public void Purchase(){

		if(PlayerPrefs.GetInt("Living_Custom_Right" + itemOrder) != 1){

			// int.Parse throws FormatException unless the level label holds a plain integer.
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]){
	
				if(priceCoin[itemOrder] < 0){
						
					ItemFree();
				}

				else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0){
						
					Custom.custom.completeCoins = true;
			
					OpenNoCoinsMenu();
				}
		
				else if(Loader.coins >= priceCoin[itemOrder] && priceCoin[itemOrder] != 0){
						
					Loader.coinsSubstract = priceCoin[itemOrder];
					Loader.CoinsImmediate();
						
					ItemPurchased();
				}
		
				else if(Loader.diamonds >= priceDiamond[itemOrder]){
						
					// Reached only for a zero coin price; when diamonds are short as well nothing
					// is charged, matching the customNoDiamond badge from Show.
					Loader.diamondsSubstract = priceDiamond[itemOrder];
					Loader.DiamondsImmediate();
						
					ItemPurchased();
				}
			}

			else{
				OpenUnlockMenu();
			}
		}

		else{
			ItemPurchased();
		}
	}


	/// <summary>
	/// Pays priceUnlock in diamonds, either to skip the level rule or, after OpenNoCoinsMenu, to
	/// cover a coin shortfall; nothing happens when diamonds are short.
	/// </summary>
	public void Unlock(){

		if(Loader.diamonds >= priceUnlock[itemOrder]){
				
			Loader.diamondsSubstract = priceUnlock[itemOrder];
			Loader.DiamondsImmediate();
				
			ItemPurchased();

			if(Custom.custom.completeCoins){
			
				Custom.custom.completeCoins = false;

				Loader.coinsSubstract = Loader.coins;
				Loader.CoinsImmediate();
			}
		}
	}

	/// <summary>
	/// Selects index 0 and saves it as the selection through ItemPurchased, which also marks index
	/// 0 owned.
	/// </summary>
	public void ButtonOff(){

		itemOrder = 0;
		ItemPurchased();
	}


	private void OpenUnlockMenu(){

		if(Loader.diamonds < priceUnlock[itemOrder]){NGUITools.SetActive(Custom.custom.unlockNoDiamond, true);}
		else{NGUITools.SetActive(Custom.custom.unlockNoDiamond, false);}

		// The level text comes from levelRequiredLabel as Show last wrote it, so it matches only
		// when Show ran for this itemOrder.
		Custom.custom.unlockMenuLevelRequiredLabel.text = Custom.custom.levelRequiredLabel.text;
		// The format '#,##0' groups thousands and drops decimals, so 12500 shows as 12,500 under a
		// culture using commas.
		Custom.custom.unlockMenuPriceLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}


	private void OpenNoCoinsMenu(){

		// Example: a 500 coin price with 425 coins gives 75 / 75 + 1 = 2 diamonds; with 440 coins,
		// 60 / 75 + 1 = 1.8 truncates to 1.
		priceUnlock[itemOrder] = (int)((priceCoin[itemOrder] - Loader.coins) / 75f + 1);

		if(Loader.diamonds < priceUnlock[itemOrder]){NGUITools.SetActive(Custom.custom.unlockNoCoins, true);}
		else{NGUITools.SetActive(Custom.custom.unlockNoCoins, false);}

		Custom.custom.unlockMenuNoCoinsLabel.text = priceUnlock[itemOrder].ToString("#,##0");
	}

	
	/// <summary>
	/// Used both after paying and for items already owned, where it only reselects the item and
	/// redraws.
	/// </summary>
	public void ItemPurchased(){
	
		if(PlayerPrefs.GetInt("Living_Custom_Right" + itemOrder) == 0){
			
			PlayerPrefs.SetInt ("homeDesigner", PlayerPrefs.GetInt ("homeDesigner") + 1);
			PlayerPrefs.SetFloat("Level_Boost", LevelManager.boost + levelBoost[itemOrder]);

			if(levelBoost[itemOrder] != 0){
			
				ActiveAnimation.Play(Custom.custom.levelBoostAnimation, "Boost_Purchase", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
			}
		}
		
		PlayerPrefs.SetInt("Living_Custom_Right" + itemOrder, 1);
		// Saving the index makes this the item Create and Init load next.
		PlayerPrefs.SetInt("Living_Custom_RightInit", itemOrder);
		PlayerPrefs.SetInt("Living_Notifs_Right" + itemOrder, 1);

		LevelManager.GetBoostValue();
		
		Init();
	}


	/// <summary>
	/// Only records the name on IDManager; nothing is charged or written to PlayerPrefs here.
	/// </summary>
	private void ItemFree(){IDManager.customName = "LivingRight";}


	public void	Destroy(){

		NGUITools.Destroy(Prefab);
		// Lets Unity release loaded assets that nothing references any more.
		Resources.UnloadUnusedAssets();
	}
	
	private void Show(){
	
		Prefab = NGUITools.AddChild(Parent, Resources.Load ("Custom/Living/Right/Right_" + itemOrder) as GameObject);
		Custom.custom.itemNameLabel.text = Localization.Get(itemName[itemOrder]);
		
		//If Item Is Locked
		if(PlayerPrefs.GetInt("Living_Custom_Right" + itemOrder) == 0){

			if(priceCoin[itemOrder] < 0){

				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, true);
			}

			else if(Loader.coins < priceCoin[itemOrder] && priceCoin[itemOrder] != 0){

				NGUITools.SetActive(Custom.custom.customNoCoin, true);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}

			else if(priceCoin[itemOrder] == 0 && Loader.diamonds < priceDiamond[itemOrder]){
				
				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, true);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}

			else{

				NGUITools.SetActive(Custom.custom.customNoCoin, false);
				NGUITools.SetActive(Custom.custom.customNoDiamond, false);
				NGUITools.SetActive(Custom.custom.customGift, false);
			}

			//Show Purchase Features
			Custom.custom.priceLabel.enabled = true;
			NGUITools.SetActive(Custom.custom.purchaseButton, true);
		
			//Level Boost Show
			if(levelBoost[itemOrder] != 0){

				//Show
				NGUITools.SetActive (Custom.custom.levelBoostMenu, true);
				Custom.custom.levelBoostLabel.text = ("+" + levelBoost[itemOrder].ToString());
			}
			else{
				NGUITools.SetActive (Custom.custom.levelBoostMenu, false);
			}

			//Custom Item Is Free
			if(priceCoin[itemOrder] < 0){

				Custom.custom.priceLabel.text = Localization.Get("Free");

				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = true;

				Custom.custom.lockIcon.enabled = false;
			}

			//Diamond Purchase
			else if(priceCoin[itemOrder] == 0){
			
				Custom.custom.priceLabel.text = priceDiamond[itemOrder].ToString("#,##0");
					
				Custom.custom.diamondIcon.enabled = true;
				Custom.custom.coinIcon.enabled = false;
				Custom.custom.giftIcon.enabled = false;
				
				Custom.custom.lockIcon.enabled = false;
			}

			//Coin Purchase
			else{
			
				Custom.custom.priceLabel.text = priceCoin[itemOrder].ToString("#,##0");
					
				Custom.custom.diamondIcon.enabled = false;
				Custom.custom.coinIcon.enabled = true;
				Custom.custom.giftIcon.enabled = false;
				
				Custom.custom.lockIcon.enabled = false;
			}

			//If Level Required For Purchase Is Met
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder]){
				
				//Show Purchase Features
				NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			}

			//If Level Required For Purchase Is NOT Met
			else{
				
				//Hide Purchase Features
				NGUITools.SetActive(Custom.custom.levelRequiredButton, true);
				// OpenUnlockMenu copies this text into the unlock menu.
				Custom.custom.levelRequiredLabel.text = levelRequired[itemOrder].ToString();
			}

			//If Level Required Has Been Met For The First Time
			if(int.Parse(Loader.levelCurrentLabel.text) >= levelRequired[itemOrder] && PlayerPrefs.GetInt("Living_Notifs_Right" + itemOrder) == 0){

				// Saving the flag at once shows the new badge on the first view after the level is
				// met, and not on later views.
				PlayerPrefs.SetInt("Living_Notifs_Right" + itemOrder, 1);
				NGUITools.SetActive(Custom.custom.itemNew, true);
			}

			else{
				
				NGUITools.SetActive(Custom.custom.itemNew, false);
			}

			// Locked items never show the on or off button.
			NGUITools.SetActive(Custom.custom.offButton, false);
			NGUITools.SetActive(Custom.custom.onButton, false);
		}
		
		//If Item Is Unlocked
		else{

			//Hide Purchase Features
			Custom.custom.priceLabel.enabled = false;
			NGUITools.SetActive(Custom.custom.purchaseButton, false);
			
			NGUITools.SetActive(Custom.custom.itemNew, false);

			Custom.custom.diamondIcon.enabled = false;
			Custom.custom.coinIcon.enabled = false;
			Custom.custom.giftIcon.enabled = false;
	
			NGUITools.SetActive(Custom.custom.levelRequiredButton, false);
			NGUITools.SetActive(Custom.custom.customNoDiamond, false);

			NGUITools.SetActive(Custom.custom.customNoCoin, false);
			NGUITools.SetActive(Custom.custom.customGift, false);

			//Level Boost Show/Hide
			if(!Custom.custom.levelBoostAnimation.isPlaying){

				//Hide
				NGUITools.SetActive(Custom.custom.levelBoostMenu, false);
			}

			//If Current Item Is Owner's Current
			if(itemOrder == itemInit && itemOrder != 0){

				// Reached when itemOrder matches the saved selection in itemInit and is not 0.
				NGUITools.SetActive(Custom.custom.onButton, true);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}

			//IF Off Button Is Toggled
			else if(itemOrder == 0){
				
				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, false);
			}

			else{

				NGUITools.SetActive(Custom.custom.onButton, false);
				NGUITools.SetActive(Custom.custom.offButton, true);
			}
		}
	}
}
