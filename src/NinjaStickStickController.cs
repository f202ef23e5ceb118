using UnityEngine;

/// <summary>
/// The stick on the rotator's child: grows while the press lasts, then the rotator lays it down.
/// </summary>
public class NinjaStickStickController : MonoBehaviour
{
	public NinjaStickRotator rotator;

	// Growth in world units per second.
	public float speed = 4;

	bool isScaling;

	private void Start()
	{
		Reset();
	}

	void Update()
	{
		if (isScaling)
		{
			Vector3 scale = transform.localScale;
			transform.localScale = new Vector3(scale.x, scale.y + speed * Time.deltaTime, scale.z);
		}
	}

	public void ToScale()
	{
		if (NinjaStickGameManager.isGrowable)
		{
			isScaling = true;
			NinjaStickSound.sound.StickGrow();
		}
	}

	public void StopScale()
	{
		isScaling = false;
		// One stick per stand: a landing or Reset allows the next one.
		NinjaStickGameManager.isGrowable = false;
		// The walk starts here, so the player is no longer on a stand.
		NinjaStickPlayerController.isOnPlatform = false;
		rotator.Rotate();
	}

	public void Reset()
	{
		isScaling = false;
		Vector3 scale = transform.localScale;
		transform.localScale = new Vector3(scale.x, 0, scale.z);
		rotator.transform.localEulerAngles = Vector3.zero;
		NinjaStickGameManager.isGrowable = true;
	}
}
