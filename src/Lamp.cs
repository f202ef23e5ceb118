/*
 * Shows and hides the energy-potion offer and a lamp object, driven by static state kept in other
 * managers. CheckEnergy opens the potion panel by playing its animation forward when energy is
 * low, and plays it in reverse to close it once energy recovers. EatPotions closes the panel and
 * grants energy and diamonds.
 */
using System;
using UnityEngine;

public class Lamp : MonoBehaviour {

    public Animation potionVideoAnimation;
    /// <summary>
    /// Static, so every Lamp shares it; here only CheckEnergy reads it, and false keeps the offer
    /// from opening.
    /// </summary>
    public static bool isPotionFree = true;
    
    public GameObject lamp;

    /// <summary>
    /// The lamp is visible only while BarManager reports sleeping.
    /// </summary>
    public void LampOnOff()
    {
        if (BarManager.isSleeping == false)
        {
            NGUITools.SetActive(lamp, false);
        }
        else
        {
            NGUITools.SetActive(lamp, true);
        }
    }

    public void EatPotions()
    { 
        ActiveAnimation.Play(potionVideoAnimation, "Room_Potions", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
        BarManager.addEnergy = 1;
        CharacterManager.bar.BarEnergy();
        AnimationManager.animationManager.Potions();
        Loader.DiamondsImmediate();
    }

    public void CheckEnergy()
    {
        if (!TutoManager.isTutoEnable)
        {
            // For example, energyNow 0.5 opens the offer and 0.51 closes it; the activeSelf checks
            // stop the animation replaying in the direction it already went.
            if (BarManager.energyNow <= 0.5)
            {
                if (isPotionFree && potionVideoAnimation.gameObject.activeSelf == false)
                {
                    ActiveAnimation.Play(potionVideoAnimation, "Room_Potions", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
                }
            }
            else
            {
                if (potionVideoAnimation.gameObject.activeSelf == true)
                {
                    ActiveAnimation.Play(potionVideoAnimation, "Room_Potions", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
                }
            }
        }
    }
}
