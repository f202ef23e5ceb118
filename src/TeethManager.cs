/*
 * Tracks dirt on the upper teeth, the lower teeth and the laser dirt objects, using elapsed times
 * kept in PlayerPrefs that Start advances by TimeCompare.timeDiff. Init reads those times, marks
 * an area dirty above 18000, takes life from the bar, and swaps the teeth textures or shows dirt
 * objects. The static flags and counters it sets are then read and changed by the brush and laser
 * trigger scripts. The press and release handlers play the tool animations forward or in reverse
 * and enable the tool collider only while the tool is held. When the teeth screen is exited,
 * isLevelUp is turned into level progress.
 */
using UnityEngine;

public class TeethManager : MonoBehaviour {

public Animation brushAnimation;
public Animation laserAnimation;
/// <summary>
/// These colliders are enabled only between press and release, so the trigger scripts react only
/// while a tool is held.
/// </summary>
public Collider brushCollider;
public Collider laserCollider;
/// <summary>
/// Inspector-assigned dirt objects; Awake copies them into the static dirt array so the static Init
/// can loop over them.
/// </summary>
public GameObject[] dirtGO;

/// <summary>
/// Holds the last roll from Init's dirt loop. A 1 shows a dirt object and a 0 leaves it unchanged.
/// </summary>
public static int random;
/// <summary>
/// Stored elapsed times, in the same units as TimeCompare.timeDiff; an area counts as dirty only
/// above 18000.
/// </summary>
public static float upperTeethDirtTime;
public static float lowerTeethDirtTime;
public static float laserDirtTime;
/// <summary>
/// Number of dirt objects shown in the current laser round. TriggerLaser decrements it and ends the
/// round at zero or below.
/// </summary>
public static int dirtLaserCount;
/// <summary>
/// Brush hit counters. TriggerBrush ends a side once its count passes 10, and its reward step
/// resets both counters.
/// </summary>
public static int dirtUpperTeethCount;
public static int dirtLowerTeethCount;
public static bool isLaserDirt;
public static bool isUpperTeethDirt;
public static bool isLowerTeethDirt;
/// <summary>
/// Set to 0 or 1. A trigger script sets it to 1 on a finished clean, and LevelUp multiplies it by
/// 50.
/// </summary>
public static int isLevelUp;

public static GameObject[] dirt;

    void Awake() {
        dirt = dirtGO;
	}

	// Use this for initialization
	void Start () {
        // Adds the time that passed while away, e.g. a stored 15000 plus a timeDiff of 4000 gives
        // 19000, which Init then treats as dirty.
        PlayerPrefs.SetFloat("UpperTeethDirt_Time", PlayerPrefs.GetFloat("UpperTeethDirt_Time") + TimeCompare.timeDiff);
        PlayerPrefs.SetFloat("LowerTeethDirt_Time", PlayerPrefs.GetFloat("LowerTeethDirt_Time") + TimeCompare.timeDiff);
        PlayerPrefs.SetFloat("TeethLaserDirt_Time", PlayerPrefs.GetFloat("TeethLaserDirt_Time") + TimeCompare.timeDiff);
	}
	
