/*
 * Open forwards to TutoManager.tuto.OpenGiftBirth and does nothing else.
 */
using UnityEngine;

public class IntroManager : MonoBehaviour
{
	public void Open ()
	{
		TutoManager.tuto.OpenGiftBirth ();
	}
}
