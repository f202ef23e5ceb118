/*
 * Tracks missions and their rewards. It randomly shows markers for missions not yet done, pages
 * through a list of mission panels, and completes missions when saved progress counters reach
 * their thresholds. Completion is stored in PlayerPrefs under "Mission" plus the mission number.
 * The shared field rewardLink ties one mission number to its icon, its labels and its
 * RewardMissionN method. A completer such as Feed or Bear must set rewardLink before ShowReward
 * runs, because ShowReward finds the RewardMissionN method by building its name from that number.
 * Each RewardMissionN opens a customisation screen and selects the item whose surprise entry
 * equals that mission number.
 */
using UnityEngine;

public class MissionsManager : MonoBehaviour
{
    /// <summary>
    /// Indexed by mission number. GiveMissionReward hides entries from 1 upward and shows the one
    /// at rewardLink.
    /// </summary>
    public GameObject[] missionsDoneIcon;
    /// <summary>
    /// Indexed by mission number. Init reveals entry i when the key "Mission" + i holds 1, and
    /// never reads entry 0.
    /// </summary>
    public GameObject[] missionsDone;
    public GameObject missionsDoneMenu;
    public UILabel missionDoneNumber;
    public UILabel rewardName;
    public UILabel missionRewardName;
    [HideInInspector]
    internal int rewardLink;
    public GameObject[] missionActive;
    /// <summary>
    /// Upper bound for the one-in-N roll in InitMissions. It is recomputed on every call.
    /// </summary>
    int missionChance;
    public GameObject[] missions;
    /// <summary>
    /// Index of the visible entry in missions. It starts at 0 and Next and Previous wrap it at both
    /// ends.
    /// </summary>
    int missionsOrder;
    /// <summary>
    /// Localization keys indexed by mission number. Completers use these for the mission name shown
    /// in the done menu.
    /// </summary>
    public string[] missionsLabel;
    /// <summary>
    /// Localization keys indexed by mission number. GiveMissionReward uses these for the reward
    /// name.
    /// </summary>
    public string[] missionsRewardLabel;
    public int[] missionStickerLink;
    /// <summary>
    /// Static handle to the manager. Awake copies it from the inspector reference, so it stays null
    /// until that Awake runs, or if missionsManagerGO is not assigned.
    /// </summary>
    public static MissionsManager missionsManager;
    public MissionsManager missionsManagerGO;

    void Awake()
    {
        missionsManager = missionsManagerGO;
    }

    public void InitMissions()
    {
        // The odds improve as the level rises. At level 3 the bound is 22, and Random.Range(0, 22)
        // returns 0 to 21, so the chance is 1 in 22. At level 30 the value -5 clamps to 5, giving
        // 1 in 5. A negative level clamps to 25.
        missionChance = Mathf.Clamp(25 - LevelManager.currentLevel, 5, 25);
        for (int i = 0; i < missionActive.Length; i++)
        {
            // The mission key comes from the marker's GameObject name, not its index. A missing
            // key reads as 0, so a marker is eligible until its mission is recorded as done. Each
            // marker gets its own roll.
            if (PlayerPrefs.GetInt("Mission" + missionActive[i].name) == 0 && Random.Range(0, missionChance) == 0)
            {
                // Markers are only ever switched on here. One that is already active stays active
                // whatever the roll.
                NGUITools.SetActive(missionActive[i], true);
            }
        }
    }

    /// <summary>
    /// Shows the next mission panel and wraps to the first after the last. The missions array must
    /// not be empty, or the final index access throws.
    /// </summary>
    public void Next()
    {
        // Every active panel is hidden first, so exactly one panel is visible after the switch.
        for (int i = 0; i < missions.Length; i++)
        {
            if (missions[i].activeSelf)
            {
                NGUITools.SetActive(missions[i], false);
            }
        }
        // The clamp keeps the value within -1 to Length before wrapping. With 4 panels and
        // missionsOrder 3, the value becomes 4, which fails the bound check and resets to 0.
        missionsOrder = Mathf.Clamp(missionsOrder + 1, -1, missions.Length);
        if (missionsOrder >= missions.Length)
        {
            missionsOrder = 0;
        }
        NGUITools.SetActive(missions[missionsOrder], true);
    }

