/*
 * Stores the scene's UIPlaySound in a static during Awake so that PlayCustomSound can play it.
 */
using UnityEngine;

public class CustomSound : MonoBehaviour {

	public static UIPlaySound sound;
	public UIPlaySound soundGO;

	void Awake ()
	{
		sound = soundGO;
	}
	
	public static void PlayCustomSound(){
		sound.Play();
	}

}
