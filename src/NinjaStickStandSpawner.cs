using DG.Tweening;
using UnityEngine;

/// <summary>
/// Places the stands: the one under the player and the next one to reach, with a coin pickup under the gap.
/// </summary>
public class NinjaStickStandSpawner : MonoBehaviour
{
	public GameObject stand;
	public GameObject coins;

	public GameObject nextStand;
	GameObject currentStand;

	// Gap between the stands and width of the next one, in world units.
	public float minDistance = 0.5f, maxDistance = 2.5f;
	public float minWidth = 0.7f, maxWidth = 1.5f;

	private void Start()
	{
		currentStand = Spawn(NinjaStickPlayerController.originalPos.x, stand.GetComponent<BoxCollider2D>().size.x);
		SpawnNext();
	}

	public void MoveStands()
	{
		NinjaStickSound.sound.Platform();
		currentStand.GetComponent<NinjaStickStand>().MoveDistance(0);
		nextStand.GetComponent<NinjaStickStand>().MoveToStart();
		currentStand = nextStand;
		SpawnNext();
	}

	void SpawnNext()
	{
		float width = Random.Range(minWidth, maxWidth);
		float gap = Random.Range(minDistance, maxDistance);
		// Measured from the right edge of the stand the player starts from.
		float x = NinjaStickPlayerController.originalPos.x + currentStand.GetComponent<BoxCollider2D>().size.x / 2 + gap + width / 2;
		// Comes in from one screen width to the right.
		nextStand = Spawn(x + 2 * Camera.main.aspect * Camera.main.orthographicSize, width);
		nextStand.transform.DOMoveX(x, 0.5f);
		GameObject coin = NGUITools.AddChild(nextStand, coins);
		coin.transform.position = new Vector3(nextStand.transform.position.x - (width + gap) / 2, coins.transform.position.y, 0);
	}

	GameObject Spawn(float x, float width)
	{
		GameObject go = Instantiate(stand, new Vector3(x, transform.position.y, 0), Quaternion.identity);
		BoxCollider2D box = go.GetComponent<BoxCollider2D>();
		box.size = new Vector2(width, box.size.y);
		return go;
	}
}