    /// <summary>
    /// Mirror of Next that moves backwards. With 4 panels and missionsOrder 0, the value becomes -1
    /// and wraps to 3.
    /// </summary>
    public void Previous()
    {
        for (int i = 0; i < missions.Length; i++)
        {
            if (missions[i].activeSelf)
            {
                NGUITools.SetActive(missions[i], false);
            }
        }
        missionsOrder = Mathf.Clamp(missionsOrder - 1, -1, missions.Length);
        if (missionsOrder < 0)
        {
            missionsOrder = missions.Length - 1;
        }
        NGUITools.SetActive(missions[missionsOrder], true);
    }

    /// <summary>
    /// Restores the done markers from saved progress. Entries are only switched on, so markers for
    /// missions not yet done keep whatever state they had.
    /// </summary>
    public void Init()
    {
        for (int i = 1; i < missionsDone.Length; i++)
        {
            if (PlayerPrefs.GetInt("Mission" + i) == 1)
            {
                NGUITools.SetActive(missionsDone[i], true);
            }
        }
    }

    public void ShowReward()
    {
        Sound.sound.Bonus();
        // Unity's Invoke looks the method up by name, so the name is built from rewardLink. Only
        // values 1 to 32 match a RewardMissionN method here. The zero delay still schedules the
        // call instead of running it inline.
        Invoke("RewardMission" + rewardLink, 0f);
    }

    /// <summary>
    /// Saves the mission as done and fills the done panel. It does not open the panel itself: the
    /// threshold completers open missionsDoneMenu first, and Bear through Ship only record and
    /// fill.
    /// </summary>
    public void GiveMissionReward()
    {
        // The flag is written before any UI work. The "== 0" guards in Feed and the other
        // completers therefore stop the same mission from completing twice.
        PlayerPrefs.SetInt("Mission" + rewardLink, 1);
        // Hides icons from 1 upward, leaving element 0 untouched, then shows only the icon for
        // rewardLink.
        for (int i = 1; i < missionsDoneIcon.Length; i++)
        {
            NGUITools.SetActive(missionsDoneIcon[i], false);
        }
        NGUITools.SetActive(missionsDoneIcon[rewardLink], true);
        rewardName.text = Localization.Get(missionsRewardLabel[rewardLink]);
        // The panel shows the mission number itself, converted to text.
        missionDoneNumber.text = "" + rewardLink;
    }

    /// <summary>
    /// Completes mission 11 once the saved "feeder" counter reaches 100, and only if it is not
    /// already done. A missing counter reads as 0, so nothing fires before progress exists. The
    /// steps run in order: open the mission screen, hide the level bonus, set the mission name,
    /// show the done menu, then save and fill the reward through GiveMissionReward.
    /// </summary>
    public void Feed()
    {
        if (PlayerPrefs.GetInt("feeder") >= 100 && PlayerPrefs.GetInt("Mission11") == 0)
        {
            rewardLink = 11;
            Loader.loader.MissionOpen();
            NGUITools.SetActive(Loader.loader.levelBonus, false);
            // The mission name comes from missionsLabel, while GiveMissionReward sets the reward
            // name from missionsRewardLabel using the same index.
            missionRewardName.text = Localization.Get(missionsLabel[rewardLink]);
            NGUITools.SetActive(missionsDoneMenu, true);
            GiveMissionReward();
        }
    }

    /// <summary>
    /// Same flow as Feed for mission 12, with a threshold of 5 on "traveler".
    /// </summary>
    public void Travel()
    {
        if (PlayerPrefs.GetInt("traveler") >= 5 && PlayerPrefs.GetInt("Mission12") == 0)
        {
            rewardLink = 12;
            Loader.loader.MissionOpen();
            NGUITools.SetActive(Loader.loader.levelBonus, false);
            missionRewardName.text = Localization.Get(missionsLabel[rewardLink]);
            NGUITools.SetActive(missionsDoneMenu, true);
            GiveMissionReward();
        }
    }

    /// <summary>
    /// Same flow for mission 13, with a threshold of 50 on "Travel_Like_Get".
    /// </summary>
    public void Like()
    {
        if (PlayerPrefs.GetInt("Travel_Like_Get") >= 50 && PlayerPrefs.GetInt("Mission13") == 0)
        {
            rewardLink = 13;
            Loader.loader.MissionOpen();
            NGUITools.SetActive(Loader.loader.levelBonus, false);
            missionRewardName.text = Localization.Get(missionsLabel[rewardLink]);
            NGUITools.SetActive(missionsDoneMenu, true);
            GiveMissionReward();
        }
    }