    /// <summary>
    /// Can be called repeatedly. The upper and lower teeth are re-textured on every call, but new
    /// laser dirt is rolled only while isLaserDirt is false, so a round in progress keeps its
    /// objects and its count.
    /// </summary>
    public static void Init()
    {
        upperTeethDirtTime = PlayerPrefs.GetFloat("UpperTeethDirt_Time");
        // The test is strict, so a stored value of exactly 18000 still loads the clean texture.
        if (upperTeethDirtTime > 18000)
        {
            // Charged once, when they turn dirty: Init runs again after meals and brushing.
            BarManager.substractLife = isUpperTeethDirt ? 0f : 0.16666667f;
            isUpperTeethDirt = true;
            CharacterManager.bar.BarLife();
            CharacterManager.characterManager.upperTeeth.SetTexture("_MainTex", Resources.Load("Character/Teeth/UpperTeethDirt", typeof(Texture2D)) as Texture2D);
        }
        else
        {
            CharacterManager.characterManager.upperTeeth.SetTexture("_MainTex", Resources.Load("Character/Teeth/UpperTeeth", typeof(Texture2D)) as Texture2D);
        }
        lowerTeethDirtTime = PlayerPrefs.GetFloat("LowerTeethDirt_Time");
        if (lowerTeethDirtTime > 18000)
        {
            BarManager.substractLife = isLowerTeethDirt ? 0f : 0.16666667f;
            isLowerTeethDirt = true;
            CharacterManager.bar.BarLife();
            CharacterManager.characterManager.lowerTeeth.SetTexture("_MainTex", Resources.Load("Character/Teeth/LowerTeethDirt", typeof(Texture2D)) as Texture2D);
        }
        else
        {
            CharacterManager.characterManager.lowerTeeth.SetTexture("_MainTex", Resources.Load("Character/Teeth/LowerTeeth", typeof(Texture2D)) as Texture2D);
        }
        laserDirtTime = PlayerPrefs.GetFloat("TeethLaserDirt_Time");
        // Laser dirt costs twice the life of one teeth area, and the isLaserDirt guard charges it
        // only once per round.
        if (laserDirtTime > 18000 && !isLaserDirt)
        {
            isLaserDirt = true;
            BarManager.substractLife = 0.33333334f;
            CharacterManager.bar.BarLife();
            dirtLaserCount = 0;
            // Each dirt object gets a 50% chance; with 8 objects about 4 show on average, and the
            // last one shows if all the others stayed hidden, so there is always dirt to clean.
            for (int i = 0; i < dirt.Length; i++)
			{
                random = Random.Range(0, 2);
                if (random == 1 || (i == dirt.Length - 1 && dirtLaserCount == 0)) {
                    NGUITools.SetActive(dirt[i], true);
                    dirtLaserCount++;
                }
			}
        }
        else if (!isLaserDirt)
        {
            for (int i = 0; i < dirt.Length; i++)
            {
                NGUITools.SetActive(dirt[i], false);
                dirtLaserCount = 0;
            }
        }
        // Frees textures that the swaps above left without references.
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Picks the brushing animation when any of the three areas is dirty, and Full otherwise.
    /// </summary>
    public void OnPressBrush() {
        ActiveAnimation.Play(brushAnimation, AnimationOrTween.Direction.Forward);
        brushCollider.enabled = true;
        if (isLaserDirt || isUpperTeethDirt || isLowerTeethDirt)
        {
            AnimationManager.animationManager.TeethBrush();
        }
        else
        {
            AnimationManager.animationManager.Full();
        }
    }

    public void OnReleaseBrush() {
        ActiveAnimation.Play(brushAnimation, AnimationOrTween.Direction.Reverse);
        brushCollider.enabled = false;
    }

    /// <summary>
    /// Same choice as the brush, plus a vacuum sound that OnReleaseLaser stops.
    /// </summary>
    public void OnPressLaser() {
        ActiveAnimation.Play(laserAnimation, AnimationOrTween.Direction.Forward);
        laserCollider.enabled = true;
        Sound.sound.Vacuum();
        if (isLaserDirt || isUpperTeethDirt || isLowerTeethDirt)
        {
            AnimationManager.animationManager.TeethBrush();
        }
        else
        {
            AnimationManager.animationManager.Full();
        }
    }

    public void OnReleaseLaser() {
        Sound.sound.VacuumStop();
        ActiveAnimation.Play(laserAnimation, AnimationOrTween.Direction.Reverse);
        laserCollider.enabled = false;
    }

    public void teethExit()
    {
        LevelUp();
    }

    /// <summary>
    /// Adds 50 level points if a clean finished since the last exit, or 0 otherwise. The flag is
    /// then reset, so repeated exits add nothing.
    /// </summary>
    private void LevelUp()
    {
        LevelManager.addLevel = 50 * isLevelUp;
        LevelManager.BarLevel();
        isLevelUp = 0;
    }

    /// <summary>
    /// Grants 5 coins through Loader. The triggers call it once per finished cleaning.
    /// </summary>
    public static void Reward()
    {
        Loader.coinsAdd = 5;
        Loader.CoinsImmediate();
    }
}
