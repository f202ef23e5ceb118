/*
 * Runs the memory game's rounds. The isPreparing, isStarted and isGameOver flags gate MemoryBlock
 * clicks, and level sets both the number of white tiles (level + 2) and the board size. Score
 * advances the level once every white tile is found. Oops spends one of nine allowed misses, and
 * the third miss within a level drops a level. Level changes go through GoToLevel, which resizes
 * and rebuilds the board after short waits. Running out of misses hands over to LoaderGame's
 * continue menu, and Continue restores the miss budget.
 */
using System.Collections;
using UnityEngine;

public class MemoryGameManager : MonoBehaviour
{
    public bool isPreparing;
    public bool isStarted;
    public bool isGameOver;
    public bool soundOn = true;

    public Transform blockGenerator;
    public int level;
    public int live;
    public int combo;
    public int point;
    public int highestLevel;

    int pointToNext;
    int pointToPrev;

    /// <summary>
    /// Misses left before game over, starting at 9.
    /// </summary>
    int wrong = 9;

    public MemoryGameManager gameManagerGO;
    public static MemoryGameManager gameManager;

    public UILabel livesCount;

    public UISlider livesValue;

    private void Awake()
    {
        gameManager = gameManagerGO;
    }

    void Start()
    {
        pointToNext = 0;
        pointToPrev = 0;
        isStarted = true;
        // Clears any tiles already under the generator before the first build.
        foreach (Transform block in blockGenerator)
        {
            Destroy(block.gameObject);
        }
        MemoryBlockGenerator.blockGenerator.GenerateBlock();
        Lives();
    }
    public void Restart()
    {
        isStarted = true;
        Reset();
        GoNext();
    }
    public void Reset()
    {
        isGameOver = false;
        level = 1;
        live = 3;
        combo = 1;
        point = 0;
        wrong = 9;
        Lives();
    }
    public void Continue()
    {
        isStarted = true;
        isPreparing = false;
        isGameOver = false;
        live = 3;
        wrong = 9;
        Lives();
    }
    Coroutine GoNext()
    {
        return StartCoroutine(GoToLevel(level));
    }
    /// <summary>
    /// The parameter shadows the field and keeps the level passed in by GoNext.
    /// </summary>
    IEnumerator GoToLevel(int level)
    {
        yield return new WaitForSeconds(0.3f);
        pointToNext = 0;
        pointToPrev = 0;
        int boardSize = MemoryBlockGenerator.blockGenerator.boardSize;
        // Shrinks while n*n/2 in integer division exceeds the white-tile count, then adds one, so
        // the board grows by at most one per level. Level 6 on a board of 4: 16/2 = 8 is not more
        // than 8, so the board becomes 5.
        while (boardSize * boardSize / 2 > level + 2)
            boardSize -= 1;

        boardSize += 1;
        MemoryBlockGenerator.blockGenerator.boardSize = boardSize;

        yield return new WaitForSeconds(0.5f);
        MemoryBlockGenerator.blockGenerator.GenerateBlock();
        yield return null;
    }
    public void GameStart()
    {
        isPreparing = false;
    }
    IEnumerator GameOver()
    {
        // Set at once so clicks stop during the one-second wait.
        isGameOver = true;
        yield return new WaitForSeconds(1);
        LoaderGame.loaderGame.ContinueMenu();
        isStarted = false;
        yield return null;
    }
    void Lives()
    {
        // 0.11111111 is about 1/9, so 9 misses left fill the bar and 3 left show about 0.33.
        livesValue.value = 0.11111111f * wrong;
        livesCount.text = wrong.ToString();
    }
    public void Oops()
    {
        wrong--;
        Lives();
        if (wrong <= 0)
        {
            MemorySound.sound.GameOver();
            StartCoroutine(GameOver());
            return;
        }
        // A miss breaks the combo.
        combo = 1;
        pointToPrev++;
        // On the third miss in a level, the level drops but never below 1, and live drops but
        // never below 0. Both counters reset in GoToLevel.
        if (pointToPrev >= 3)
        {
            isPreparing = true;
            if (level > 1)
            {
                level -= 1;
            }
            if (live > 0)
                live -= 1;
            GoNext();
        }
    }
    public void Score()
    {
        // Calls the HUD's Score once per level, so a hit at level 3 adds 3. point gains level ×
        // combo: the third straight hit at level 2 adds 6.
        var increase = (level * combo);
        for (int i = level; i > 0; i--)
        {
            LoaderGame.loaderGame.Score();
        }
        MemorySound.sound.Good();
        combo += 1;
        point += increase;
        pointToNext++;
        // level + 2 hits means every white tile on the board has been found.
        if (pointToNext >= level + 2)
        {
            // Blocks clicks until the next board's reveal finishes.
            isPreparing = true;
            level += 1;
            GoNext();
        }
    }
}
