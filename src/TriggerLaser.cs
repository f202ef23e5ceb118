/*
 * Each laser dirt object hides itself on its first laser contact and lowers the shared count. The
 * last one ends the round with a reward, a life gain and a zeroed dirt time.
 */
using UnityEngine;

public class TriggerLaser : MonoBehaviour {

void OnTriggerEnter (Collider other)
{
 // Counts the object only while it is active and enabled, before it hides itself.
 if (other.name == "Collider - Laser" && this.isActiveAndEnabled) {
    Sound.sound.Gift();
    NGUITools.SetActive(this.gameObject, false);
    RemoveDirt();
}
}

void RemoveDirt()
{
    TeethManager.dirtLaserCount--;
    if (TeethManager.isLaserDirt && TeethManager.dirtLaserCount <= 0)
    {
    TeethManager.isLaserDirt = false;
    TeethManager.isLevelUp = 1;
    TeethManager.Reward();
    Loader.loader.LoadParticle();
    Sound.sound.Reward();
    PlayerPrefs.SetFloat("TeethLaserDirt_Time", 0);
    if (TeethManager.isUpperTeethDirt == false && TeethManager.isLowerTeethDirt == false)
    {
        AnimationManager.animationManager.TeethClean();
    }
    BarManager.addLife = 0.33333334f;
    CharacterManager.bar.BarLife();
    PlayerPrefs.SetInt("teethWash", PlayerPrefs.GetInt("teethWash") + 1);
    }
}
}
