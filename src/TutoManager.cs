/*
 * Runs the first-launch tutorial while the Tuto pref is 1. Start resets the bars, level and dirt,
 * hides the rooms and menus and shows the intro. UI callbacks then step through OpenGiftBirth,
 * OpenKitchen after 8 seconds, OpenBath, OpenRoom, OpenHome and TutorialEnd, each opening the next
 * room and its guiding arrows. TutorialEnd clears the pref, sets the starting bar values, restores
 * every room and menu and shows the bonus menu. ChooseSkin and the notification buttons then
 * finish the setup. Other scripts read the static flags, for example TravelManager on start.
 */
using UnityEngine;
using EasyMobile;

public class TutoManager : MonoBehaviour {

/// <summary>
/// Inspector reference that Awake copies into the static tuto.
/// </summary>
public TutoManager tutoGO;
public static TutoManager tuto;
public Animation bars;
public GameObject notifsMenu;
public GameObject intro;
public GameObject[] menus;
public GameObject living;
public GameObject kitchen;
public GameObject bathroom;
public GameObject room;
public GameObject skip;
public GameObject arrowKitchen;
public GameObject arrowFood;
public GameObject arrowBathroom;
public GameObject arrowBathtub;
public GameObject arrowBathtubQuit;
public GameObject arrowSponge;
public GameObject arrowShower;
public GameObject arrowRoom;
public GameObject arrowLamp;
public BonusManager bonus;

public static bool isTutoEnable;
public static bool isTutoBonusEnable;
/// <summary>
/// Chooses which arrows HideArrowBathtub and HideArrowBath show; it starts as true.
/// </summary>
public static bool isDirt = true;

void Awake()
{
tuto = tutoGO;
// Any other value, including the 0 that GetInt returns for a missing key, leaves the tutorial off.
if (PlayerPrefs.GetInt("Tuto") == 1) {
isTutoEnable = true;
} else {
isTutoEnable = false;
}
if (PlayerPrefs.GetInt("TutoBonus") == 1) {
isTutoBonusEnable = true;
} else {
isTutoBonusEnable = false;
}
}

	// Use this for initialization
	void Start () {
        if (isTutoEnable) {
            Custom.custom.CreateLiving();
            AnimationManager.animationManager.DisableAnimationCollider();
            Loader.loader.IntroGraphics();
            NGUITools.SetActive(intro, true);
            // Full bars give the tutorial a known starting state. OpenKitchen later subtracts 0.5
            // food, and OpenRoom subtracts a full bar of energy.
            BarManager.foodNow = 1f;
            BarManager.energyNow = 1f;
            BarManager.lifeNow = 1f;
            BarManager.joyNow = 1f;
            PlayerPrefs.SetInt("Level", 1);
            PlayerPrefs.SetInt("BarLevel", 1);
            LevelManager.currentLevel = PlayerPrefs.GetInt("Level");
            LevelManager.levelProgress = PlayerPrefs.GetInt("BarLevel");
            // A zero dirt time, applied through DirtManager.Init, starts the character without
            // accumulated dirt.
            PlayerPrefs.SetFloat("Dirt_Time", 0);
            DirtManager.Init();
            PlayerPrefs.SetInt("Fruit1", 1);
            NGUITools.SetActive(living, false);
            NGUITools.SetActive(kitchen, false);
            NGUITools.SetActive(bathroom, false);
            NGUITools.SetActive(room, false);
            for (int i = 0; i < menus.Length; i++)
            {
                NGUITools.SetActive(menus[i], false);
            }
        }
	}
	
    public void OpenGiftBirth()
    {
        Loader.loader.IntroGraphicsDestroy();
        NGUITools.SetActive(intro, false);
        NGUITools.SetActive(Loader.loader.livingBG, false);
        Loader.loader.LevelUpGraphics();
        NGUITools.SetActive(Loader.loader.levelUpBG, true);
        AnimationManager.animationManager.Living();
        AnimationManager.animationManager.NoGift();
        AnimationManager.animationManager.Tall01();
        Loader.fade.enabled = true;
        Loader.FadeOut();
        // The level-up screen stays on for these 8 seconds before OpenKitchen swaps the living
        // background back in.
        Invoke("OpenKitchen", 8f);
    }


    public void HideArrowKitchen()
    {
        if (isTutoEnable) {
            NGUITools.SetActive(arrowKitchen, false);
        }
    }

    public void HideArrowBathroom() {
        if (isTutoEnable) {
            // In the tutorial, a large dirt time is set and DirtManager.Init applies it when the
            // bathroom opens.
            PlayerPrefs.SetFloat("Dirt_Time", 50000);
            DirtManager.Init();
        }
        NGUITools.SetActive(arrowBathroom, false);
	}

    public void HideArrowRoom()
    {
        if (isTutoEnable) {
            NGUITools.SetActive(arrowRoom, false);
        }
    }

    public void HideArrowBathtub()
    {
        if (isTutoEnable) {
            // While dirty, points to the sponge; once clean, points to the bathtub exit.
            if (isDirt) {
            NGUITools.SetActive(arrowSponge, true);
            NGUITools.SetActive(arrowShower, false);
            NGUITools.SetActive(arrowBathtub, false);
        } else {
            NGUITools.SetActive(arrowBathtubQuit, true);
            }
        }
    }

