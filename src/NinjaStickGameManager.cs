/*
 * Holds static isGameOver and isGrowable flags that any script can reach, plus an instance score
 * counter.
 */
using UnityEngine;

public class NinjaStickGameManager : MonoBehaviour
{
    public static bool isGameOver, isGrowable = true;

    public int score;
    public int bestScore;

    public void GameOver()
    {
        isGameOver = true;
    }
    public void Score()
    {
        score++;
    }
}
