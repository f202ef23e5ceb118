/*
 * Holds the game's audio clips and two audio sources, with one method per effect; other scripts
 * reach it through the static sound set in Awake. One-shot effects go through NGUITools.PlaySound
 * at full volume and normal pitch. The vacuum and shower sources are started and stopped
 * explicitly.
 */
using UnityEngine;

public class Sound : MonoBehaviour {

    public static Sound sound;
    public Sound soundGO;

    public AudioSource vacuum;
    public AudioSource shower;

    public AudioClip bonus;
    public AudioClip brushTeeth;
    public AudioClip teethDirt;
    public AudioClip iapPurchase;
    public AudioClip iapCancel;
    
    public AudioClip wheel;
    public AudioClip level;
    public AudioClip babyOrGrow;
    public AudioClip specialOffer;
    public AudioClip reward;
    public AudioClip gift;
    public AudioClip spinWheel;
    public AudioClip[] bubble;
   
    void Awake()
    {
        sound = soundGO;
    }
    public void Vacuum()
    {
        // AudioSource.Play starts the clip over from the beginning, so this check keeps repeated
        // calls from restarting the vacuum sound.
        if(!vacuum.isPlaying)
        vacuum.Play();
    }

    public void VacuumStop()
    {
        vacuum.Stop();
    }

    public void Shower()
    {
        shower.Play();
    }

    public void ShowerStop()
    {
        shower.Stop();
    }

    public void Gift()
    {
        NGUITools.PlaySound(gift, 1f, 1f);
    }
    
    public void Brush()
    {
        NGUITools.PlaySound(brushTeeth, 1f, 1f);
    }

    public void TeethDirt()
    {
        NGUITools.PlaySound(teethDirt, 1f, 1f);
    }

    public void Bubble()
    {
        // Integer Random.Range excludes the upper bound, so it returns 0 to 3, and a bubble plays
        // on about one call in four.
        if (Random.Range(0, 4) == 1)
        {
            // The index is 0, 1 or 2, so only the first three clips ever play, and bubble needs at
            // least three entries.
            NGUITools.PlaySound(bubble[Random.Range(0, 3)], 1f, 1f);
        }
    }

    public void SpecialOffer()
    {
        NGUITools.PlaySound(specialOffer, 1f, 1f);
    }

    public void Level()
    {
        NGUITools.PlaySound(level, 1f, 1f);
    }

    public void Bonus()
    {
        NGUITools.PlaySound(bonus, 1f, 1f);
    }

    public void IAPPurchase()
    {
        NGUITools.PlaySound(iapPurchase, 1f, 1f);
    }

    public void IAPCancel()
    {
        NGUITools.PlaySound(iapCancel, 1f, 1f);
    }

    public void Reward()
    {
        NGUITools.PlaySound(reward, 1f, 1f);
    }

    public void Wheel()
    {
        NGUITools.PlaySound(wheel, 1f, 1f);
    }

    public void BabyOrGrow()
    {
        NGUITools.PlaySound(babyOrGrow, 1f, 1f);
    }
    
    public void SpinWheel()
    {
        NGUITools.PlaySound(spinWheel, 1f, 1f);
    }
}
