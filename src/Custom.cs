/*
 * Routes the customization UI's buttons either to the pet's dressing components or to the
 * decoration pieces of whichever scene (living room, kitchen, bathroom or bedroom) is built. Four
 * static flags record which scene's five pieces exist, and every dispatcher tests them in the
 * fixed order living, kitchen, bathroom, room, so the first created scene wins. Private booleans
 * record the open menu: petMenu picks pet versus decoration, and one category flag picks the
 * component that Next, Previous, Purchase, Unlock and ButtonOff forward to. The pet category
 * selectors swap flags through ResetLastDressing, which closes the previous category and opens the
 * new one. EmptyCustom strips worn items, and ReInitCustom rebuilds each slot from its regular or
 * costume state.
 */
using UnityEngine;

public class Custom : MonoBehaviour {

	/// <summary>
	/// Name of the pet category last opened through a selector such as Outfits or Hats, or "Null"
	/// after InitPet. ResetLastDressing compares it against fixed strings, so any other value makes
	/// that call only refresh the hair blend shape.
	/// </summary>
	string lastDressingName;
	public UILabel itemNameLabel;
	public UILabel priceLabel;
	public UILabel levelRequiredLabel;
	public UILabel levelBoostLabel;
	public UILabel unlockMenuLevelRequiredLabel;
	public UILabel unlockMenuPriceLabel;
	public UILabel unlockMenuNoCoinsLabel;
	public UILabel missionLabel;
	public UILabel missionNumberLabel;
	public GameObject[] surpriseIcon;
	public GameObject surprise;
	public GameObject itemNew;
	public GameObject menuStore;
	public GameObject onButton;
	public GameObject offButton;
	public GameObject purchaseButton;
	public GameObject levelRequiredButton;
	public GameObject customGift;
	public GameObject customNoCoin;
	public GameObject customNoDiamond;
	public GameObject unlockNoDiamond;
	public GameObject unlockNoCoins;
	public GameObject levelBoostMenu;
	public GameObject itemMenu;
	public GameObject hairColorMenu;
	public Animation levelBoostAnimation;

	public GameObject dressingButtons;

	public UISprite coinIcon;
	public UISprite diamondIcon;
	public UISprite giftIcon;
	public UISprite lockIcon;
	public UISprite freeIcon;

	/// <summary>
	/// Pet dressing components. The dispatchers call Next, Previous, Purchase, Unlock or ButtonOff
	/// on only the one whose category flag is set. dressingHairs is also asked for BlendShape after
	/// every pet action.
	/// </summary>
	public DressingOutfits dressingOutfits;
	public DressingSkins dressingSkins;
	public DressingEyes dressingEyes;
	public DressingHats dressingHats;
	public DressingShoes dressingShoes;
	public DressingPaintings dressingPaintings;
	public DressingEars dressingEars;
	public DressingCollars dressingCollars;
	public DressingCostumes dressingCostumes;
	public DressingHairs dressingHairs;
	public DressingGlasses dressingGlasses;

	/// <summary>
	/// Decoration pieces, five per scene. Each scene's group is built, initialized and destroyed
	/// together by the matching Create, Init and Destroy methods below.
	/// </summary>
	public LivingCarpet livingCarpet;
	public LivingGround livingGround;
	public LivingLeft livingLeft;
	public LivingRight livingRight;
	public LivingSky livingSky;

	public RoomPillow roomPillow;
	public RoomBedside roomBedside;
	public RoomBed roomBed;
	public RoomWall roomWall;
	public RoomLamp roomLamp;

	public KitchenTable kitchenTable;
	public KitchenFridge kitchenFridge;
	public KitchenCooker kitchenCooker;
	public KitchenWindow kitchenWindow;
	public KitchenWall kitchenWall;

	public BathroomCarpet bathroomCarpet;
	public BathroomGround bathroomGround;
	public BathroomBathtub bathroomBathtub;
	public BathroomWall bathroomWall;
	public BathroomSink bathroomSink;

	/// <summary>
	/// True while the pet is being customized. Set by Pet and cleared by Living, Kitchen, Bathroom
	/// and Room. It is tested before the scene flags, so pet actions take priority over any built
	/// scene.
	/// </summary>
	bool petMenu;
	/// <summary>
	/// Pet category flags. ResetLastDressing toggles them so that at most one is set at a time, and
	/// Pet clears them all. The dispatchers check them in a fixed order and use the first one that
	/// is set.
	/// </summary>
	bool outfitsMenu;
	bool skinsMenu;
	bool eyesMenu;
	bool hatsMenu;
	bool glassesMenu;
	bool shoesMenu;
	bool paintingsMenu;
	bool earsMenu;
	bool collarsMenu;
	bool costumesMenu;
	bool hairsMenu;
    
	/// <summary>
	/// Decoration category flags, one group per scene. Each piece selector sets its own flag and
	/// clears the other four in its group, so only one piece per scene receives the dispatched
	/// actions.
	/// </summary>
	bool livingLeftMenu;
	bool livingRightMenu;
	bool livingCarpetMenu;
	bool livingGroundMenu;
	bool livingSkyMenu;

	bool bathroomSinkMenu;
	bool bathroomCarpetMenu;
	bool bathroomGroundMenu;
	bool bathroomWallMenu;
	bool bathroomBathtubMenu;

	bool roomBedMenu;
	bool roomPillowMenu;
	bool roomBedsideMenu;
	bool roomWallMenu;
	bool roomLampMenu;

	bool kitchenTableMenu;
	bool kitchenWindowMenu;
	bool kitchenFridgeMenu;
	bool kitchenCookerMenu;
	bool kitchenWallMenu;
	internal bool completeCoins;

	public static bool isMenuEnabled = false;

	
	/// <summary>
	/// Static so that they survive across instances and can be read elsewhere. Each one is set by
	/// the matching Create method and cleared by the matching Destroy method, and it guards both
	/// against running twice.
	/// </summary>
	public static bool isKitchenCreated;
	public static bool isLivingCreated;
	public static bool isRoomCreated;
	public static bool isBathroomCreated;


	/// <summary>
	/// Inspector reference copied into the static custom in Awake. The pet selectors reach the on
	/// and off buttons through that static rather than through this instance.
	/// </summary>
	public Custom customGO;
	public static Custom custom;



	/// <summary>
	/// Copied into the static loader in Awake, the same way as customGO, so it can be reached
	/// without a scene lookup.
	/// </summary>
	public Loader loaderGO;
	public static Loader loader;

