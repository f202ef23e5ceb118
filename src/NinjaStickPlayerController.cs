/*
 * Moves the player across the stick and decides the outcome. Go slides the player by the stick's
 * width plus an offset, and AliveCheck judges the landing when that tween ends. Inside the next
 * stand, player, stick and rotator reset, the stands advance, and the player earns a score plus
 * one coin, or two coins with the perfect animation near the stand's centre. A miss, or touching a
 * stand while flipped, drops the rotator and player, and the end of the fall opens LoaderGame's
 * continue menu. Continue returns the player unflipped to originalPos.
 */
using DG.Tweening;
using UnityEngine;

public class NinjaStickPlayerController : MonoBehaviour
{
    public Transform background;

    public NinjaStickRotator rotator;

    public NinjaStickStickController stick;
    public BoxCollider2D stickCollider;
    public NinjaStickStandSpawner standSpawner;

    public Animation perfect;
    public Animation player;
    public Animation gameOver;

    public static Vector3 originalPos;
    public bool isGameOver;

    public static bool isOnPlatform = false;

    /// <summary>
    /// Starts at 0.3 only to place the player left of the rotator; Start then replaces it with the
    /// player's distance from the stick.
    /// </summary>
    float goOffset = 0.3f;

    private void Start()
    {
        transform.position = new Vector3(rotator.transform.position.x - goOffset, transform.position.y, transform.position.z);
        goOffset = Mathf.Abs(stick.transform.position.x - transform.position.x);
        // Static so that NinjaStickStand.MoveToStart can use the player's starting x.
        originalPos = transform.position;
    }
    public void Go()
    {
        float stickSize = stickCollider.bounds.size.x;
        // With the player at x 0, a stick 2.5 wide and an offset of 0.3, the target is 2.8.
        float next = transform.position.x + stickSize + goOffset;
        transform.DOMoveX(next, 0.8f).OnComplete(AliveCheck);

        background.DOMoveX(background.transform.position.x - 0.1f, 1);
    }
    void Fall()
    {
        isGameOver = true;
        ActiveAnimation.Play(gameOver, AnimationOrTween.Direction.Forward);
        ActiveAnimation.Play(player, AnimationOrTween.Direction.Forward);
        // Drops the player five orthographic half-heights below its current y.
        float destination = transform.position.y - Camera.main.orthographicSize * 5;
        transform.DOMoveY(destination, 1).OnComplete(GameOver);
    }

    void GameOver()
    {
        LoaderGame.loaderGame.ContinueMenu();
    }
    public void Continue()
    {
        Reset();
        NinjaStickOnClick.isReverse = false;
        NinjaStickOnClick.isRelease = false;
        transform.localEulerAngles = new Vector2(0, 0);
    }
    
    void Reset()
    {
        isGameOver = false;
        transform.DOMove(originalPos, 0.5f);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Coins")
        {
            NinjaStickSound.sound.Coins();
            LoaderGame.loaderGame.CoinsBonus();
            ActiveAnimation.Play(other.GetComponent<Animation>(), "NinjaStick_Coins", AnimationOrTween.Direction.Forward);
        }

        // Instantiated stands carry the "(Clone)" suffix, so the match depends on the prefab's
        // name.
        if (other.name == "stand(Clone)" && NinjaStickOnClick.isReverse)
        {
            rotator.Fall();
            Fall();
        }
        if (other.name == "stand(Clone)" && !NinjaStickOnClick.isReverse)
        {
            isOnPlatform = true;
        }
    }
    void AliveCheck()
    {
        // If the player is already falling, the landing is not judged; only isGameOver is cleared.
        if (!isGameOver)
        {
            GameObject nextStand = standSpawner.nextStand;
            BoxCollider2D standCollider = nextStand.GetComponent<BoxCollider2D>();

            float nextMinX = nextStand.transform.position.x - standCollider.bounds.size.x / 2;
            float nextMaxX = nextStand.transform.position.x + standCollider.bounds.size.x / 2;

          
            if (transform.position.x > nextMinX && transform.position.x < nextMaxX && !NinjaStickOnClick.isReverse)
            {
                Reset();
                stick.Reset();
                rotator.Reset();
                standSpawner.MoveStands();
                // The perfect band runs from 0.1 × width left of the stand's centre to 0.1 × width
                // right of it, the middle 20% of the stand.
                if (transform.position.x > nextStand.transform.position.x - standCollider.bounds.size.x / 2 + standCollider.bounds.size.x / 2.5f &&
                    transform.position.x < nextStand.transform.position.x + standCollider.bounds.size.x / 2 - standCollider.bounds.size.x / 2.5f)
                {
                    LoaderGame.loaderGame.CoinsBonus();
                    perfect.Play();
                    NinjaStickSound.sound.Coins();
                }
                else
                    LoaderGame.loaderGame.Coins();
                NinjaStickGameManager.isGrowable = true;
                LoaderGame.loaderGame.Score();
            }
            else
            {
                rotator.Fall();
                Fall();
            }
        }
        else
        {
            isGameOver = false;
        }
    }
}
