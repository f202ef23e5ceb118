/*
 * Shows the bonus window for one level, built from a prefab whose object name is the level number.
 * LevelManager.ShowBonus creates it by loading "Level/" plus the centred level. Start reads the
 * number from the name, locks the window when the level is above the player's level and shows
 * either a diamond or a coin reward. Right after a level-up it also plays up to five staggered
 * bonus animations. Every button ends in Destroy, which may show a rating prompt or an ad before
 * removing the window. The static grow methods, called from LevelManager.BabyOrGrow, save the
 * growth stage and play the matching growth animation.
 */
using UnityEngine;

public class LevelBonus : MonoBehaviour {

	public UILabel level;
	public UILabel bonus;
	public GameObject coin;
	public GameObject diamond;
	public GameObject locked;
	public Animation[] bonusAnimation;
	public static int currentLevel;

	void Start () {

		// Unity adds "(Clone)" to instantiated objects, so removing it leaves the bare level
		// number: "12(Clone)" shows "12".
		level.text = name.Replace("(Clone)", string.Empty); // on écrit le niveau

		// LevelManager.Update sets this flag on level-up. Clearing it here means only the first
		// window opened afterwards plays the animations.
		if (LevelManager.isLevelUp){
			LevelManager.isLevelUp = false;

			if (bonusAnimation[0] != null){
				// A scale of zero hides each item until its Invoke plays it, at 0, 0.2, 0.4, 0.5
				// and 0.7 seconds. The array must hold at least five entries, even if some are
				// null.
				bonusAnimation[0].transform.localScale = Vector3.zero;
				Invoke("Bonus0", 0);

			}
			if (bonusAnimation[1] != null){
				bonusAnimation[1].transform.localScale = Vector3.zero;
				Invoke("Bonus1", 0.2f);
			}
			if (bonusAnimation[2] != null){
				bonusAnimation[2].transform.localScale = Vector3.zero;
				Invoke("Bonus2", 0.4f);
			}
			if (bonusAnimation[3] != null){
				bonusAnimation[3].transform.localScale = Vector3.zero;
				Invoke("Bonus3", 0.5f);
			}
			if (bonusAnimation[4] != null){
				bonusAnimation[4].transform.localScale = Vector3.zero;
				Invoke("Bonus4", 0.7f);
			}
		}
		// int.Parse throws unless the name, once "(Clone)" is removed, is a plain integer.
		currentLevel = int.Parse(gameObject.name.Replace("(Clone)", string.Empty));
		if (currentLevel > LevelManager.currentLevel){
			NGUITools.SetActive(locked, true);
		}

		// si le niveau est un des niveaux à bonus diamants :
		if (currentLevel % 5 == 0 && currentLevel < 90) {
			NGUITools.SetActive(diamond, true);
			bonus.text = "+" + currentLevel;
		}
		// si c'est un niveau à bonus pièces :
		else {
			NGUITools.SetActive(coin, true);
			bonus.text = "+" + (100+(currentLevel*10)); 
		}
	}
	void Bonus0(){
		bonusAnimation[0].Play();
		Sound.sound.Bonus();
	}
	void Bonus1(){
		bonusAnimation[1].Play();
		Sound.sound.Bonus();
	}
	void Bonus2(){
		bonusAnimation[2].Play();
		Sound.sound.Bonus();
	}
	void Bonus3(){
		bonusAnimation[3].Play();
		Sound.sound.Bonus();
	}
	void Bonus4(){
		bonusAnimation[4].Play();
		Sound.sound.Bonus();
	}

	// pour quitter la fenêtre de level
	public void Quit () {
		NGUITools.SetActive (LevelManager.levelMenu, true);
		Destroy ();
	}