	/// <summary>
	/// Runs before any Start, so both statics are assigned before other components' Start methods
	/// can use them.
	/// </summary>
	void Awake(){
		custom = customGO;
		loader = loaderGO;
	}

	// Use this for initialization
	void Start () {
		// During the tutorial no scene is built here, so none of the four created flags is set and
		// the dispatchers ignore every decoration action.
		if(!(TutoManager.isTutoEnable)){
			CreateLiving();
		}

	}

	/// <summary>
	/// Leaves pet mode for the current scene. It replays the scene's animation unless
	/// AnimationManager.isDressing is set, then closes the open dressing category and hides the
	/// item and hair color menus.
	/// </summary>
	public void InitPet(){

		// Same scene priority as the dispatchers. If no scene has been created, no animation call
		// is made.
		if(!(AnimationManager.isDressing))
		{
			if(isLivingCreated)
			{
				AnimationManager.animationManager.Living();
			}
			else if(isKitchenCreated)
			{
				AnimationManager.animationManager.Kitchen();
			}
			else if(isBathroomCreated)
			{
				AnimationManager.animationManager.Bathroom();
			}
			else if(isRoomCreated)
			{
				AnimationManager.animationManager.Room();
			}
		}
		// The sleeping pet is hidden in every scene except the bedroom.
		if(!(isRoomCreated))
		{
			CharacterManager.characterManager.PetSleepHide();
		}

		// The call closes the category named by lastDressingName and restores its worn item. The
		// reset to "Null" that follows makes the next selector's first ResetLastDressing call a
		// no-op apart from the blend shape refresh.
		ResetLastDressing ();
		lastDressingName = "Null";
		NGUITools.SetActive (itemMenu,false);
		NGUITools.SetActive (hairColorMenu,false);
		itemNameLabel.text = string.Empty;
	}

	/// <summary>
	/// Re-initializes only the first created scene, in the same priority order as the dispatchers.
	/// This clears that scene's piece flags, so Next and Previous do nothing until a piece is
	/// selected again.
	/// </summary>
	public void InitDeco(){
		if(isLivingCreated){
			InitLiving();
		}
		else if(isKitchenCreated){
			InitKitchen();
		}
		else if(isBathroomCreated){
			InitBathroom();
		}
		else if(isRoomCreated){
			InitRoom();
		}
		NGUITools.SetActive (itemMenu,false);
		NGUITools.SetActive (hairColorMenu,false);
		itemNameLabel.text = string.Empty;

	}

	/// <summary>
	/// Puts the pet back on display after customization. Outside the bedroom the sleep pose follows
	/// BarManager.isSleeping: PetSleepHide when it is set and PetSleepShow otherwise. In the
	/// bedroom PetSleepShow is always called.
	/// </summary>
	public void PetCustomShow()
	{
		if(!(isRoomCreated)){
			if(BarManager.isSleeping){
				CharacterManager.characterManager.PetSleepHide();
			}
			else{
				CharacterManager.characterManager.PetSleepShow();
			}
		}
		else{
			CharacterManager.characterManager.PetSleepShow();
		}

		// While the pet is sleeping the scene animation is not restarted.
		if(!(BarManager.isSleeping))
		{
			if(isLivingCreated)
			{
				AnimationManager.animationManager.Living();
			}
			else if(isKitchenCreated)
			{
				AnimationManager.animationManager.Kitchen();
			}
			else if(isBathroomCreated)
			{
				AnimationManager.animationManager.Bathroom();
			}
			else if(isRoomCreated)
			{
				AnimationManager.animationManager.Room();
			}

		}
	}

	/// <summary>
	/// Clears all five living room piece flags and then calls Init on each piece. Only InitDeco
	/// calls this.
	/// </summary>
	void InitLiving(){
		livingLeftMenu=false;
		livingRightMenu=false;
		livingSkyMenu=false;
		livingGroundMenu=false;
		livingCarpetMenu=false;
		livingCarpet.Init();
		livingRight.Init();
		livingGround.Init();
		livingSky.Init();
		livingLeft.Init();
	}
	
	/// <summary>
	/// Guarded by the flag, so repeated calls, such as Start followed by a scene switch, do not
	/// build the pieces twice.
	/// </summary>
	public void CreateLiving(){
		if(!(isLivingCreated)){
			livingCarpet.Create();
			livingRight.Create();
			livingGround.Create();
			livingSky.Create();
			livingLeft.Create();
			isLivingCreated=true;
		}
	}

	/// <summary>
	/// Unused assets are unloaded only after all five pieces are destroyed, so their textures and
	/// meshes have no references left and can be freed. The mission tag that LivingSky may show is
	/// hidden too, as the other rooms' pieces never set it.
	/// </summary>
	public void DestroyLiving(){
		NGUITools.SetActive(surprise,false);
		// When the scene was never created, only the surprise object is hidden.
		if(isLivingCreated){
			livingCarpet.Destroy();
			livingRight.Destroy();
			livingGround.Destroy();
			livingSky.Destroy();
			livingLeft.Destroy();
			Resources.UnloadUnusedAssets();
			isLivingCreated=false;
		}
	}

	void InitRoom(){
		roomBedMenu=false;
		roomWallMenu=false;
		roomBedsideMenu=false;
		roomPillowMenu=false;
		roomLampMenu=false;
		roomLamp.Init();
		roomPillow.Init();
		roomBed.Init();
		roomBedside.Init();
		roomWall.Init();
	}
	
	/// <summary>
	/// Builds the bedroom's five pieces once. The bedroom flag is what makes InitPet and
	/// PetCustomShow keep the pet's sleep pose visible.
	/// </summary>
	public void CreateRoom(){
		if(!(isRoomCreated)){
			roomLamp.Create();
			roomPillow.Create();
			roomBed.Create();
			roomBedside.Create();
			roomWall.Create();
			isRoomCreated=true;
		}
	}

	/// <summary>
	/// Unlike DestroyLiving, this does not hide the surprise object.
	/// </summary>
	public void DestroyRoom(){
		if(isRoomCreated){
			roomLamp.Destroy();
			roomPillow.Destroy();
			roomBed.Destroy();
			roomBedside.Destroy();
			roomWall.Destroy();
			// Unused assets are unloaded only after all five pieces are destroyed, and the flag is
			// cleared last.
			Resources.UnloadUnusedAssets();
			isRoomCreated=false;
		}
	}

