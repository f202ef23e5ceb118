/*
 * Plays the character's voice clips and sets voice pitch from its growth stage. Awake publishes
 * the inspector-assigned instance through the static voice, and Start applies pitch once. Sleep,
 * Hungry and WakeUp pick a clip by a number the caller supplies. SleepEntry plays the first sleep
 * clip and schedules IsSleeping for when it ends, and WakeUp cancels that call.
 */
using UnityEngine;
using DG.Tweening;

public class VisitorVoiceManager : MonoBehaviour
{
    public VisitorVoiceManager voiceGO;
    public static VisitorVoiceManager voice;

    public AudioSource character;
    public static string idleNameCharacter;

    public AudioClip[] sleepClip;
    public AudioClip[] hungryClip;
    public AudioClip[] awakeClip;

    void Awake()
    {
        voice = voiceGO;
    }

    void Start()
    {
        Pitch();
    }

    public void Pitch()
    {
        // Stages 1 to 9 lower pitch in steps of 0.025 from 1.1 to 0.9, e.g. stage 3 gives 1.05; 10
        // and 11 give 1.1 and 0.9, and any other stage leaves pitch as it was.
        switch (VisitorAnimationManager.animationManager.grow)
        {
            case 1:
                character.pitch = 1.1f;
                break;
            case 2:
                character.pitch = 1.075f;
                break;
            case 3:
                character.pitch = 1.05f;
                break;
            case 4:
                character.pitch = 1.025f;
                break;
            case 5:
                character.pitch = 1.000f;
                break;
            case 6:
                character.pitch = 0.975f;
                break;
            case 7:
                character.pitch = 0.950f;
                break;
            case 8:
                character.pitch = 0.925f;
                break;
            case 9:
                character.pitch = 0.900f;
                break;
            case 10:
                character.pitch = 1.1f;
                break;
            case 11:
                character.pitch = 0.9f;
                break;
        }
    }

    public void Sleep(int random)
    {
        // Skips playback when the source or its object is inactive; the switch reads sleepClip[1]
        // to [4], so the array needs at least five entries and values outside 1 to 4 play nothing.
        if (character.isActiveAndEnabled)
        {
            switch (random)
            {
                case 1:
                    character.clip = sleepClip[1];
                    character.Play();
                    break;
                case 2:
                    character.clip = sleepClip[2];
                    character.Play();
                    break;
                case 3:
                    character.clip = sleepClip[3];
                    character.Play();
                    break;
                case 4:
                    character.clip = sleepClip[4];
                    character.Play();
                    break;
            }
        }
    }

    public void Hungry(int random)
    {
        // Same pattern as Sleep: hungryClip needs at least five entries, index 0 is never read,
        // and other values are ignored.
        if (character.isActiveAndEnabled)
        {
            switch (random)
            {
                case 1:
                    character.clip = hungryClip[1];
                    character.Play();
                    break;
                case 2:
                    character.clip = hungryClip[2];
                    character.Play();
                    break;
                case 3:
                    character.clip = hungryClip[3];
                    character.Play();
                    break;
                case 4:
                    character.clip = hungryClip[4];
                    character.Play();
                    break;
            }
        }
    }

    public void SleepEntry()
    {
        if(character.isActiveAndEnabled)
        {
            character.clip = sleepClip[1];
            character.Play();
            // Delays the call by the clip length, so IsSleeping fires as the entry clip finishes
            // unless WakeUp cancels it first.
            this.Invoke("IsSleeping" , sleepClip[1].length);
        }
    }

    public void WakeUp(int random)
    {
        if (character.isActiveAndEnabled)
        {
            switch (random)
            {
                case 1:
                    character.clip = awakeClip[1];
                    character.Play();
                    break;
                case 2:
                    character.clip = awakeClip[2];
                    character.Play();
                    break;
            }
            // Cancels the pending IsSleeping whenever the source is active, even if random matched
            // no case; awakeClip needs at least three entries.
            this.CancelInvoke("IsSleeping");
        }
    }
}
