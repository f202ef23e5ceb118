/*
 * Adds elapsed time to a stored dirt timer; past a threshold, Init marks the character dirty, sets
 * a life drain and applies a dirt texture. A bath exit grants level points scaled by isLevelUp.
 */
using UnityEngine;

public class DirtManager : MonoBehaviour
{
	public static int dirtCount = 0;
	public static float dirtTime;
	
	public static bool isDirt = false;

	public static int isLevelUp;
	
	void Start ()
	{	
		// Adds TimeCompare.timeDiff to the saved dirt time each time this object starts.
		PlayerPrefs.SetFloat ("Dirt_Time", PlayerPrefs.GetFloat ("Dirt_Time") + TimeCompare.timeDiff);
	}
	
	public static void Init () {
		dirtTime = PlayerPrefs.GetFloat ("Dirt_Time");
		
		if (dirtTime > 36000) {
			isDirt = true;
			BarManager.substractLife = 1f / 3;
			CharacterManager.bar.BarLife ();
			
			CharacterManager.characterManager.skin.SetTexture ("_Dirt", Resources.Load ("Character/Dirt/Dirt", typeof(Texture2D)) as Texture2D);
			
		} else {
			CharacterManager.characterManager.skin.SetTexture ("_Dirt", null);
		}
		
		Resources.UnloadUnusedAssets ();
	}
	
	public void bathExit ()
	{
		LevelUp ();
	}
	
	void LevelUp ()
	{
		// An isLevelUp of 2 adds 100 level points; resetting it makes a second exit add nothing.
		LevelManager.addLevel = 50 * isLevelUp;
		LevelManager.BarLevel ();

		isLevelUp = 0;
	}

	public static void Reward () 
	{
		Loader.coinsAdd = 5;
		Loader.CoinsImmediate ();
	}
}