	/// <summary>
	/// Kitchen counterpart of InitLiving: it clears the kitchen piece flags, then calls Init on
	/// each kitchen piece.
	/// </summary>
	void InitKitchen(){
		kitchenTableMenu=false;
		kitchenWallMenu=false;
		kitchenFridgeMenu=false;
		kitchenCookerMenu=false;
		kitchenWindowMenu=false;
		kitchenTable.Init();
		kitchenWindow.Init();
		kitchenFridge.Init();
		kitchenCooker.Init();
		kitchenWall.Init();
	}
	
	public void CreateKitchen(){
		if(!(isKitchenCreated)){
			kitchenTable.Create();
			kitchenWindow.Create();
			kitchenFridge.Create();
			kitchenCooker.Create();
			kitchenWall.Create();
			isKitchenCreated=true;
		}
	}
	
	/// <summary>
	/// Same pattern as the other Destroy methods: it destroys the five pieces, unloads unused
	/// assets, then clears isKitchenCreated.
	/// </summary>
	public void DestroyKitchen(){
		if(isKitchenCreated){
			kitchenTable.Destroy();
			kitchenWindow.Destroy();
			kitchenFridge.Destroy();
			kitchenCooker.Destroy();
			kitchenWall.Destroy();
			Resources.UnloadUnusedAssets();
			isKitchenCreated=false;
		}
	}

	void InitBathroom(){
		bathroomSinkMenu=false;
		bathroomWallMenu=false;
		bathroomGroundMenu=false;
		bathroomCarpetMenu=false;
		bathroomBathtubMenu=false;
		bathroomCarpet.Init();
		bathroomSink.Init();
		bathroomGround.Init();
		bathroomBathtub.Init();
		bathroomWall.Init();
	}
	
	/// <summary>
	/// Builds the bathroom pieces once and sets isBathroomCreated, which the dispatchers check
	/// third.
	/// </summary>
	public void CreateBathroom(){
		if(!(isBathroomCreated)){
			bathroomCarpet.Create();
			bathroomSink.Create();
			bathroomGround.Create();
			bathroomBathtub.Create();
			bathroomWall.Create();
			isBathroomCreated=true;
		}
	}
	
	public void DestroyBathroom(){
		if(isBathroomCreated){
			bathroomCarpet.Destroy();
			bathroomSink.Destroy();
			bathroomGround.Destroy();
			bathroomBathtub.Destroy();
			bathroomWall.Destroy();
			Resources.UnloadUnusedAssets();
			isBathroomCreated=false;
		}
	}

	/// <summary>
	/// Steps the open category forward. Pet mode wins over every scene. Otherwise only the first
	/// created scene is considered, so with living and kitchen both built, kitchen flags are
	/// ignored. When no flag in the chosen group is set, nothing is stepped.
	/// </summary>
	public void Next(){
		// The level boost popup is reset to the parent's origin at unit scale before every step.
		// This applies even when nothing is dispatched.
		levelBoostMenu.transform.localPosition = Vector3.zero;
		levelBoostMenu.transform.localScale = Vector3.one;
		if(petMenu){
			if(outfitsMenu){
				dressingOutfits.Next();
			}
			else if(eyesMenu){
				dressingEyes.Next();
			}
			else if(skinsMenu){
				dressingSkins.Next();
			}
			else if(hatsMenu){
				dressingHats.Next();
			}
			else if(glassesMenu){
				dressingGlasses.Next();
			}
			else if(shoesMenu){
				dressingShoes.Next();
			}
			else if(paintingsMenu){
				dressingPaintings.Next();
			}
			else if(earsMenu){
				dressingEars.Next();
			}
			else if(collarsMenu){
				dressingCollars.Next();
			}
			else if(costumesMenu){
				dressingCostumes.Next();
			}
			else if(hairsMenu){
				dressingHairs.Next();
			}
			// Runs whether or not a category matched, so the hair shape is refreshed after each
			// pet step.
			dressingHairs.BlendShape();
		}
		else if(isLivingCreated){
			if(livingCarpetMenu){
				livingCarpet.Next();
			}
			else if(livingGroundMenu){
				livingGround.Next();
			}
			else if(livingSkyMenu){
				livingSky.Next();
			}
			else if(livingLeftMenu){
				livingLeft.Next();
			}
			else if(livingRightMenu){
				livingRight.Next();
			}
		}
		else if(isKitchenCreated){
			if(kitchenTableMenu){
				kitchenTable.Next();
			}
			else if(kitchenFridgeMenu){
				kitchenFridge.Next();
			}
			else if(kitchenCookerMenu){
				kitchenCooker.Next();
			}
			else if(kitchenWallMenu){
				kitchenWall.Next();
			}
			else if(kitchenWindowMenu){
				kitchenWindow.Next();
			}
		}
		else if(isBathroomCreated){
			if(bathroomSinkMenu){
				bathroomSink.Next();
			}
			else if(bathroomGroundMenu){
				bathroomGround.Next();
			}
			else if(bathroomWallMenu){
				bathroomWall.Next();
			}
			else if(bathroomCarpetMenu){
				bathroomCarpet.Next();
			}
			else if(bathroomBathtubMenu){
				bathroomBathtub.Next();
			}
		}
		else if(isRoomCreated){
			if(roomBedMenu){
				roomBed.Next();
			}
			else if(roomBedsideMenu){
				roomBedside.Next();
			}
			else if(roomWallMenu){
				roomWall.Next();
			}
			else if(roomPillowMenu){
				roomPillow.Next();
			}
			else if(roomLampMenu){
				roomLamp.Next();
			}
		}
	}
	
