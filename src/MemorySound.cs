/*
 * Plays the memory game's three clips through NGUITools at full volume; other scripts reach this
 * component through the static sound set in Awake.
 */
using UnityEngine;

public class MemorySound : MonoBehaviour
{
    public static MemorySound sound;
    public MemorySound soundGO;
    public AudioClip gameOver;
    public AudioClip good;
    public AudioClip click;
    private void Awake()
    {
        sound = soundGO;
    }
    public void GameOver()
    {
        NGUITools.PlaySound(gameOver, 1f, 1f);
    }
    public void Click()
    {
        NGUITools.PlaySound(click, 1, 1);
    }
    public void Good()
    {
        NGUITools.PlaySound(good, 1, 1);
    }
}
