/*
 * Plays the stick game's seven clips through NGUITools at full volume, one method per clip. Awake
 * copies soundGO into the static sound, so callers need Awake to have run first.
 */
using UnityEngine;

public class NinjaStickSound : MonoBehaviour
{
    public static NinjaStickSound sound;
    public NinjaStickSound soundGO;

    public AudioClip coins;
    public AudioClip platform;
    public AudioClip playerFall;
    public AudioClip playerRotation;
    public AudioClip stickGrow;
    public AudioClip stickEnd;
    public AudioClip stickRotation;

    private void Awake()
    {
        sound = soundGO;
    }

    public void Coins()
    {
        NGUITools.PlaySound(coins, 1, 1);
    }

    public void Platform()
    {
        NGUITools.PlaySound(platform, 1, 1);
    }
    
    public void PlayerFall()
    {
        NGUITools.PlaySound(playerFall, 1, 1);
    }

    public void PlayerRotation()
    {
        NGUITools.PlaySound(playerRotation, 1, 1);
    }

    public void StickGrow()
    {
        NGUITools.PlaySound(stickGrow, 1, 1);
    }

    public void StickEnd()
    {
        NGUITools.PlaySound(stickEnd, 1, 1);
    }

    public void StickRotation()
    {
        NGUITools.PlaySound(stickRotation, 1, 1);
    }
}