	/// <summary>
	/// Mirror of Next with the same priority and the same popup reset, forwarding Previous instead.
	/// </summary>
	public void Previous(){
		levelBoostMenu.transform.localPosition = Vector3.zero;
		levelBoostMenu.transform.localScale = Vector3.one;
		if(petMenu){
			if(outfitsMenu){
				dressingOutfits.Previous();
			}
			else if(eyesMenu){
				dressingEyes.Previous();
			}
			else if(skinsMenu){
				dressingSkins.Previous();
			}
			else if(hatsMenu){
				dressingHats.Previous();
			}
			else if(glassesMenu){
				dressingGlasses.Previous();
			}
			else if(shoesMenu){
				dressingShoes.Previous();
			}
			else if(paintingsMenu){
				dressingPaintings.Previous();
			}
			else if(earsMenu){
				dressingEars.Previous();
			}
			else if(collarsMenu){
				dressingCollars.Previous();
			}
			else if(costumesMenu){
				dressingCostumes.Previous();
			}
			else if(hairsMenu){
				dressingHairs.Previous();
			}
			dressingHairs.BlendShape();
		}
		else if(isLivingCreated){
			if(livingCarpetMenu){
				livingCarpet.Previous();
			}
			else if(livingGroundMenu){
				livingGround.Previous();
			}
			else if(livingSkyMenu){
				livingSky.Previous();
			}
			else if(livingLeftMenu){
				livingLeft.Previous();
			}
			else if(livingRightMenu){
				livingRight.Previous();
			}
		}
		else if(isKitchenCreated){
			if(kitchenTableMenu){
				kitchenTable.Previous();
			}
			else if(kitchenFridgeMenu){
				kitchenFridge.Previous();
			}
			else if(kitchenCookerMenu){
				kitchenCooker.Previous();
			}
			else if(kitchenWallMenu){
				kitchenWall.Previous();
			}
			else if(kitchenWindowMenu){
				kitchenWindow.Previous();
			}
		}
		else if(isBathroomCreated){
			if(bathroomSinkMenu){
				bathroomSink.Previous();
			}
			else if(bathroomGroundMenu){
				bathroomGround.Previous();
			}
			else if(bathroomWallMenu){
				bathroomWall.Previous();
			}
			else if(bathroomCarpetMenu){
				bathroomCarpet.Previous();
			}
			else if(bathroomBathtubMenu){
				bathroomBathtub.Previous();
			}
		}
		else if(isRoomCreated){
			if(roomBedMenu){
				roomBed.Previous();
			}
			else if(roomBedsideMenu){
				roomBedside.Previous();
			}
			else if(roomWallMenu){
				roomWall.Previous();
			}
			else if(roomPillowMenu){
				roomPillow.Previous();
			}
			else if(roomLampMenu){
				roomLamp.Previous();
			}
		}
	}

	/// <summary>
	/// Forwards a purchase to the open category. Unlike Next and Previous, it leaves the level
	/// boost popup's transform untouched.
	/// </summary>
	public void Purchase(){
		if(petMenu){
			if(outfitsMenu){
				dressingOutfits.Purchase();
			}
			else if(eyesMenu){
				dressingEyes.Purchase();
			}
			else if(skinsMenu){
				dressingSkins.Purchase();
			}
			else if(hatsMenu){
				dressingHats.Purchase();
			}
			else if(glassesMenu){
				dressingGlasses.Purchase();
			}
			else if(shoesMenu){
				dressingShoes.Purchase();
			}
			else if(paintingsMenu){
				dressingPaintings.Purchase();
			}
			else if(earsMenu){
				dressingEars.Purchase();
			}
			else if(collarsMenu){
				dressingCollars.Purchase();
			}
			else if(costumesMenu){
				dressingCostumes.Purchase();
			}
			else if(hairsMenu){
				dressingHairs.Purchase();
			}
			dressingHairs.BlendShape();
		}
		else if(isLivingCreated){
			if(livingCarpetMenu){
				livingCarpet.Purchase();
			}
			else if(livingGroundMenu){
				livingGround.Purchase();
			}
			else if(livingSkyMenu){
				livingSky.Purchase();
			}
			else if(livingLeftMenu){
				livingLeft.Purchase();
			}
			else if(livingRightMenu){
				livingRight.Purchase();
			}
			// Each decoration branch sets AnimationManager.isDeco after the purchase, even when no
			// piece flag was set and nothing was bought. The pet branch does not set it.
			AnimationManager.isDeco=true;
		}
		else if(isKitchenCreated){
			if(kitchenTableMenu){
				kitchenTable.Purchase();
			}
			else if(kitchenFridgeMenu){
				kitchenFridge.Purchase();
			}
			else if(kitchenCookerMenu){
				kitchenCooker.Purchase();
			}
			else if(kitchenWallMenu){
				kitchenWall.Purchase();
			}
			else if(kitchenWindowMenu){
				kitchenWindow.Purchase();
			}
			AnimationManager.isDeco=true;
		}
		else if(isBathroomCreated){
			if(bathroomSinkMenu){
				bathroomSink.Purchase();
			}
			else if(bathroomGroundMenu){
				bathroomGround.Purchase();
			}
			else if(bathroomWallMenu){
				bathroomWall.Purchase();
			}
			else if(bathroomCarpetMenu){
				bathroomCarpet.Purchase();
			}
			else if(bathroomBathtubMenu){
				bathroomBathtub.Purchase();
			}
			AnimationManager.isDeco=true;
		}
		else if(isRoomCreated){
			if(roomBedMenu){
				roomBed.Purchase();
			}
			else if(roomBedsideMenu){
				roomBedside.Purchase();
			}
			else if(roomWallMenu){
				roomWall.Purchase();
			}
			else if(roomPillowMenu){
				roomPillow.Purchase();
			}
			else if(roomLampMenu){
				roomLamp.Purchase();
			}
			AnimationManager.isDeco=true;
		}
	}

