/*
 * Shows the food container while food is dragged, and toggles the excited animation, the animation
 * collider and the tutorial food arrow as the drag starts and ends.
 */
using UnityEngine;

public class DragEat : MonoBehaviour
{
	bool wasDragging;
	
	void OnPress (bool pressed)
	{
		// Only a release that follows a drag ends it; a plain tap changes nothing.
		if (!pressed && wasDragging) {
			AnimationManager.animationManager.foodContainer.enabled = false;
			AnimationManager.animationManager.ExcitingEnd ();
			
			AnimationManager.animationManager.EnableAnimationCollider ();
			
			wasDragging = false;
			
			if (TutoManager.isTutoEnable) {
				NGUITools.SetActive (TutoManager.tuto.arrowFood, true);
			}
		}
	}

	void OnDrag (Vector2 delta)
	{
		AnimationManager.animationManager.foodContainer.enabled = true;
		
		if (BarManager.foodNow < 1) {
			AnimationManager.animationManager.Exciting ();
		}
		
		AnimationManager.animationManager.DisableAnimationCollider ();
		
		wasDragging = true;
		
		if (TutoManager.isTutoEnable) {
			NGUITools.SetActive (TutoManager.tuto.arrowFood, false);
		}
	}
}
