using UnityEngine;

/// <summary>
/// Minigame sound effects shared by every game scene, played through NGUI.
/// </summary>
public class SoundGame : MonoBehaviour
{
    public static SoundGame sound;
    public SoundGame soundGO;
    public AudioClip continueTimer;
    public AudioClip gameOver;
    private void Awake()
    {
        sound = soundGO;
    }
    public void ContinueTimer()
    {
        NGUITools.PlaySound(continueTimer, 1, 1);
    }
    public void GameOver()
    {
        NGUITools.PlaySound(gameOver, 1, 1);
    }
}