    /// <summary>
    /// Same flow for mission 14, with a threshold of 10 on "sleeper".
    /// </summary>
    public void Energy()
    {
        if (PlayerPrefs.GetInt("sleeper") >= 10 && PlayerPrefs.GetInt("Mission14") == 0)
        {
            rewardLink = 14;
            Loader.loader.MissionOpen();
            NGUITools.SetActive(Loader.loader.levelBonus, false);
            missionRewardName.text = Localization.Get(missionsLabel[rewardLink]);
            NGUITools.SetActive(missionsDoneMenu, true);
            GiveMissionReward();
        }
    }

    /// <summary>
    /// Same flow for mission 15, with a threshold of 10 on "washBunny".
    /// </summary>
    public void Wash()
    {
        if (PlayerPrefs.GetInt("washBunny") >= 10 && PlayerPrefs.GetInt("Mission15") == 0)
        {
            rewardLink = 15;
            Loader.loader.MissionOpen();
            NGUITools.SetActive(Loader.loader.levelBonus, false);
            missionRewardName.text = Localization.Get(missionsLabel[rewardLink]);
            NGUITools.SetActive(missionsDoneMenu, true);
            GiveMissionReward();
        }
    }

    /// <summary>
    /// Same flow for mission 16. A single "photographer" count is enough.
    /// </summary>
    public void Share()
    {
        if (PlayerPrefs.GetInt("photographer") >= 1 && PlayerPrefs.GetInt("Mission16") == 0)
        {
            rewardLink = 16;
            Loader.loader.MissionOpen();
            NGUITools.SetActive(Loader.loader.levelBonus, false);
            missionRewardName.text = Localization.Get(missionsLabel[rewardLink]);
            NGUITools.SetActive(missionsDoneMenu, true);
            GiveMissionReward();
        }
    }

    /// <summary>
    /// Same flow for mission 17, with a threshold of 5 on "wheelOfFortune".
    /// </summary>
    public void Wheel()
    {
        if (PlayerPrefs.GetInt("wheelOfFortune") >= 5 && PlayerPrefs.GetInt("Mission17") == 0)
        {
            rewardLink = 17;
            Loader.loader.MissionOpen();
            NGUITools.SetActive(Loader.loader.levelBonus, false);
            missionRewardName.text = Localization.Get(missionsLabel[rewardLink]);
            NGUITools.SetActive(missionsDoneMenu, true);
            GiveMissionReward();
        }
    }

    /// <summary>
    /// Bear through Ship each set a fixed number from 18 to 30 and record the mission directly.
    /// They skip the threshold check, the done-flag guard and menu opening, so repeat calls only
    /// rewrite the same key and labels.
    /// </summary>
    public void Bear()
    {
        rewardLink = 18;
        GiveMissionReward();
    }

    public void Key()
    {
        rewardLink = 19;
        GiveMissionReward();
    }
    public void Cat()
    {
        rewardLink = 20;
        GiveMissionReward();
    }
    public void Frog()
    {
        rewardLink = 21;
        GiveMissionReward();
    }
    public void Candy()
    {
        rewardLink = 22;
        GiveMissionReward();
    }
    public void Tiger()
    {
        rewardLink = 23;
        GiveMissionReward();
    }
    public void Box()
    {
        rewardLink = 24;
        GiveMissionReward();
    }
    public void Fox()
    {
        rewardLink = 25;
        GiveMissionReward();
    }
    public void Panda()
    {
        rewardLink = 26;
        GiveMissionReward();
    }
    public void Unicorn()
    {
        rewardLink = 27;
        GiveMissionReward();
    }
    public void Cow()
    {
        rewardLink = 28;
        GiveMissionReward();
    }
    public void Pinguin()
    {
        rewardLink = 29;
        GiveMissionReward();
    }
    public void Ship()
    {
        rewardLink = 30;
        GiveMissionReward();
    }

