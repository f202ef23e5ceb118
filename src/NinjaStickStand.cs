/*
 * Moves a stand sideways with half-second DOTween moves, using a screen width computed in Start
 * from the main camera. MoveDistance shifts the stand one screen width left and clears
 * NinjaStickOnClick.isRelease to allow the next stick. It destroys the stand only if it ends
 * beyond minus one screen width, whereas MoveToDestroy destroys it on arrival.
 */
using DG.Tweening;
using UnityEngine;

public class NinjaStickStand : MonoBehaviour
{
    float screenWidth;
    public BoxCollider2D standCollider;
    private void Start()
    {
        // Full view width: twice the aspect times the orthographic half-height.
        screenWidth = 2 * Camera.main.aspect * Camera.main.orthographicSize;
    }
    
    public void Reset()
    {
        float destination = -screenWidth + standCollider.bounds.size.x;
        transform.position = new Vector3(destination, transform.position.y, transform.position.z);
    }
    
    public void MoveToStart()
    {
        float destination = NinjaStickPlayerController.originalPos.x;
        transform.DOMoveX(destination, 0.5f);
    }

    public void MoveToDestroy()
    {
        transform.DOMoveX(-screenWidth, 0.5f).OnComplete(OnDestroy);
    }

    public void MoveDistance(float distance)
    {
        transform.DOMoveX(transform.position.x - screenWidth, 0.5f).OnComplete(CheckDestroy);
        NinjaStickOnClick.isRelease = false;
    }

    void OnDestroy()
    {
        Destroy(gameObject);
    }

    void CheckDestroy()
    {
        // The comparison is strict, so a stand that stops exactly at −screenWidth is kept.
        if (transform.position.x < -screenWidth)
            Destroy(gameObject);
    }
}
