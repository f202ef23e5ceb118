using UnityEngine;
using AnimationOrTween;

/// <summary>
/// Drives the level progress bar, level-up sequencing, and the diamond gift that accumulates across
/// level-ups.
/// </summary>
public class LevelManager : MonoBehaviour {
	
	public static GameObject levelMenu = null;
	public UISprite color;
	public GameObject petParent;
	public GameObject levelMenuGO;
	public UIButton levelButton;
	public UILabel levelLabel;
	public UILabel boostLabelTutorial;
	public UILabel[] boostLabelGO;
	public static UILabel[] boostLabel;
	public UILabel diamondsLabel;
	public UICenterOnChild centerChild;
	public UICenterOnClick[] center;
	public Animation[] levelMenuAnimation;
	public Animation petAnimation;
	public Animation giftAnimation;
	public Animation levelUpAnimation;
	GameObject particle;
	public GameObject particleParent;
	public GameObject parent;
	public GameObject avoidDoubleClick;
	public static float levelToReach;
	public static int addLevel;
	public static int levelProgress;
	public static int currentLevel;
	public static float boost;
	public static int levelBonusDiamond;
	int centerIndex;
	/// <summary>
	/// levelStep must have at least currentLevel + 2 entries, because the bar reads
	/// levelStep[currentLevel + 1].
	/// </summary>
	public int[] levelStep;
	bool isLevelProgress;
	bool isCenter;
	public static bool isLevelUp;
	public static bool IslevelUpForAds;
	public static bool isWaitingLevelUp;
	
	void Awake () {
		
		levelMenu = levelMenuGO;
		boostLabel = boostLabelGO;
		// montants bonus niveau jeux
		levelBonusDiamond = PlayerPrefs.GetInt ("Level_Diamonds_Bonus");
		// niveau du joueur
		currentLevel = PlayerPrefs.GetInt ("Level");
		// pourcenatge de progression avant prochain niveau
		levelProgress = PlayerPrefs.GetInt ("BarLevel");
		// assigner le label du niveau
		levelLabel.text = "" + currentLevel;
		// pourcentage de la barre à atteindre (pour animer barre progression)
		levelToReach = Mathf.Abs ((float)levelProgress - levelStep [currentLevel])/(levelStep [currentLevel + 1] - levelStep [currentLevel]);
		levelToReach = 0.65f + (levelToReach / 5);
		// si la barre est à fond :
		if (levelProgress > levelStep [currentLevel]) {
			isWaitingLevelUp = true;
		}
	}
	
	void Start () {
		Init();
	}
	
	void Init () {
		// si il y a des bonus diamants à ajouter :
		centerChild.onCenter = GetCenterIndex;

		// Diamonds earned on earlier level-ups stay pending in prefs until OpenGift collects them;
		// the tutorial suppresses the gift display.
		if (levelBonusDiamond != 0 && !TutoManager.isTutoEnable) {
			// assigner le label du niveau
			diamondsLabel.text = "+" + levelBonusDiamond;
			AnimationManager.animationManager.Gift ();
			giftAnimation ["Cake"].speed = 10;
			ActiveAnimation.Play
			(
				giftAnimation, 
				"Cake",
				Direction.Forward, 
				EnableCondition.EnableThenPlay, 
				DisableCondition.DoNotDisable
				);
		}
		else if (!TutoManager.isTutoEnable){
			AnimationManager.animationManager.NoGift ();
		}
		levelLabel.text = "" + currentLevel;
		levelToReach = Mathf.Abs ((float)levelProgress - levelStep [currentLevel])/(levelStep [currentLevel + 1] - levelStep [currentLevel]);
		levelToReach = 0.65f + (levelToReach / 5);
		// Level 0 shows a full bar.
		if (currentLevel >= 1) {
			color.fillAmount = Mathf.Clamp (levelToReach,0.65f, 0.85f);
		}
		else {
			color.fillAmount = 0.85f;
		}

		for (int i = 1; i < center.Length; i++) {
			// Plays the animation of every level slot already reached; index 0 is skipped.
			if (i <= currentLevel){
				levelMenuAnimation[i].Play ();
			}
		}
		// on attache le pet à sa personnalité de la fenêtre de level
		petParent.transform.parent = levelMenuAnimation [currentLevel].transform.parent;
		petParent.transform.localPosition = Vector3.zero;
		GetBoostValue ();
	}
	