    /// <summary>
    /// Opens the dressing screen and selects the costume slot whose surprise value is 1. Only the
    /// first match counts because of the break. If no slot matches, the screen opens with no
    /// selection made here.
    /// </summary>
    public void RewardMission1()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingCostumes.surprise.Length; i++)
        {
            if (Custom.custom.dressingCostumes.surprise[i] == 1)
            {
                // Costumes() runs once before and once after itemOrder is set. The found slot i is
                // stored as i - 1, so with surprise {0, 0, 1} the match at i = 2 sets itemOrder to
                // 1. The resulting selection depends on how Costumes() uses itemOrder.
                Custom.custom.Costumes();
                DressingCostumes.itemOrder = i - 1;
                Custom.custom.Costumes();
                break;
            }
        }
    }

    /// <summary>
    /// Same lookup in the costume list, for surprise value 2.
    /// </summary>
    public void RewardMission2()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingCostumes.surprise.Length; i++)
        {
            if (Custom.custom.dressingCostumes.surprise[i] == 2)
            {
                Custom.custom.Costumes();
                DressingCostumes.itemOrder = i - 1;
                Custom.custom.Costumes();
                break;
            }
        }
    }

    /// <summary>
    /// Same lookup in the costume list, for surprise value 3.
    /// </summary>
    public void RewardMission3()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingCostumes.surprise.Length; i++)
        {
            if (Custom.custom.dressingCostumes.surprise[i] == 3)
            {
                Custom.custom.Costumes();
                DressingCostumes.itemOrder = i - 1;
                Custom.custom.Costumes();
                break;
            }
        }
    }

    /// <summary>
    /// Same lookup in the costume list, for surprise value 4.
    /// </summary>
    public void RewardMission4()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingCostumes.surprise.Length; i++)
        {
            if (Custom.custom.dressingCostumes.surprise[i] == 4)
            {
                Custom.custom.Costumes();
                DressingCostumes.itemOrder = i - 1;
                Custom.custom.Costumes();
                break;
            }
        }
    }

    /// <summary>
    /// Same lookup in the costume list, for surprise value 5.
    /// </summary>
    public void RewardMission5()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingCostumes.surprise.Length; i++)
        {
            if (Custom.custom.dressingCostumes.surprise[i] == 5)
            {
                Custom.custom.Costumes();
                DressingCostumes.itemOrder = i - 1;
                Custom.custom.Costumes();
                break;
            }
        }
    }

    /// <summary>
    /// Same lookup in the costume list, for surprise value 6.
    /// </summary>
    public void RewardMission6()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingCostumes.surprise.Length; i++)
        {
            if (Custom.custom.dressingCostumes.surprise[i] == 6)
            {
                Custom.custom.Costumes();
                DressingCostumes.itemOrder = i - 1;
                Custom.custom.Costumes();
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern on the outfit list: Outfits() brackets the update to DressingOutfits.itemOrder,
    /// for surprise value 7.
    /// </summary>
    public void RewardMission7()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingOutfits.surprise.Length; i++)
        {
            if (Custom.custom.dressingOutfits.surprise[i] == 7)
            {
                Custom.custom.Outfits();
                DressingOutfits.itemOrder = i - 1;
                Custom.custom.Outfits();
                break;
            }
        }
    }

    /// <summary>
    /// Costume lookup for surprise value 8.
    /// </summary>
    public void RewardMission8()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingCostumes.surprise.Length; i++)
        {
            if (Custom.custom.dressingCostumes.surprise[i] == 8)
            {
                Custom.custom.Costumes();
                DressingCostumes.itemOrder = i - 1;
                Custom.custom.Costumes();
                break;
            }
        }
    }

    /// <summary>
    /// Costume lookup for surprise value 9.
    /// </summary>
    public void RewardMission9()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingCostumes.surprise.Length; i++)
        {
            if (Custom.custom.dressingCostumes.surprise[i] == 9)
            {
                Custom.custom.Costumes();
                DressingCostumes.itemOrder = i - 1;
                Custom.custom.Costumes();
                break;
            }
        }
    }

    /// <summary>
    /// Outfit lookup for surprise value 10.
    /// </summary>
    public void RewardMission10()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingOutfits.surprise.Length; i++)
        {
            if (Custom.custom.dressingOutfits.surprise[i] == 10)
            {
                Custom.custom.Outfits();
                DressingOutfits.itemOrder = i - 1;
                Custom.custom.Outfits();
                break;
            }
        }
    }

    /// <summary>
    /// Outfit lookup for surprise value 11, the reward that Feed completes.
    /// </summary>
    public void RewardMission11()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingOutfits.surprise.Length; i++)
        {
            if (Custom.custom.dressingOutfits.surprise[i] == 11)
            {
                Custom.custom.Outfits();
                DressingOutfits.itemOrder = i - 1;
                Custom.custom.Outfits();
                break;
            }
        }
    }

    /// <summary>
    /// Eye lookup for surprise value 12, using Eyes() and DressingEyes.itemOrder.
    /// </summary>
    public void RewardMission12()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingEyes.surprise.Length; i++)
        {
            if (Custom.custom.dressingEyes.surprise[i] == 12)
            {
                Custom.custom.Eyes();
                DressingEyes.itemOrder = i - 1;
                Custom.custom.Eyes();
                break;
            }
        }
    }

    /// <summary>
    /// Hat lookup for surprise value 13, using Hats() and DressingHats.itemOrder.
    /// </summary>
    public void RewardMission13()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingHats.surprise.Length; i++)
        {
            if (Custom.custom.dressingHats.surprise[i] == 13)
            {
                Custom.custom.Hats();
                DressingHats.itemOrder = i - 1;
                Custom.custom.Hats();
                break;
            }
        }
    }

    /// <summary>
    /// Hair lookup for surprise value 14, using Hairs() and DressingHairs.itemOrder.
    /// </summary>
    public void RewardMission14()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingHairs.surprise.Length; i++)
        {
            if (Custom.custom.dressingHairs.surprise[i] == 14)
            {
                Custom.custom.Hairs();
                DressingHairs.itemOrder = i - 1;
                Custom.custom.Hairs();
                break;
            }
        }
    }

    /// <summary>
    /// Outfit lookup for surprise value 15.
    /// </summary>
    public void RewardMission15()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingOutfits.surprise.Length; i++)
        {
            if (Custom.custom.dressingOutfits.surprise[i] == 15)
            {
                Custom.custom.Outfits();
                DressingOutfits.itemOrder = i - 1;
                Custom.custom.Outfits();
                break;
            }
        }
    }

    /// <summary>
    /// Shoe lookup for surprise value 16, using Shoes() and DressingShoes.itemOrder.
    /// </summary>
    public void RewardMission16()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingShoes.surprise.Length; i++)
        {
            if (Custom.custom.dressingShoes.surprise[i] == 16)
            {
                Custom.custom.Shoes();
                DressingShoes.itemOrder = i - 1;
                Custom.custom.Shoes();
                break;
            }
        }
    }

    /// <summary>
    /// Shoe lookup for surprise value 17.
    /// </summary>
    public void RewardMission17()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingShoes.surprise.Length; i++)
        {
            if (Custom.custom.dressingShoes.surprise[i] == 17)
            {
                Custom.custom.Shoes();
                DressingShoes.itemOrder = i - 1;
                Custom.custom.Shoes();
                break;
            }
        }
    }

    /// <summary>
    /// Painting lookup for surprise value 18, using Paintings() and DressingPaintings.itemOrder.
    /// </summary>
    public void RewardMission18()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingPaintings.surprise.Length; i++)
        {
            if (Custom.custom.dressingPaintings.surprise[i] == 18)
            {
                Custom.custom.Paintings();
                DressingPaintings.itemOrder = i - 1;
                Custom.custom.Paintings();
                break;
            }
        }
    }

    /// <summary>
    /// Eye lookup for surprise value 19.
    /// </summary>
    public void RewardMission19()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingEyes.surprise.Length; i++)
        {
            if (Custom.custom.dressingEyes.surprise[i] == 19)
            {
                Custom.custom.Eyes();
                DressingEyes.itemOrder = i - 1;
                Custom.custom.Eyes();
                break;
            }
        }
    }

    /// <summary>
    /// Hat lookup for surprise value 20.
    /// </summary>
    public void RewardMission20()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingHats.surprise.Length; i++)
        {
            if (Custom.custom.dressingHats.surprise[i] == 20)
            {
                Custom.custom.Hats();
                DressingHats.itemOrder = i - 1;
                Custom.custom.Hats();
                break;
            }
        }
    }

    /// <summary>
    /// Glasses lookup for surprise value 21, using Glasses() and DressingGlasses.itemOrder.
    /// </summary>
    public void RewardMission21()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingGlasses.surprise.Length; i++)
        {
            if (Custom.custom.dressingGlasses.surprise[i] == 21)
            {
                Custom.custom.Glasses();
                DressingGlasses.itemOrder = i - 1;
                Custom.custom.Glasses();
                break;
            }
        }
    }

    /// <summary>
    /// Outfit lookup for surprise value 22.
    /// </summary>
    public void RewardMission22()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingOutfits.surprise.Length; i++)
        {
            if (Custom.custom.dressingOutfits.surprise[i] == 22)
            {
                Custom.custom.Outfits();
                DressingOutfits.itemOrder = i - 1;
                Custom.custom.Outfits();
                break;
            }
        }
    }

    /// <summary>
    /// Collar lookup for surprise value 23, using Collars() and DressingCollars.itemOrder.
    /// </summary>
    public void RewardMission23()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingCollars.surprise.Length; i++)
        {
            if (Custom.custom.dressingCollars.surprise[i] == 23)
            {
                Custom.custom.Collars();
                DressingCollars.itemOrder = i - 1;
                Custom.custom.Collars();
                break;
            }
        }
    }

    /// <summary>
    /// Ear lookup for surprise value 24, using Ears() and DressingEars.itemOrder.
    /// </summary>
    public void RewardMission24()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingEars.surprise.Length; i++)
        {
            if (Custom.custom.dressingEars.surprise[i] == 24)
            {
                Custom.custom.Ears();
                DressingEars.itemOrder = i - 1;
                Custom.custom.Ears();
                break;
            }
        }
    }

    /// <summary>
    /// Painting lookup for surprise value 25.
    /// </summary>
    public void RewardMission25()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingPaintings.surprise.Length; i++)
        {
            if (Custom.custom.dressingPaintings.surprise[i] == 25)
            {
                Custom.custom.Paintings();
                DressingPaintings.itemOrder = i - 1;
                Custom.custom.Paintings();
                break;
            }
        }
    }

    /// <summary>
    /// Hat lookup for surprise value 26.
    /// </summary>
    public void RewardMission26()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingHats.surprise.Length; i++)
        {
            if (Custom.custom.dressingHats.surprise[i] == 26)
            {
                Custom.custom.Hats();
                DressingHats.itemOrder = i - 1;
                Custom.custom.Hats();
                break;
            }
        }
    }

    /// <summary>
    /// Glasses lookup for surprise value 27.
    /// </summary>
    public void RewardMission27()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingGlasses.surprise.Length; i++)
        {
            if (Custom.custom.dressingGlasses.surprise[i] == 27)
            {
                Custom.custom.Glasses();
                DressingGlasses.itemOrder = i - 1;
                Custom.custom.Glasses();
                break;
            }
        }
    }

    /// <summary>
    /// Outfit lookup for surprise value 28.
    /// </summary>
    public void RewardMission28()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingOutfits.surprise.Length; i++)
        {
            if (Custom.custom.dressingOutfits.surprise[i] == 28)
            {
                Custom.custom.Outfits();
                DressingOutfits.itemOrder = i - 1;
                Custom.custom.Outfits();
                break;
            }
        }
    }

    /// <summary>
    /// Outfit lookup for surprise value 29.
    /// </summary>
    public void RewardMission29()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingOutfits.surprise.Length; i++)
        {
            if (Custom.custom.dressingOutfits.surprise[i] == 29)
            {
                Custom.custom.Outfits();
                DressingOutfits.itemOrder = i - 1;
                Custom.custom.Outfits();
                break;
            }
        }
    }

    /// <summary>
    /// Outfit lookup for surprise value 30.
    /// </summary>
    public void RewardMission30()
    {
        Loader.loader.DressingOpen();
        for (int i = 0; i < Custom.custom.dressingOutfits.surprise.Length; i++)
        {
            if (Custom.custom.dressingOutfits.surprise[i] == 30)
            {
                Custom.custom.Outfits();
                DressingOutfits.itemOrder = i - 1;
                Custom.custom.Outfits();
                break;
            }
        }
    }

    /// <summary>
    /// Opens the living-room decoration screen instead of dressing. It selects the sky slot whose
    /// surprise value is 31, with LivingSky() called before and after the index update.
    /// </summary>
    public void RewardMission31()
    {
        Loader.loader.DecoLivingOpen();
        for (int i = 0; i < Custom.custom.livingSky.surprise.Length; i++)
        {
            if (Custom.custom.livingSky.surprise[i] == 31)
            {
                Custom.custom.LivingSky();
                LivingSky.itemOrder = i - 1;
                Custom.custom.LivingSky();
                break;
            }
        }
    }

    /// <summary>
    /// Sky lookup for surprise value 32, the highest number that ShowReward can resolve to a
    /// method.
    /// </summary>
    public void RewardMission32()
    {
        Loader.loader.DecoLivingOpen();
        for (int i = 0; i < Custom.custom.livingSky.surprise.Length; i++)
        {
            if (Custom.custom.livingSky.surprise[i] == 32)
            {
                Custom.custom.LivingSky();
                LivingSky.itemOrder = i - 1;
                Custom.custom.LivingSky();
                break;
            }
        }
    }
}
