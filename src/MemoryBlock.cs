/*
 * Acts as one tile of the memory board. During Prepare, white tiles flip to show their pet, then
 * flip back. During play, a click turns a tile over: a white tile gives a coin and a score through
 * LoaderGame and MemoryGameManager, and any other tile calls Oops and plays the main camera's
 * animation. A click counts only while the manager is started, not preparing and not over. Each
 * tile accepts at most one counted click, because isRotated is cleared only in Start.
 */
using DG.Tweening;
using UnityEngine;

public class MemoryBlock : MonoBehaviour
{
    public bool isWhite;
    bool isRotated;
    public UISprite r;
    public UISprite pet;
    public Animation answerAnims;

    private void Start()
    {
        // Replaces any inspector value of r with the sprite on this object.
        r = GetComponent<UISprite>();
        isRotated = false;
    }
    public void Click()
    {
        if (!isRotated && MemoryGameManager.gameManager.isStarted && !MemoryGameManager.gameManager.isPreparing && !MemoryGameManager.gameManager.isGameOver)
        {
            MemorySound.sound.Click();
            isRotated = true;
            // Fill runs as the rotation begins, so the tile's contents change at the start of the
            // flip.
            transform.DORotate(new Vector3(180, 0, 0), 0.3f, RotateMode.Fast)
              .OnStart(Fill);

            if (isWhite)
            {
                LoaderGame.loaderGame.Coins();
                MemoryGameManager.gameManager.Score();
                ActiveAnimation.Play(answerAnims, "Memory_Good", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);

                // Fill also hides this sprite, but hiding it now takes effect before the tween's
                // first update.
                r.enabled = false;
            }
            else
            {
                MemoryGameManager.gameManager.Oops();
                Camera.main.GetComponent<Animation>().Play();
            }
        }
    }
    void Fill()
    {
        if (isWhite)
        {
            r.enabled = false;
            pet.enabled = true;
        }
        else
        {
            r.enabled = false;
            pet.enabled = false;
        }
    }
    public void Prepare()
    {
        if (isWhite)
        {
            // Timeline: a 0.5 s flip that reveals the pet, a 0.5 s hold, then a 0.5 s flip back.
            // Non-white tiles do nothing here.
            Sequence mySequence = DOTween.Sequence();
            MemorySound.sound.Click();
            mySequence.Append(transform.DORotate(new Vector3(180, 0, 0), 0.5f, RotateMode.Fast)
                .OnStart(Fill)
            );
            mySequence.AppendInterval(0.5f);
            
            // Fires at 1 s, when the sequence starts its flip back; the sequence's OnComplete
            // calls the manager's GameStart again at 1.5 s.
            Invoke("GameStart", 1f);
            mySequence.Append(transform.DORotate(new Vector3(180, 180, 180), 0.5f, RotateMode.Fast)
               .OnStart(ColorRevert)
               .OnComplete(MemoryGameManager.gameManager.GameStart)
           );
        }
    }
    void GameStart()
    {
        ColorRevert();
        MemoryGameManager.gameManager.GameStart();
    }
    public void ToOriginal()
    {
        // Turns the tile back to rotation zero and shows its sprite as the turn begins.
        transform.DORotate(new Vector3(0, 0, 0), 0.5f, RotateMode.Fast)
            .OnStart(ColorRevert);
    }
    void ColorRevert()
    {
        r.enabled = true;
    }
}
