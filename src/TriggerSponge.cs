/*
 * Controls the tutorial sponge arrow. Any drag hides it, and a release after a drag shows it again
 * only when neither the room arrow nor the shower arrow is active.
 */
using UnityEngine;

public class TriggerSponge : MonoBehaviour 
{
	public DirtManager dirt;
	bool wasDragging;

	void OnPress (bool pressed) 
	{			
		// Go to next step if tuto on
		if (!pressed && wasDragging)
		{
			// A release without a drag does nothing, and the flag is cleared so the next release
			// needs a new drag.
			wasDragging = false;

			if (TutoManager.isTutoEnable)
			{
				if (!TutoManager.tuto.arrowRoom.activeSelf)
				{
					if (!TutoManager.tuto.arrowShower.activeSelf)
					{
						NGUITools.SetActive (TutoManager.tuto.arrowSponge, true);
					}
					else
					{
						NGUITools.SetActive (TutoManager.tuto.arrowSponge, false);
					}
				} 
				else
				{
					NGUITools.SetActive (TutoManager.tuto.arrowSponge, false);
				}
			}
		}
	}

	void OnDrag (Vector2 delta) 
	{
		wasDragging = true;

		// Go to next step if tuto on
		if (TutoManager.isTutoEnable)
		{
			// All three branches hide the sponge arrow, so in the tutorial every drag hides it.
			if (!TutoManager.tuto.arrowRoom.activeSelf)
			{	
				if (!TutoManager.tuto.arrowShower.activeSelf)
				{
					NGUITools.SetActive (TutoManager.tuto.arrowSponge, false);
				}
				else
				{
					NGUITools.SetActive (TutoManager.tuto.arrowSponge, false);
				}
			} 
			else
			{
				NGUITools.SetActive (TutoManager.tuto.arrowSponge, false);
			}
		}
	}
}