	/// <summary>
	/// Fills the bar at 0.2 per second toward levelToReach while the sprite blinks; crossing 0.8
	/// with enough points triggers a level-up.
	/// </summary>
	void Update () {
		if (color.fillAmount < levelToReach){
			isLevelProgress = true;
			levelToReach = Mathf.Abs ((float)levelProgress - levelStep [currentLevel])/(levelStep [currentLevel + 1] - levelStep [currentLevel]);
			levelToReach = 0.65f + (levelToReach / 5);
			color.fillAmount += Time.deltaTime*0.2f;
			if (levelProgress > levelStep [currentLevel] && color.fillAmount > 0.8f){
				currentLevel ++;
				// Resetting the fill stops further level-ups this frame; the fill then climbs
				// again toward the new target.
				color.fillAmount = 0;
				Loader.FadeOut ();
				isWaitingLevelUp = false;
				NGUITools.SetActive (avoidDoubleClick, true);
				IDManager.HideStaticBanner ();
				isLevelUp = true;
				// Growth happens every 5 levels below 45, as long as the stage is below 10; every
				// other level-up takes the shorter Level sequence.
				if (currentLevel % 5 == 0 && currentLevel < 45 && PlayerPrefs.GetInt ("Character_Grow") < 10){
					BabyOrGrow ();
				}
				else {
					Level ();
				}
			}
		}
		else if (isLevelProgress){
			if (color.color.a != 1){
				color.color = new Color (0,0.95f,1,1);
				isLevelProgress = false;
			}
		}
		// animation du sprite quand il y a une animation en cours :
		if (isLevelProgress){
		color.color = Color.Lerp (new Color (0, 0.95f, 1, 1), new Color (0, 0.95f, 1, 0),  Mathf.PingPong (Time.time*20, 1.5f));
		}
	}
	
	// pour ajouter le montant is level up aux points de level
	public static void LevelUp () {
		// si le pet est en train de dormir :
		if (BarManager.isSleeping){
			// si on a gagné des points dans les stats du joueur :
			if (BarManager.energyNow > BarManager.energyDiff){
				// alors on ajoute des points de levels proportionnels à la nrj gagnée :
				addLevel = (int)((BarManager.energyNow - BarManager.energyDiff)*50);
			}
			if (addLevel > 25){
				PlayerPrefs.SetInt ("sleeper", PlayerPrefs.GetInt ("sleeper") + 1);
				// on vérifie la mission concernée :
				MissionsManager.missionsManager.Energy ();
			}
			BarLevel ();
		}

		// si le pet est en train de jouer :
		if (BarManager.isPlaying){
			// si on a gagné des points dans les stats du joueur :
			if (BarManager.joyNow > BarManager.joyDiff){
				// alors on ajoute des points de levels proportionnels à la joie gagnée :
				addLevel = (int)((BarManager.joyNow - BarManager.joyDiff)*25);
			}
			if (addLevel > 5){
				PlayerPrefs.SetInt ("gamer", PlayerPrefs.GetInt ("gamer") + 1);
			}
			BarLevel ();
		}
	}
	
	public static void BarLevel () {
		// on ajoute le montant du level up + le pourcentage de boost du joueur
		PlayerPrefs.SetInt ("BarLevel",levelProgress + addLevel + Mathf.RoundToInt(addLevel*(boost/100)));
		// on update les points de niveau
		levelProgress = PlayerPrefs.GetInt ("BarLevel");
		// si le joueur a gagné des points
		if (addLevel != 0){
			// Sets the target to the top of the band so Update animates the bar; Update recomputes
			// the real target on its first frame.
			levelToReach = 0.85f;
			addLevel = 0;
		}
	}

	void GetCenterIndex (GameObject CenteredItem) {
		if (CenteredItem != null) {
			// Centered items must be named with a plain integer, which ShowBonus then uses to load
			// the prefab "Level/<n>".
			centerIndex = int.Parse (CenteredItem.name + "");
		} 
	}
	
	// on met à jour le montant de points de boost lorsqu'on entre dans le level menu
	public static void GetBoostValue () {
		boost = PlayerPrefs.GetFloat ("Level_Boost");
		for (int i = 0; i < boostLabel.Length; i++) {
			boostLabel [i].text = "" + boost;
		}
	}

	// on met à jour le boost à afficher pendant le tuto
	public void LevelMenuTutorial () {
		boostLabelTutorial.text = "+" + boost + "%";
	}
	
	public void LevelMenu () {
		NGUITools.SetActive (petAnimation.gameObject, true);
		// isCenter is set during the forced OnClick so that ShowBonus does not open a reward
		// window as a side effect of centering.
		isCenter = true;
		center[currentLevel].SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		isCenter = false;
	}
	
	void BabyOrGrow () {
		Sound.sound.BabyOrGrow ();
		Loader.fade.enabled = true;
		Loader.FadeOut ();
		CharacterManager.characterManager.PetSleepShow ();
		ActiveAnimation.Play
		(
			giftAnimation, 
			"Cake",
			Direction.Forward, 
			EnableCondition.EnableThenPlay, 
			DisableCondition.DoNotDisable
			);
		AnimationManager.animationManager.Gift ();
		switch (currentLevel){
		case 5:
			LevelBonus.Level_5_Grow ();
			break;
		case 10:
			LevelBonus.Level_10_Grow ();
			break;
		case 15:
			LevelBonus.Level_15_Grow ();
			break;
		case 20:
			LevelBonus.Level_20_Grow ();
			break;
		case 25:
			LevelBonus.Level_25_Grow ();
			break;
		case 30:
			LevelBonus.Level_30_Grow ();
			break;
		case 35:
			LevelBonus.Level_35_Grow ();
			break;
		case 40:
			LevelBonus.Level_40_Grow ();
			break;
		}
		// The growth sequence waits 8 seconds before NewLevel, compared with 3.5 seconds after a
		// normal level-up.
		Invoke ("NewLevel", 8);
		NGUITools.SetActive (Loader.loader.menus, false);
		NGUITools.SetActive (Loader.loader.livingBG, false);
		NGUITools.SetActive (Loader.loader.roomBG, false);
		NGUITools.SetActive (Loader.loader.kitchenBG, false);
		NGUITools.SetActive (Loader.loader.bathroomBG, false);
		Loader.loader.LevelUpGraphics ();
		NGUITools.SetActive (Loader.loader.levelUpBG, true);
	}
	void Level () {
		Loader.fadeTime = 3;
		Loader.FadeIn ();
		Sound.sound.Level ();
		levelLabel.text = "" + currentLevel;
		LoadParticle ();
		ActiveAnimation.Play
		(
			levelUpAnimation, 
			"LevelUp",
			Direction.Forward,
			EnableCondition.EnableThenPlay, 
			DisableCondition.DoNotDisable
			);
		Invoke ("NewLevel", 3.5f);
	}
	
