/*
 * Each brush trigger counts brush entries for the upper or lower side, chosen by whether its
 * object name contains Up or Down, as long as that side is dirty. When the shared counter passes
 * 10 on a trigger whose name contains Right, the stored time for that side is zeroed. Init then
 * reloads the clean texture, life is restored, and CheckReward pays out once both sides are clean.
 */
using UnityEngine;

public class TriggerBrush : MonoBehaviour {

bool isRewarded = false;
public ParticleSystem bubble;

void OnTriggerEnter (Collider other)
{
 if (other.name == "Collider - Brush") {
   if (this.name.Contains("Up") && TeethManager.isUpperTeethDirt) {
    bubble.Play();
    Sound.sound.Brush();
    TeethManager.dirtUpperTeethCount++;
    if ( TeethManager.dirtUpperTeethCount > 10 && TeethManager.isUpperTeethDirt && this.name.Contains("Right")) // right one is the last switch
    {
    PlayerPrefs.SetFloat("UpperTeethDirt_Time", 0);
    // Init runs while the dirty flag is still true, so with the time at 0 it loads the clean
    // texture without charging life. The flag is cleared just after, and CheckReward then sees
    // this side as clean.
    TeethManager.Init();
    TeethManager.isUpperTeethDirt = false;
    CheckReward();
    BarManager.addLife = 0.16666667f;
    CharacterManager.bar.BarLife();
    }
   } else if (this.name.Contains("Down") && TeethManager.isLowerTeethDirt) {
    TeethManager.dirtLowerTeethCount++;
    bubble.Play();
    Sound.sound.Brush();
    if ( TeethManager.dirtLowerTeethCount > 10 && TeethManager.isLowerTeethDirt && this.name.Contains("Right")) // right one is the last switch
    {
    PlayerPrefs.SetFloat("LowerTeethDirt_Time", 0);
    TeethManager.Init();
    TeethManager.isLowerTeethDirt = false;
    CheckReward();
    BarManager.addLife = 0.16666667f;
    CharacterManager.bar.BarLife();
    }
   }
 }
}

/// <summary>
/// Any collider leaving stops the bubbles and lets this trigger reward again on its next entry.
/// </summary>
void OnTriggerExit (Collider other)
{
    bubble.Stop();
    isRewarded = false;
}

/// <summary>
/// isRewarded is per trigger instance, so each brush trigger object gives the reward at most once
/// while the brush stays on it.
/// </summary>
void CheckReward ()
{
    if (TeethManager.isLowerTeethDirt == false && TeethManager.isUpperTeethDirt == false && isRewarded == false)
    {
        TeethManager.dirtLowerTeethCount = 0;
        TeethManager.dirtUpperTeethCount = 0;
        TeethManager.isLevelUp = 1;
        TeethManager.Reward();
        isRewarded = true;
        Loader.loader.LoadParticle();
        Sound.sound.Reward();
        if (!TeethManager.isLaserDirt)
        {
            AnimationManager.animationManager.TeethClean();
        }
        PlayerPrefs.SetInt("teethWash", PlayerPrefs.GetInt("teethWash") + 1);
    }
}

}
