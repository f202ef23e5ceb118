/*
 * Handles washing in the bath. Each sponge entry raises DirtManager.dirtCount and plays bubbles.
 * Once the count is above 1, while the character is dirty and the shower is running, the shower
 * collider triggers one reward: it clears the dirt, levels up, counts the wash, updates the
 * mission and adds a third of the life bar.
 */
using UnityEngine;

public class TriggerBubbleBath : MonoBehaviour 
{
	bool isRewarded;
	public ParticleSystem bubble;

	void OnTriggerEnter (Collider other) 
	{
		if (other.name == "Collider - Sponge")
		{
			// Every entry of the sponge counts, including repeated entries.
			DirtManager.dirtCount ++;
			Sound.sound.Bubble ();
			bubble.Play ();
			if (TutoManager.isTutoEnable)
			{
				// In the tutorial, the shower arrow replaces the sponge arrow after the first
				// sponge hit while dirt remains.
				if (DirtManager.isDirt && DirtManager.dirtCount >= 1)
				{
					NGUITools.SetActive (TutoManager.tuto.arrowShower, true);
					NGUITools.SetActive (TutoManager.tuto.arrowSponge, false);
				} 
				else if (!DirtManager.isDirt || DirtManager.dirtCount >= 1)
				{
					NGUITools.SetActive (TutoManager.tuto.arrowShower, false);
					NGUITools.SetActive (TutoManager.tuto.arrowSponge, false);
				}
			}
		}

		if (other.name == "Particle - Shower" && TriggerShower.isShower)
		{
			AnimationManager.animationManager.Shower ();
		}
	}

	void OnTriggerStay (Collider other) 
	{
		// Needs at least two sponge hits. isRewarded blocks a second reward within the same stay,
		// and OnTriggerExit clears it.
		if (other.name == "Collider - Shower" && TriggerShower.isShower && DirtManager.dirtCount > 1 && !isRewarded && DirtManager.isDirt)
		{
			DirtManager.dirtCount = 0;
			DirtManager.isDirt = false;
			DirtManager.Reward ();
			DirtManager.isLevelUp = 1;
			isRewarded = true;
			if (!TutoManager.isTutoEnable)
			{
				Loader.loader.LoadParticle ();
				Sound.sound.Reward ();
			}
			PlayerPrefs.SetFloat("Dirt_Time", 0);
			PlayerPrefs.SetInt ("washBunny", PlayerPrefs.GetInt("washBunny") + 1);
			MissionsManager.missionsManager.Wash ();
			DirtManager.Init ();
			// BarLife applies and clamps this at once. For example, a life value of 0.5 becomes
			// about 0.833.
			BarManager.addLife = 1f/3f;
			CharacterManager.bar.BarLife ();
		}
	}

	// Delete bubble particle
	void OnTriggerExit (Collider other) 
	{
		isRewarded = false;
		// Cancels a pending DisableBubble before scheduling a new one, so only one stop is pending
		// at a time.
		CancelInvoke ();
		Invoke ("DisableBubble", Random.Range (0f, 0.1f));
	}

	void DisableBubble () 
	{
		bubble.Stop ();
	}
}