	void NewLevel () {
		DestroyParticle ();
		Loader.fade.enabled = true;
		Loader.FadeOut ();
		// Every level-up awards 5 stickers.
		PlayerPrefs.SetInt ("Stickers_Won", PlayerPrefs.GetInt ("Stickers_Won") + 5);
		NGUITools.SetActive (Loader.loader.menus, true);
		// Only the first created room, in this order, has its background restored.
		if (Custom.isLivingCreated){
			NGUITools.SetActive (Loader.loader.livingBG, true);
		}
		else if (Custom.isKitchenCreated){
			NGUITools.SetActive (Loader.loader.kitchenBG, true);
		}
		else if (Custom.isBathroomCreated){
			NGUITools.SetActive (Loader.loader.bathroomBG, true);
		}
		else if (Custom.isRoomCreated){
			NGUITools.SetActive (Loader.loader.roomBG, true);
		}
		Loader.loader.LevelUpGraphicsDestroy ();
		NGUITools.SetActive (Loader.loader.levelUpBG, false);
		// on donne les pièces après la montée de level
		Loader.coinsAdd = 100 + (currentLevel * 10);
		Loader.CoinsImmediate ();
		// on ajoute les bonus diamants à afficher
		if (currentLevel % 5 == 0 && currentLevel < 90) {
			levelBonusDiamond += currentLevel;
			diamondsLabel.text = "+" + levelBonusDiamond;
		}
		// on sauvegarde le montant des bonus diamants
		PlayerPrefs.SetInt ("Level_Diamonds_Bonus", levelBonusDiamond);
		NotifsManager.Init ();
		Loader.fade.enabled = true;
		Loader.FadeOut ();
		// on update le label du level avec le nvo niveau du joueur
		levelLabel.text = "" + currentLevel;
		// on sauvegarde le niveau du joueur :
		PlayerPrefs.SetInt ("Level", currentLevel);
		// si on est en train d'afficher la fenêtre des bonus :
		if (levelButton.gameObject.activeInHierarchy) {
			// If the level button is visible, it is clicked to open the menu through its own
			// handlers; otherwise the menu is opened directly.
			EventDelegate.Execute (levelButton.onClick);
			levelButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
		else {
			Loader.loader.LevelGraphics ();
			NGUITools.SetActive (levelMenu, true);
			centerChild.onCenter = GetCenterIndex;
			LevelMenu ();
		}
		// Flags the next LevelBonus close to show the rating prompt or an ad.
		IslevelUpForAds = true;
		Invoke ("PetAnimation", 1.5f);
	}

	public void LoadParticle () {
		if (particle == null){
			particle = NGUITools.AddChild (particleParent, Resources.Load ("Particles/Particle - Firework") as GameObject);
		}
	}
	
	public void DestroyParticle () {
		if (particle != null){
			NGUITools.Destroy (particle);
			particle = null;
			Resources.UnloadUnusedAssets ();
		}
	}
	
	void PetAnimation () {
		// on attache le pet à sa personnalité de la fenêtre de level
		petParent.transform.parent = levelMenuAnimation [currentLevel - 1].transform.parent;
		petParent.transform.localPosition = Vector3.zero;
		levelMenuAnimation [currentLevel].Play ();
		petAnimation.Play ();
		Loader.fade.enabled = false;
		Invoke ("ShowBonus", 1);
	}
	
	public void ShowBonus () {
		if (!isCenter) {
			NGUITools.SetActive (levelMenu, false);
			NGUITools.AddChild (parent, Resources.Load ("Level/"+ centerIndex) as GameObject);
			NGUITools.SetActive (avoidDoubleClick, false);
		}
	}

	public void OpenGift () {
		Sound.sound.Bonus ();
		// Credits all pending diamonds and clears them, in memory and in the saved amount.
		Loader.diamondsAdd = levelBonusDiamond;
		Loader.DiamondsImmediate ();
		levelBonusDiamond = 0;
		// on reset le cadeau bonus dans les prefs
		PlayerPrefs.SetInt ("Level_Diamonds_Bonus", 0);
	}
	
	public void Back () {
	}
}
