/*
 * Calls food.Eat whenever something is dropped here; the dropped object is ignored.
 */
using UnityEngine;

public class TriggerEat : MonoBehaviour
{
	public Food food;

	void OnDrop (GameObject GO)
	{
		food.Eat ();
	}
}
