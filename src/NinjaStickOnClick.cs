/*
 * Turns press and release input into the stick game's phases through static flags. The first press
 * grows the stick, and releasing stops it. After release, each press made while the player is off
 * a platform flips the player upside down or back. NinjaStickPlayerController reads isReverse for
 * collisions, and NinjaStickStand.MoveDistance clears isRelease to allow the next stick.
 */
using UnityEngine;

public class NinjaStickOnClick : MonoBehaviour  
{
    public NinjaStickStickController stick;

    public NinjaStickRotator rotator;

    public NinjaStickPlayerController player;

    Transform nextStand;

    public static bool isPlaying = false, isRelease, isReverse;

    void Start()
    {
        // Static flags outlive scene reloads, so Start resets them.
        isPlaying = false;
        isRelease = false;
        isReverse = false;
    }
    
    public void Press()
    {
        // Checked before the flip block, so a single press cannot both start the stick and flip
        // the player.
        if (!isPlaying && !isRelease)
        {
            stick.ToScale();
            isPlaying = true;
        }
        if (isRelease && !isPlaying && !NinjaStickPlayerController.isOnPlatform) //Переворачивает игрока
        {
            if (player.transform.localEulerAngles.x == 0)
            {
                player.transform.localEulerAngles = new Vector2(180, 0);
                NinjaStickSound.sound.PlayerRotation();
                isReverse = true;
            }
            else
            {
                NinjaStickSound.sound.PlayerRotation();
                player.transform.localEulerAngles = new Vector2(0, 0);
                isReverse = false;
            }
        }
    }

    public void Release()
    {
        if (isPlaying)
        {
            isRelease = true;
            isPlaying = false;
            stick.StopScale();
        }
    }
}