    public void HideArrowBath()
    {
        if (isTutoEnable) {
            NGUITools.SetActive(arrowSponge, false);
            NGUITools.SetActive(arrowShower, false);
            NGUITools.SetActive(arrowBathtubQuit, false);
            // Still dirty sends the player back to the bathtub; clean moves on to the room step.
            if (isDirt) {
            NGUITools.SetActive(arrowBathtub, true);
        } else {
            NGUITools.SetActive(arrowBathtub, false);
            OpenRoom();
            }
        }
    }

    void OpenKitchen()
    {
        Loader.FadeOut();
        Loader.loader.LevelUpGraphicsDestroy();
        NGUITools.SetActive(Loader.loader.levelUpBG, false);
        NGUITools.SetActive(Loader.loader.livingBG, true);
        Sound.sound.SpecialOffer();
        BarManager.substractFood = 0.5f;
        CharacterManager.bar.BarFood();
        NGUITools.SetActive(kitchen, true);
        NGUITools.SetActive(arrowKitchen, true);
        NGUITools.SetActive(arrowFood, true);
        ActiveAnimation.Play(bars, AnimationOrTween.Direction.Reverse);
        NGUITools.SetActive(skip, true);
    }

    public void OpenBath()
    {
        NGUITools.SetActive(kitchen, false);
        NGUITools.SetActive(bathroom, true);
        NGUITools.SetActive(arrowSponge, false);
        NGUITools.SetActive(arrowBathtub, true);
        NGUITools.SetActive(arrowKitchen, false);
        NGUITools.SetActive(arrowBathroom, true);
    }

    public void OpenRoom()
    {
        BarManager.substractEnergy = 1f;
        CharacterManager.bar.BarEnergy();
        NGUITools.SetActive(bathroom, false);
        NGUITools.SetActive(room, true);
        NGUITools.SetActive(arrowLamp, true);
        NGUITools.SetActive(arrowBathroom, false);
        NGUITools.SetActive(arrowRoom, true);
    }

    public void OpenHome()
    {
        // The IsInvoking guard means repeated presses within the 1 second delay schedule
        // TutorialEnd only once.
        if (!IsInvoking("TutorialEnd"))
        {
        NGUITools.SetActive(arrowLamp, true);
        Loader.fade.enabled = true;
        Loader.fadeTime = 0.1f;
        Loader.FadeIn();
        // Gives back the full bar of energy that OpenRoom took.
        BarManager.addEnergy = 1f;
        CharacterManager.bar.BarEnergy();
        Invoke("TutorialEnd", 1);
        }

    }

    public void TutorialEnd()
    {
        Sound.sound.Bonus();
        AnimationManager.animationManager.EnableAnimationCollider();
        PlayerPrefs.SetInt("Tuto", 0);
        isTutoEnable = false;
        Loader.fadeTime = 3f;
        Loader.FadeIn();
        // Starting bars after the tutorial are food 0.5, energy 0.75, life 0.33 and joy 0.75, and
        // each bar is redrawn below.
        BarManager.foodNow = 0.5f;
        BarManager.energyNow = 0.75f;
        BarManager.lifeNow = 0.33f;
        BarManager.joyNow = 0.75f;
        PlayerPrefs.SetFloat("Dirt_Time", 0);
        // Clears the dirt flag together with the zeroed dirt time before DirtManager.Init runs.
        DirtManager.isDirt = false;
        DirtManager.Init();
        PlayerPrefs.SetInt("Fruit1", 1);
        CharacterManager.bar.BarFood();
        CharacterManager.bar.BarLife();
        CharacterManager.bar.BarJoy();
        CharacterManager.bar.BarEnergy();
        NGUITools.SetActive(living, true);
        NGUITools.SetActive(kitchen, true);
        NGUITools.SetActive(bathroom, true);
        NGUITools.SetActive(room, true);
        for (int i = 0; i < menus.Length; i++)
        {
            NGUITools.SetActive(menus[i], true);
        }
        NGUITools.SetActive(skip, false);
        NGUITools.SetActive(arrowKitchen, false);
        NGUITools.SetActive(arrowFood, false);
        NGUITools.SetActive(arrowBathroom, false);
        NGUITools.SetActive(arrowSponge, false);
        NGUITools.SetActive(arrowRoom, false);
        NGUITools.SetActive(arrowLamp, false);
        Loader.loader.LivingOpen();
        NGUITools.SetActive(bonus.tutoBonusMenu, true);
    }

    public void ChooseSkin()
    {
        Custom.custom.Skins();
        NGUITools.SetActive(Custom.custom.dressingButtons, false);
        NGUITools.SetActive(bonus.tutoBonusMenu, false);
        Controller.Notifs();
        NGUITools.SetActive(notifsMenu, true);
        // Sets newDay before calling bonus.Start, so it runs with a new day flagged.
        TimeCompare.newDay = true;
        bonus.Start();
    }

    public void NotifsYes ()
    {
        NGUITools.SetActive(notifsMenu, false);
        PlayerPrefs.SetInt("Notifications", 1);
    }

    public void NotifsNo ()
    {
    NGUITools.SetActive(notifsMenu, false);
    PlayerPrefs.SetInt("Notifications", 0);
        }

        public void StarterPack ()
        {
            // Offers the starter pack only while the StarterPack pref is 0.
            if (PlayerPrefs.GetInt("StarterPack") == 0) {
            Controller.ShowTutoIAP();
            }
        }
}