	/// <summary>
	/// Same routing as Purchase but forwarding Unlock. It does not set AnimationManager.isDeco in
	/// any branch.
	/// </summary>
	public void Unlock(){
		if(petMenu){
			if(outfitsMenu){
				dressingOutfits.Unlock();
			}
			else if(eyesMenu){
				dressingEyes.Unlock();
			}
			else if(skinsMenu){
				dressingSkins.Unlock();
			}
			else if(hatsMenu){
				dressingHats.Unlock();
			}
			else if(glassesMenu){
				dressingGlasses.Unlock();
			}
			else if(shoesMenu){
				dressingShoes.Unlock();
			}
			else if(paintingsMenu){
				dressingPaintings.Unlock();
			}
			else if(earsMenu){
				dressingEars.Unlock();
			}
			else if(collarsMenu){
				dressingCollars.Unlock();
			}
			else if(costumesMenu){
				dressingCostumes.Unlock();
			}
			else if(hairsMenu){
				dressingHairs.Unlock();
			}
			dressingHairs.BlendShape();
		}
		else if(isLivingCreated){
			if(livingCarpetMenu){
				livingCarpet.Unlock();
			}
			else if(livingGroundMenu){
				livingGround.Unlock();
			}
			else if(livingSkyMenu){
				livingSky.Unlock();
			}
			else if(livingLeftMenu){
				livingLeft.Unlock();
			}
			else if(livingRightMenu){
				livingRight.Unlock();
			}
		}
		else if(isKitchenCreated){
			if(kitchenTableMenu){
				kitchenTable.Unlock();
			}
			else if(kitchenFridgeMenu){
				kitchenFridge.Unlock();
			}
			else if(kitchenCookerMenu){
				kitchenCooker.Unlock();
			}
			else if(kitchenWallMenu){
				kitchenWall.Unlock();
			}
			else if(kitchenWindowMenu){
				kitchenWindow.Unlock();
			}
		}
		else if(isBathroomCreated){
			if(bathroomSinkMenu){
				bathroomSink.Unlock();
			}
			else if(bathroomGroundMenu){
				bathroomGround.Unlock();
			}
			else if(bathroomWallMenu){
				bathroomWall.Unlock();
			}
			else if(bathroomCarpetMenu){
				bathroomCarpet.Unlock();
			}
			else if(bathroomBathtubMenu){
				bathroomBathtub.Unlock();
			}
		}
		else if(isRoomCreated){
			if(roomBedMenu){
				roomBed.Unlock();
			}
			else if(roomBedsideMenu){
				roomBedside.Unlock();
			}
			else if(roomWallMenu){
				roomWall.Unlock();
			}
			else if(roomPillowMenu){
				roomPillow.Unlock();
			}
			else if(roomLampMenu){
				roomLamp.Unlock();
			}
		}
	}
	
	
	/// <summary>
	/// Only pet categories are forwarded here, and eyes and skins have no branch, so with those
	/// open only the blend shape refresh runs. The item and hair color menus are hidden in every
	/// case, including decoration mode.
	/// </summary>
	public void ButtonOff(){
		if(petMenu){
			if(outfitsMenu){
				dressingOutfits.ButtonOff();
			}
			else if(hatsMenu){
				dressingHats.ButtonOff();
			}
			else if(glassesMenu){
				dressingGlasses.ButtonOff();
			}
			else if(shoesMenu){
				dressingShoes.ButtonOff();
			}
			else if(paintingsMenu){
				dressingPaintings.ButtonOff();
			}
			else if(earsMenu){
				dressingEars.ButtonOff();
			}
			else if(collarsMenu){
				dressingCollars.ButtonOff();
			}
			else if(costumesMenu){
				dressingCostumes.ButtonOff();
			}
			else if(hairsMenu){
				dressingHairs.ButtonOff();
			}
			dressingHairs.BlendShape();
		}
		NGUITools.SetActive (itemMenu,false);
		NGUITools.SetActive (hairColorMenu,false);
	}

	/// <summary>
	/// Enters pet mode with no category open, so pet actions do nothing until a selector such as
	/// Outfits sets a flag. lastDressingName is not changed here.
	/// </summary>
	public void Pet(){
		AnimationManager.isDeco=true;
		NGUITools.SetActive (dressingButtons,true);
		CharacterManager.characterManager.PetSleepShow();
		petMenu = true;
		outfitsMenu = false;
		skinsMenu = false;
		eyesMenu = false;
		hatsMenu = false;
		glassesMenu = false;
		shoesMenu = false;
		paintingsMenu = false;
		earsMenu = false;
		collarsMenu = false;
		costumesMenu = false;
		hairsMenu = false;
	}

	/// <summary>
	/// Switching to a scene's decoration menu clears petMenu and that scene's piece flags. It does
	/// not check whether the scene is built, and it does not close the open pet category.
	/// </summary>
	public void Living(){
		petMenu = false;
		livingLeftMenu=false;
		livingRightMenu=false;
		livingSkyMenu=false;
		livingGroundMenu=false;
		livingCarpetMenu=false;
	}

	public void Bathroom(){
		petMenu = false;
		bathroomSinkMenu=false;
		bathroomWallMenu=false;
		bathroomBathtubMenu=false;
		bathroomGroundMenu=false;
		bathroomCarpetMenu=false;
	}

	public void Room(){
		petMenu = false;
		roomBedMenu=false;
		roomWallMenu=false;
		roomBedsideMenu=false;
		roomPillowMenu=false;
		roomLampMenu=false;
	}

	public void Kitchen(){
		petMenu = false;
		kitchenTableMenu=false;
		kitchenWallMenu=false;
		kitchenFridgeMenu=false;
		kitchenCookerMenu=false;
		kitchenWindowMenu=false;
	}

	/// <summary>
	/// Pet category selectors share this shape. A second tap on the open category steps to the next
	/// item. Otherwise the first ResetLastDressing call closes the previous category and the second
	/// opens this one. For example, with Hats open, the first call sets hatsMenu false and restores
	/// hats, and after the rename the second sets outfitsMenu true and calls dressingOutfits.Init.
	/// </summary>
	public void Outfits(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (hairColorMenu,false);
		NGUITools.SetActive (menuStore,true);
		if(outfitsMenu){
			Next();
		}
		else{

			ResetLastDressing();
			lastDressingName = "Outfits";
			ResetLastDressing();
			// When DressingOutfits.itemInit is not 0, the on button is shown and the off button
			// hidden. When it is 0, itemOrder is reset to 0 and Next steps from there, which now
			// reaches dressingOutfits because outfitsMenu was just set.
			if(DressingOutfits.itemInit!=0){
				NGUITools.SetActive (custom.onButton,true);
				NGUITools.SetActive (custom.offButton,false);
			}
			else{
				DressingOutfits.itemOrder = 0;
				Next();
			}
		}
	}

	/// <summary>
	/// Eyes and skins hide both the on and off buttons when opened. ButtonOff also has no branch
	/// for them.
	/// </summary>
	public void Eyes(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (hairColorMenu,false);
		NGUITools.SetActive (menuStore,true);
		if(eyesMenu){
			Next();
		}
		else{
			ResetLastDressing();
			lastDressingName = "Eyes";
			ResetLastDressing();
			NGUITools.SetActive (custom.onButton,false);
			NGUITools.SetActive (custom.offButton,false);
		}
	}

	public void Skins(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (hairColorMenu,false);
		NGUITools.SetActive (menuStore,true);
		if(skinsMenu){
			Next();
		}
		else{
			ResetLastDressing();
			lastDressingName = "Skins";
			ResetLastDressing();
			NGUITools.SetActive (custom.onButton,false);
			NGUITools.SetActive (custom.offButton,false);
		}
	}

	public void Hats(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (hairColorMenu,false);
		NGUITools.SetActive (menuStore,true);
		if(hatsMenu){
			Next();
		}
		else{
			ResetLastDressing();
			lastDressingName = "Hats";
			ResetLastDressing();
			if(DressingHats.itemInit!=0){
				NGUITools.SetActive (custom.onButton,true);
				NGUITools.SetActive (custom.offButton,false);
			}
			else{
				DressingHats.itemOrder = 0;
				Next();
			}
		}
	}

