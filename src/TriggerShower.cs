/*
 * Turns the shower on while it is pressed and off on release. The static isShower flag it sets is
 * read by TriggerBubbleBath to decide whether rinsing counts.
 */
using UnityEngine;

public class TriggerShower : MonoBehaviour 
{
	public ParticleSystem showerParticle;
	public Collider showerCollider;
	static public bool wasDragging = false;
	static public bool isShower;

	void OnPress (bool pressed) 
	{
		if (!pressed)
		{
			wasDragging = false;
			showerCollider.enabled = false;
			Sound.sound.ShowerStop ();
			showerParticle.Stop ();
			isShower = false;
		}
		else
		{
			showerCollider.enabled = true;
			Sound.sound.Shower ();
			showerParticle.Play ();
			isShower = true;
			// Go to next step if tuto on
			if (TutoManager.isTutoEnable && DirtManager.dirtCount >= 1)
			{
				// The tutorial moves on to leaving the bathtub only after at least one sponge hit.
				TutoManager.isDirt = false;
				NGUITools.SetActive (TutoManager.tuto.arrowShower, false);
				NGUITools.SetActive (TutoManager.tuto.arrowBathtubQuit, true);
			}
		}
	}

	void OnDrag (Vector2 delta) 
	{
		// Any drag sets this shared flag, and the next release clears it.
		wasDragging = true;
	}
}
