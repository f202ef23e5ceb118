using System;
using UnityEngine;

/// <summary>
/// Time the player was away, read from the moment saved in "sysString", and whether today is a new day.
/// </summary>
public class TimeCompare : MonoBehaviour
{
	public static float timeDiff;
	public static bool newDay;

	void Awake()
	{
		Compare();
	}

	void Compare()
	{
		// "sysString" holds DateTime.ToBinary() as decimal text (see PlayerPrefsInit).
		DateTime saved = DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("sysString", DateTime.Now.ToBinary().ToString())));
		timeDiff = Math.Max(0f, (float)(DateTime.Now - saved).TotalSeconds);
		newDay = PlayerPrefs.GetInt("Today") != DateTime.Today.Day;
		PlayerPrefs.SetInt("Today", DateTime.Today.Day);
	}

	public static void Quit()
	{
		PlayerPrefs.SetString("sysString", DateTime.Now.ToBinary().ToString());
	}

	void OnApplicationPause(bool paused)
	{
		if (paused)
		{
			Quit();
		}
		else
		{
			Compare();
		}
	}

	void OnApplicationQuit()
	{
		Quit();
	}
}