	public void Glasses(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (hairColorMenu,false);
		NGUITools.SetActive (menuStore,true);
		if(glassesMenu){
			Next();
		}
		else{
			ResetLastDressing();
			lastDressingName = "Glasses";
			ResetLastDressing();
			if(DressingGlasses.itemInit!=0){
				NGUITools.SetActive (custom.onButton,true);
				NGUITools.SetActive (custom.offButton,false);
			}
			else{
				DressingGlasses.itemOrder = 0;
				Next();
			}
		}
	}

	public void Shoes(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (hairColorMenu,false);
		NGUITools.SetActive (menuStore,true);
		if(shoesMenu){
			Next();
		}
		else{
			ResetLastDressing();
			lastDressingName = "Shoes";
			ResetLastDressing();
			if(DressingShoes.itemInit!=0){
				NGUITools.SetActive (custom.onButton,true);
				NGUITools.SetActive (custom.offButton,false);
			}
			else{
				DressingShoes.itemOrder = 0;
				Next();
			}
		}
	}

	public void Paintings(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (hairColorMenu,false);
		NGUITools.SetActive (menuStore,true);
		if(paintingsMenu){
			Next();
		}
		else{
			ResetLastDressing();
			lastDressingName = "Paintings";
			ResetLastDressing();
			if(DressingPaintings.itemInit!=0){
				NGUITools.SetActive (custom.onButton,true);
				NGUITools.SetActive (custom.offButton,false);
			}
			else{
				DressingPaintings.itemOrder = 0;
				Next();
			}
		}
	}

	public void Ears(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (hairColorMenu,false);
		NGUITools.SetActive (menuStore,true);
		if(earsMenu){
			Next();
		}
		else{
			ResetLastDressing();
			lastDressingName = "Ears";
			ResetLastDressing();
			if(DressingEars.itemInit!=0){
				NGUITools.SetActive (custom.onButton,true);
				NGUITools.SetActive (custom.offButton,false);
			}
			else{
				// Ears and Collars seed itemOrder with 8, not 0, before Next steps from it.
				DressingEars.itemOrder = 8;
				Next();
			}
		}
	}

	public void Collars(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (hairColorMenu,false);
		NGUITools.SetActive (menuStore,true);
		if(collarsMenu){
			Next();
		}
		else{
			ResetLastDressing();
			lastDressingName = "Collars";
			ResetLastDressing();
			if(DressingCollars.itemInit!=0){
				NGUITools.SetActive (custom.onButton,true);
				NGUITools.SetActive (custom.offButton,false);
			}
			else{
				DressingCollars.itemOrder = 8;
				Next();
			}
		}
	}

	public void Costumes(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (hairColorMenu,false);
		NGUITools.SetActive (menuStore,true);
		if(costumesMenu){
			Next();
		}
		else{
			ResetLastDressing();
			lastDressingName = "Costumes";
			ResetLastDressing();
			// The on button needs both a nonzero DressingCostumes.itemInit and
			// DressingOutfits.isCostumes set. If either is missing, itemOrder restarts at 0 and
			// Next steps it.
			if(DressingCostumes.itemInit!=0&&DressingOutfits.isCostumes){
				NGUITools.SetActive (custom.onButton,true);
				NGUITools.SetActive (custom.offButton,false);
			}
			else{
				DressingCostumes.itemOrder = 0;
				Next();
			}
		}
	}