	/// <summary>
	/// IslevelUpForAds is set by LevelManager.NewLevel. When the Rate pref is 1 and the level is 4
	/// or more, the rating prompt is shown; otherwise level 3 or more shows an ad. Clearing the
	/// flag limits this to once per level-up.
	/// </summary>
	void Destroy () {
		if (LevelManager.IslevelUpForAds){
			if (PlayerPrefs.GetInt("Rate") == 1 && currentLevel >= 4){
				RateManager.RatePrompt();
			}
			else if (currentLevel >= 3){
				IDManager.ShowAdsImmediate();
			}
			LevelManager.IslevelUpForAds= false;
		}
		// Quit re-enables the level menu first, so its graphics stay loaded. The other buttons
		// leave the menu hidden, so the graphics are freed.
		if (!LevelManager.levelMenu.activeSelf){
			Loader.loader.LevelGraphicsDestroy();
			Resources.UnloadUnusedAssets();
		}
		NGUITools.Destroy (gameObject);

	}

	public void Skin () {
		// The dressing screen's tab is chosen by this name, so it must be set before DressingOpen.
		Loader.buttonNameInvoked = "SkinsSelect";
		Loader.loader.DressingOpen ();
		Destroy ();
	}
	public void Eye () {
		Loader.buttonNameInvoked = "EyesSelect";
		Loader.loader.DressingOpen ();
		Destroy ();
	}
	public void Hat () {
		Loader.buttonNameInvoked = "HatsSelect";
		Loader.loader.DressingOpen ();
		Destroy ();
	}
	public void Outfits () {
		Loader.buttonNameInvoked = "OutfitsSelect";
		Loader.loader.DressingOpen ();
		Destroy ();
	}
	public void Glasses () {
		Loader.buttonNameInvoked = "GlassesSelect";
		Loader.loader.DressingOpen ();
		Destroy ();
	}
	public void Hairs () {
		Loader.buttonNameInvoked = "HairsSelect";
		Loader.loader.DressingOpen ();
		Destroy ();
	}
	public void Collars () {
		Loader.buttonNameInvoked = "CollarsSelect";
		Loader.loader.DressingOpen ();
		Destroy ();
	}
	public void Ears () {
		Loader.buttonNameInvoked = "EarsSelect";
		Loader.loader.DressingOpen ();
		Destroy ();
	}
	public void Paintings () {
		Loader.buttonNameInvoked = "PaintingsSelect";
		Loader.loader.DressingOpen ();
		Destroy ();
	}
	public void Shoes () {
		Loader.buttonNameInvoked = "ShoesSelect";
		Loader.loader.DressingOpen ();
		Destroy ();
	}
	public void Costumes () {
		Loader.buttonNameInvoked = "CostumesSelect";
		Loader.loader.DressingOpen ();
		Destroy ();
	}
	public void Market () {
		Loader.loader.MarketOpen ();
		Destroy ();
	}
	public void Album () {
		Loader.loader.AlbumOpen ();
		Destroy ();
	}
	// grandissement

	public static void Level_5_Grow () {
		// LevelUpGrowDisplay reads this saved stage to fill its bar and label.
		PlayerPrefs.SetInt ("Character_Grow", 2);
		AnimationManager.animationManager.Tall02 ();
	}
	public static void Level_10_Grow () {
		PlayerPrefs.SetInt ("Character_Grow", 3);
		AnimationManager.animationManager.Tall03 ();
	}
	public static void Level_15_Grow () {
		PlayerPrefs.SetInt ("Character_Grow", 4);
		AnimationManager.animationManager.Tall04 ();
	}
	public static void Level_20_Grow () {
		PlayerPrefs.SetInt ("Character_Grow", 5);
		AnimationManager.animationManager.Tall05 ();
	}
	public static void Level_25_Grow () {
		PlayerPrefs.SetInt ("Character_Grow", 6);
		AnimationManager.animationManager.Tall06 ();
	}
	public static void Level_30_Grow () {
		PlayerPrefs.SetInt ("Character_Grow", 7);
		AnimationManager.animationManager.Tall07 ();
	}
	public static void Level_35_Grow () {
		PlayerPrefs.SetInt ("Character_Grow", 8);
		AnimationManager.animationManager.Tall08 ();
	}
	public static void Level_40_Grow () {
		PlayerPrefs.SetInt ("Character_Grow", 9);
		AnimationManager.animationManager.Tall08 ();
	}
}
