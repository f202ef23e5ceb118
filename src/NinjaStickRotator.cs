/*
 * Pivot that carries the stick. Reset parks it at the left of the view, Rotate swings it to −90°
 * in 0.25 s and then sends the player across with Go, and Fall swings it to −180°. isRotating
 * stays true while either tween runs.
 */
using DG.Tweening;
using UnityEngine;

public class NinjaStickRotator : MonoBehaviour
{
    public bool isRotating;

    public NinjaStickPlayerController player;

    public GameObject stand;

    public NinjaStickRotator rotatorGO;

    public static NinjaStickRotator rotator;

    private void Start()
    {
        rotator = rotatorGO;
        Reset();
    }
    public void Reset()
    {
        // Minus half the view width, plus half the stand prefab's collider width.
        float destination = -Camera.main.orthographicSize * Camera.main.aspect + stand.GetComponent<BoxCollider2D>().size.x / 2;
        transform.position = new Vector3(destination, transform.position.y, transform.position.z);
    }

    public void Rotate()
    {
        NinjaStickSound.sound.StickRotation();
        ActiveAnimation.Play(player.player, AnimationOrTween.Direction.Forward);
        isRotating = true;
        transform.DORotate(new Vector3(0, 0, -90), 0.25f).OnComplete(OnRotateComplete);
    }

    public void Fall()
    {
        NinjaStickSound.sound.PlayerFall();
        isRotating = true;
        transform.DORotate(new Vector3(0, 0, -180), 0.25f).OnComplete(OnFallComplete);
    }

    void OnRotateComplete()
    {
        NinjaStickSound.sound.StickEnd();
        player.Go();
        isRotating = false;
    }

    void OnFallComplete()
    {
        isRotating = false;
    }
}