	public void Hairs(){
		NGUITools.SetActive (itemMenu,true);
		// Hairs is the only selector that shows the hair color menu. Every other pet selector
		// hides it.
		NGUITools.SetActive (hairColorMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(hairsMenu){
			Next();
		}
		else{
			ResetLastDressing();
			lastDressingName = "Hairs";
			ResetLastDressing();
			if(DressingHairs.itemInit!=0){
				NGUITools.SetActive (custom.onButton,true);
				NGUITools.SetActive (custom.offButton,false);
			}
			else{
				DressingHairs.itemOrder = 0;
				Next();
			}
		}
	}

	/// <summary>
	/// Decoration piece selectors share this shape. A repeat tap steps to the next item. Otherwise
	/// this piece's flag is set, the other four in the scene are cleared, and every piece in the
	/// scene is re-initialized, with the selected piece's Init called last.
	/// </summary>
	public void LivingCarpet(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(livingCarpetMenu){
			Next();
		}
		else{
			livingLeftMenu=false;
			livingRightMenu=false;
			livingSkyMenu=false;
			livingGroundMenu=false;
			livingCarpetMenu=true;
			// The other four pieces are initialized first and livingCarpet last.
			livingLeft.Init();
			livingRight.Init();
			livingGround.Init();
			livingSky.Init();
			livingCarpet.Init();
		}
	}
	
	public void LivingSky(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(livingSkyMenu){
			Next();
		}
		else{
			livingLeftMenu=false;
			livingRightMenu=false;
			livingSkyMenu=true;
			livingGroundMenu=false;
			livingCarpetMenu=false;
			livingLeft.Init();
			livingRight.Init();
			livingGround.Init();
			livingCarpet.Init();
			livingSky.Init();
		}
	}
	
	public void LivingGround(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(livingGroundMenu){
			Next();
		}
		else{
			livingLeftMenu=false;
			livingRightMenu=false;
			livingSkyMenu=false;
			livingGroundMenu=true;
			livingCarpetMenu=false;
			livingLeft.Init();
			livingRight.Init();
			livingCarpet.Init();
			livingSky.Init();
			livingGround.Init();
		}
	}
	
	public void LivingRight(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(livingRightMenu){
			Next();
		}
		else{
			livingLeftMenu=false;
			livingRightMenu=true;
			livingSkyMenu=false;
			livingGroundMenu=false;
			livingCarpetMenu=false;
			livingLeft.Init();
			livingCarpet.Init();
			livingGround.Init();
			livingSky.Init();
			livingRight.Init();
		}
	}
	
	public void LivingLeft(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(livingLeftMenu){
			Next();
		}
		else{
			livingLeftMenu=true;
			livingRightMenu=false;
			livingSkyMenu=false;
			livingGroundMenu=false;
			livingCarpetMenu=false;
			livingCarpet.Init();
			livingRight.Init();
			livingGround.Init();
			livingSky.Init();
			livingLeft.Init();
		}
	}

	/// <summary>
	/// Bedroom version of the piece selector. It re-initializes the other four bedroom pieces and
	/// then roomPillow.
	/// </summary>
	public void RoomPillow(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(roomPillowMenu){
			Next();
		}
		else{
			roomBedMenu=false;
			roomWallMenu=false;
			roomBedsideMenu=false;
			roomLampMenu=false;
			roomPillowMenu=true;
			roomBed.Init();
			roomBedside.Init();
			roomWall.Init();
			roomLamp.Init();
			roomPillow.Init();
		}
	}
	
	public void RoomWall(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(roomWallMenu){
			Next();
		}
		else{
			roomBedMenu=false;
			roomWallMenu=true;
			roomLampMenu=false;
			roomBedsideMenu=false;
			roomPillowMenu=false;
			roomBed.Init();
			roomBedside.Init();
			roomPillow.Init();
			roomLamp.Init();
			roomWall.Init();
		}
	}
	
	public void RoomBedside(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(roomBedsideMenu){
			Next();
		}
		else{
			roomBedMenu=false;
			roomWallMenu=false;
			roomBedsideMenu=true;
			roomLampMenu=false;
			roomPillowMenu=false;
			roomBed.Init();
			roomWall.Init();
			roomPillow.Init();
			roomLamp.Init();
			roomBedside.Init();
		}
	}
	
	public void RoomBed(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(roomBedMenu){
			Next();
		}
		else{
			roomBedMenu=true;
			roomWallMenu=false;
			roomLampMenu=false;
			roomBedsideMenu=false;
			roomPillowMenu=false;
			roomBedside.Init();
			roomWall.Init();
			roomPillow.Init();
			roomLamp.Init();
			roomBed.Init();
		}
	}
	
	public void RoomLamp(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(roomLampMenu){
			Next();
		}
		else{
			roomLampMenu=true;
			roomWallMenu=false;
			roomBedMenu=false;
			roomBedsideMenu=false;
			roomPillowMenu=false;
			roomBedside.Init();
			roomWall.Init();
			roomPillow.Init();
			roomBed.Init();
			roomLamp.Init();
		}
	}

	/// <summary>
	/// Kitchen version of the piece selector. kitchenWindow's Init runs last, after the other four
	/// kitchen pieces.
	/// </summary>
	public void KitchenWindow(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(kitchenWindowMenu){
			Next();
		}
		else{
			kitchenTableMenu=false;
			kitchenWallMenu=false;
			kitchenFridgeMenu=false;
			kitchenCookerMenu=false;
			kitchenWindowMenu=true;
			kitchenTable.Init();
			kitchenFridge.Init();
			kitchenCooker.Init();
			kitchenWall.Init();
			kitchenWindow.Init();
		}
	}
	
	public void KitchenWall(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(kitchenWallMenu){
			Next();
		}
		else{
			kitchenTableMenu=false;
			kitchenWallMenu=true;
			kitchenFridgeMenu=false;
			kitchenCookerMenu=false;
			kitchenWindowMenu=false;
			kitchenTable.Init();
			kitchenFridge.Init();
			kitchenCooker.Init();
			kitchenWindow.Init();
			kitchenWall.Init();
		}
	}
	
	public void KitchenFridge(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(kitchenFridgeMenu){
			Next();
		}
		else{
			kitchenTableMenu=false;
			kitchenWallMenu=false;
			kitchenFridgeMenu=true;
			kitchenCookerMenu=false;
			kitchenWindowMenu=false;
			kitchenTable.Init();
			kitchenWall.Init();
			kitchenCooker.Init();
			kitchenWindow.Init();
			kitchenFridge.Init();
		}
	}
	
	public void KitchenCooker(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(kitchenCookerMenu){
			Next();
		}
		else{
			kitchenTableMenu=false;
			kitchenWallMenu=false;
			kitchenFridgeMenu=false;
			kitchenCookerMenu=true;
			kitchenWindowMenu=false;
			kitchenTable.Init();
			kitchenWall.Init();
			kitchenWindow.Init();
			kitchenFridge.Init();
			kitchenCooker.Init();
		}
	}
	
	public void KitchenTable(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(kitchenTableMenu){
			Next();
		}
		else{
			kitchenTableMenu=true;
			kitchenWallMenu=false;
			kitchenFridgeMenu=false;
			kitchenWindowMenu=false;
			kitchenCookerMenu=false;
			kitchenFridge.Init();
			kitchenWall.Init();
			kitchenWindow.Init();
			kitchenCooker.Init();
			kitchenTable.Init();
		}
	}

	/// <summary>
	/// Bathroom version of the piece selector. bathroomCarpet becomes the only active bathroom flag
	/// and is initialized last.
	/// </summary>
	public void BathroomCarpet(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(bathroomCarpetMenu){
			Next();
		}
		else{
			bathroomSinkMenu=false;
			bathroomWallMenu=false;
			bathroomGroundMenu=false;
			bathroomBathtubMenu=false;
			bathroomCarpetMenu=true;
			bathroomSink.Init();
			bathroomGround.Init();
			bathroomBathtub.Init();
			bathroomWall.Init();
			bathroomCarpet.Init();
		}
	}
	
	public void BathroomWall(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(bathroomWallMenu){
			Next();
		}
		else{
			bathroomSinkMenu=false;
			bathroomWallMenu=true;
			bathroomGroundMenu=false;
			bathroomCarpetMenu=false;
			bathroomBathtubMenu=false;
			bathroomSink.Init();
			bathroomGround.Init();
			bathroomCarpet.Init();
			bathroomBathtub.Init();
			bathroomWall.Init();
		}
	}
	
	public void BathroomGround(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(bathroomGroundMenu){
			Next();
		}
		else{
			bathroomSinkMenu=false;
			bathroomWallMenu=false;
			bathroomGroundMenu=true;
			bathroomBathtubMenu=false;
			bathroomCarpetMenu=false;
			bathroomSink.Init();
			bathroomWall.Init();
			bathroomBathtub.Init();
			bathroomCarpet.Init();
			bathroomGround.Init();
		}
	}
	
	public void BathroomSink(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(bathroomSinkMenu){
			Next();
		}
		else{
			bathroomSinkMenu=true;
			bathroomWallMenu=false;
			bathroomBathtubMenu=false;
			bathroomGroundMenu=false;
			bathroomCarpetMenu=false;
			bathroomGround.Init();
			bathroomWall.Init();
			bathroomBathtub.Init();
			bathroomCarpet.Init();
			bathroomSink.Init();
		}
	}
	
	public void BathroomBathtub(){
		NGUITools.SetActive (itemMenu,true);
		NGUITools.SetActive (menuStore,true);
		if(bathroomBathtubMenu){
			Next();
		}
		else{
			bathroomSinkMenu=false;
			bathroomWallMenu=false;
			bathroomBathtubMenu=true;
			bathroomGroundMenu=false;
			bathroomCarpetMenu=false;
			bathroomGround.Init();
			bathroomWall.Init();
			bathroomSink.Init();
			bathroomCarpet.Init();
			bathroomBathtub.Init();
		}
	}
    

	/// <summary>
	/// Toggles the flag of the category named by lastDressingName. When the flag was off, it is
	/// turned on, and outfits, hats and glasses are also initialized. When it was on, it is turned
	/// off, and the worn item is restored either through the component's own Init or through the
	/// matching costume initializer, chosen by that slot's isCostumes.
	/// </summary>
	void ResetLastDressing(){

		if(lastDressingName=="Outfits"){
			if(!(outfitsMenu)){
				outfitsMenu = true;
				dressingOutfits.Init();
			}
			else{
				outfitsMenu = false;
				if(!(DressingOutfits.isCostumes)){
					dressingOutfits.Init();
				}
				else{
					dressingCostumes.InitCostumes();
				}
			}
		}
		else if(lastDressingName=="Hats"){
			if(!(hatsMenu)){
				hatsMenu = true;
				dressingHats.Init();
			}
			else{
				hatsMenu = false;
				if(!(DressingHats.isCostumes)){
					dressingHats.Init();
				}
				else{
					dressingCostumes.InitHats();
				}
			}
		}
		else if(lastDressingName=="Glasses"){
			if(!(glassesMenu)){
				glassesMenu = true;
				dressingGlasses.Init();
			}
			else{
				glassesMenu = false;
				if(!(DressingGlasses.isCostumes)){
					dressingGlasses.Init();
				}
				else{
					dressingCostumes.InitGlasses();
				}
			}
		}
		else if(lastDressingName=="Shoes"){
			// Shoes, collars and hairs only set their flag when opened. Their Init or costume
			// initializer runs only when the category is closed.
			if(!(shoesMenu)){
				shoesMenu = true;
			}
			else{
				shoesMenu = false;
				if(!(DressingShoes.isCostumes)){
					dressingShoes.Init();
				}
				else{
					dressingCostumes.InitShoes();
				}
			}
		}
		else if(lastDressingName=="Collars"){
			if(!(collarsMenu)){
				collarsMenu = true;
			}
			else{
				collarsMenu = false;
				if(!(DressingCollars.isCostumes)){
					dressingCollars.Init();
				}
				else{
					dressingCostumes.InitCollars();
				}
			}
		}
		else if(lastDressingName=="Hairs"){
			if(!(hairsMenu)){
				hairsMenu = true;
			}
			else{
				hairsMenu = false;
				if(!(DressingHairs.isCostumes)){
					dressingHairs.Init();
				}
				else{
					dressingCostumes.InitHairs();
				}
			}
		}
		else if(lastDressingName=="Costumes"){
			// Costumes call InitAll on both opening and closing. On closing, the outfit slot is
			// then restored from either the regular outfit or the costume, according to
			// DressingOutfits.isCostumes.
			if(!(costumesMenu)){
				costumesMenu = true;
				dressingCostumes.InitAll();
			}
			else{
				costumesMenu = false;
				dressingCostumes.InitAll();
				if(!(DressingOutfits.isCostumes)){
					dressingOutfits.Init();
				}
				else{
					dressingCostumes.InitCostumes();
				}
			}
		}
		else if(lastDressingName=="Paintings"){
			// Paintings, ears, skins and eyes have no costume variant, so their Init runs after
			// either toggle direction.
			if(!(paintingsMenu)){
				paintingsMenu = true;
			}
			else{
				paintingsMenu = false;
			}
			dressingPaintings.Init();
		}
		else if(lastDressingName=="Ears"){
			if(!(earsMenu)){
				earsMenu = true;
			}
			else{
				earsMenu = false;
			}
			dressingEars.Init();
		}
		else if(lastDressingName=="Skins"){
			if(!(skinsMenu)){
				skinsMenu = true;
			}
			else{
				skinsMenu = false;
			}
			dressingSkins.Init();
		}
		else if(lastDressingName=="Eyes"){
			if(!(eyesMenu)){
				eyesMenu = true;
			}
			else{
				eyesMenu = false;
			}
			dressingEyes.Init();
		}
		// Runs for every name, including "Null" and unmatched names, so the hair shape always
		// matches the current items.
		dressingHairs.BlendShape();
	}



	/// <summary>
	/// Removes the worn collar, outfit, shoes, costume extras, ears, glasses and hat.
	/// </summary>
	public void EmptyCustom(){
		dressingCollars.Destroy();
		dressingOutfits.Destroy();
		dressingShoes.Destroy();
		dressingCostumes.DestroyExtra();
		dressingEars.Destroy();
		dressingGlasses.Destroy();
		dressingHats.Destroy();
		// Hair is not destroyed. When a hair prefab exists, itemOrder is set to 3 and stepped with
		// Next instead.
		if(DressingHairs.prefab!=null){
			DressingHairs.itemOrder = 3;
			dressingHairs.Next();
		}
	}

	/// <summary>
	/// Rebuilds every slot EmptyCustom removed. Each of collars, outfits, shoes, glasses, hats and
	/// hair is restored from its regular component, or from the costume's matching initializer when
	/// that slot's isCostumes is set.
	/// </summary>
	public void ReInitCustom(){

		if(!(DressingCollars.isCostumes)){
			dressingCollars.Init();
		}
		else{
			dressingCostumes.InitCollars();
		}

		if(!(DressingOutfits.isCostumes)){
			dressingOutfits.Init();
		}
		else{
			dressingCostumes.InitCostumes();
		}

		if(!(DressingShoes.isCostumes)){
			dressingShoes.Init();
		}
		else{
			dressingCostumes.InitShoes();
		}

		if(!(DressingGlasses.isCostumes)){
			dressingGlasses.Init();
		}
		else{
			dressingCostumes.InitGlasses();
		}

		if(!(DressingHats.isCostumes)){
			dressingHats.Init();
		}
		else{
			dressingCostumes.InitHats();
		}

		if(!(DressingHairs.isCostumes)){
			dressingHairs.Init();
		}
		else{
			dressingCostumes.InitHairs();
		}

		// Puts back the costume extras that EmptyCustom removed with DestroyExtra.
		dressingCostumes.ShowExtra();

		// Ears have no costume variant and are always re-initialized directly. The blend shape
		// refresh comes last, after all hair-affecting slots are back.
		dressingEars.Init();
		dressingHairs.BlendShape();
	}

}
