using UnityEngine;

/// <summary>
/// Holds the four pet bars. Each value runs from 0 to 1, except food, which may reach 1.5. Statics
/// let other scripts queue changes through the add and substract fields.
/// </summary>
public class BarManager : MonoBehaviour
{	
	// ################################ DIFF ################################ //

	// Base Diff
	public float energyDiffGO;
	public float joyDiffGO;
	/// <summary>
	/// Awake overwrites these statics, so there must be only one BarManager in the scene.
	/// </summary>
	static public float energyDiff = 0;
	static public float joyDiff;
	// Speed (lower is faster)
	public float joySpeed;
	public float foodSpeed;
	public float lifeSpeed;
	public float energySpeed;
	public float joyUp_Speed;
	public float lifeUp_Speed;
	public float energyUp_Speed;

	// ################################ BARS ################################ //

	// Fill Amount (linked with status)
	static public float joyNow;
	static public float foodNow;
	static public float lifeNow;
	static public float energyNow;

	// UISprites GO (for modification)
	public UISprite joyGo;
	public UISprite foodGo;
	public UISprite lifeGo;
	public UISprite energyGo;

	// UISprites
	static public UISprite joy;
	static public UISprite food;
	static public UISprite life;
	static public UISprite energy;

	// UILabel GO (for modification)
	public UILabel joyLabelGo;
	public UILabel foodLabelGo;
	public UILabel lifeLabelGo;
	public UILabel energyLabelGo;

	// UILabel
	static public UILabel joyLabel;
	static public UILabel foodLabel;
	static public UILabel lifeLabel;
	static public UILabel energyLabel;

	// UISprites (plus one) GO (for modification)
	public UISprite joyPercentGo;
	public UISprite foodPercentGo;
	public UISprite lifePercentGo;
	public UISprite energyPercentGo;
	
	// UISprites (plus one)
	static public UISprite joyPercent;
	static public UISprite foodPercent;
	static public UISprite lifePercent;
	static public UISprite energyPercent;

	// BarUp

	internal int joyUp;
	internal int energyUp;
	
	// Bar up/down (linked with interaction)

	static public float substractJoy;
	static public float substractLife;
	static public float substractEnergy;
	static public float substractFood;
	static public float addFood;
	static public float addLife;
	static public float addEnergy;
	static public float addJoy;

	bool isFoodModified;
	bool isLifeModified;
	bool isEnergyModified;
	bool isJoyModified;

	// ############################ SLEEP & PLAY ############################ //

	bool isTired;
	static public bool isSleeping;
	static public bool isPlaying;

	void Awake ()
	{
		// Setting GO into variable
		energyDiff = energyDiffGO;
		joyDiff = joyDiffGO;
		joy = joyGo;
		food = foodGo;
		life = lifeGo;
		energy = energyGo;
		joyLabel = joyLabelGo;
		foodLabel = foodLabelGo;
		lifeLabel = lifeLabelGo;
		energyLabel = energyLabelGo;
		joyPercent = joyPercentGo;
		foodPercent = foodPercentGo;
		lifePercent = lifePercentGo;
		energyPercent = energyPercentGo;
	}

	void Update () 
	{
		// Display the new bar status
		if (food.fillAmount < foodNow - 0.01f)
		{
			food.fillAmount += 0.01f;
			foodLabel.text = Mathf.Round (food.fillAmount *100) + " %";
			if (isFoodModified)
			{
				// NGUI alpha is clamped to the 0 to 1 range, so 255 simply means fully visible.
				foodPercent.alpha = 255f;
			}
		}
		else if (food.fillAmount > foodNow + 0.01f)
		{
			food.fillAmount -= 0.01f;
			foodLabel.text = Mathf.Round (food.fillAmount *100) + " %";
			if (isFoodModified)
			{
				foodPercent.alpha = 255f;
			}
		}

		if (life.fillAmount < lifeNow - 0.01f)
		{
			life.fillAmount += 0.01f;
			lifeLabel.text = Mathf.Round (life.fillAmount *100) + " %";
			if (isLifeModified)
			{
				lifePercent.alpha = 255f;
			}
		}
		else if (life.fillAmount > lifeNow + 0.01f)
		{
			life.fillAmount -= 0.01f;
			lifeLabel.text = Mathf.Round (life.fillAmount *100) + " %";
			if (isLifeModified)
			{
				lifePercent.alpha = 255f;
			}
		}

		if (energy.fillAmount < energyNow - 0.01f)
		{
			energy.fillAmount += 0.01f;
			energyLabel.text = Mathf.Round (energy.fillAmount *100) + " %";
			if (isEnergyModified)
			{
				energyPercent.alpha = 255f;
			}
		}
		else if (energy.fillAmount > energyNow + 0.01f)
		{
			energy.fillAmount -= 0.01f;
			energyLabel.text = Mathf.Round(energy.fillAmount *100) + " %";
			if (isEnergyModified)
			{
				energyPercent.alpha = 255f;
			}
		}

		if (joy.fillAmount < joyNow - 0.01f)
		{
			joy.fillAmount += 0.01f;
			joyLabel.text = Mathf.Round (joy.fillAmount *100) + " %";
			if (isJoyModified)
			{
				joyPercent.alpha = 255f;
			}
		}
		else if (joy.fillAmount > joyNow + 0.01f)
		{
			joy.fillAmount -= 0.01f;
			joyLabel.text = Mathf.Round (joy.fillAmount *100) + " %";
			if (isJoyModified)
			{
				joyPercent.alpha = 255f;
			}
		}
	}

	public void Init () 
	{
		//If Tuto is off, Load status
		if (!TutoManager.isTutoEnable)
		{
			foodNow = PlayerPrefs.GetFloat ("Character_BarFood");
			joyNow = PlayerPrefs.GetFloat ("Character_BarJoy");
			energyNow = PlayerPrefs.GetFloat ("Character_BarEnergy");
			// 0, 1/6, 2/6, 4/6, 5/6 or 100% depend on clean compute
			if (DirtManager.isDirt)
			{
				// Life is built from clean-state parts, in sixths: body 2, each set of teeth 1,
				// laser 2. A clean pet scores 2+1+1+2 = 6/6, and a dirty body with everything else
				// clean scores 4/6.
				lifeNow = 0f; // 0%, so never clean
			}
			else
			{
				lifeNow = 2f/6f; // At least one dirt
			}
			if (!TeethManager.isUpperTeethDirt ) lifeNow += 1f/6f; // one dirt clean
			if (!TeethManager.isLowerTeethDirt ) lifeNow += 1f/6f; // two dirt clean
			if (!TeethManager.isLaserDirt) lifeNow += 2f/6f; // three dirt clean
		}

		if (PlayerPrefs.GetInt ("Character_IsPlaying") == 1)
		{
			isPlaying = true;
		}
		
		if (PlayerPrefs.GetInt ("Character_IsSleeping") == 1)
		{
			isSleeping = true;
			energyUp = 1;
		}
		
		// Cancel regen, withdrawal and save loops and reset it
		CancelInvoke ("BarJoy");
		CancelInvoke ("BarFood");
		CancelInvoke ("BarLife");
		CancelInvoke ("BarEnergy");
		CancelInvoke ("SaveBar");
		InvokeRepeating ("BarJoy", 0f, 1f);
		InvokeRepeating ("BarFood", 0f, 1f);
		InvokeRepeating ("BarLife", 0f, 1f);
		InvokeRepeating ("BarEnergy", 0f, 1f);
		InvokeRepeating ("SaveBar", 10f, 10f);

		// Save the moment when player come back
		PlayerPrefs.SetFloat ("Character_TimeDiff", 0);

		// Take previous diff, and if there's no diff, take base diff
		joyDiff = PlayerPrefs.GetFloat ("Character_JoyDiff", joyDiff);
		energyDiff = PlayerPrefs.GetFloat ("Character_EnergyDiff", energyDiff);

		// Calcul the bonus and the malus
		foodNow = Mathf.Clamp (foodNow - TimeCompare.timeDiff/foodSpeed, 0f, 1.5f);

		if (!isSleeping)
		{
			energyNow = Mathf.Clamp (energyNow - TimeCompare.timeDiff/energySpeed, 0f, 1f);
		}
		else
		{
			energyNow = Mathf.Clamp (energyNow + TimeCompare.timeDiff/energyUp_Speed, 0f, 1f);
		}

		if (!isPlaying)
		{
			joyNow = Mathf.Clamp (joyNow - TimeCompare.timeDiff/joySpeed, 0f, 1f);
		}
		else
		{
			joyNow = Mathf.Clamp (joyNow + TimeCompare.timeDiff/joyUp_Speed, 0f, 1f);
		}

		// If it was playing, give bonus
		if (isPlaying)
		{
			// If the player is here when bonus animation is finish
			LevelManager.LevelUp ();
			
			IsPlayingFalse ();
			
			// Sleeping and playing can both be set at once, so each gives its own LevelUp.
			if (isSleeping) // Because you can sleep and play the same time, put the playing bonus in addition of sleeping bonus
			{
				LevelManager.LevelUp ();
				
				IsSleepingFalse ();
			}
		}
	}

	void LevelUp ()
	{
		LevelManager.addLevel = 10;
		LevelManager.BarLevel ();
	}

	// At character init ONLY
	public void InitCharacter ()
	{
		BarJoy ();
		BarFood ();
		BarEnergy ();
		BarLife ();
	}

	static public void IsPlayingFalse ()
	{
		PlayerPrefs.SetInt ("Character_IsPlaying", 0);
		isPlaying = false;
	}

	static public void IsPlayingTrue ()
	{
		PlayerPrefs.SetInt ("Character_IsPlaying", 1);
		isPlaying = true;
	}

	static public void IsSleepingTrue ()
	{
		PlayerPrefs.SetInt ("Character_IsSleeping", 1);
		isSleeping = true;
	}

	static public void IsSleepingFalse ()
	{
		PlayerPrefs.SetInt ("Character_IsSleeping", 0);
		isSleeping = false;
	}

	// ################################ LOOPS ################################# //

	public void BarJoy () 
	{
		// Bar Up/Down (according to the moment, BarUp or BarDown)
		if (joyUp == 1)
		{
			// Each one-second tick moves the bar by 1/speed. A speed of 600 therefore takes 600
			// ticks to cross the full bar.
			joyNow = Mathf.Clamp (joyNow + 1/joyUp_Speed, 0, 1);
		}
		else
		{
			joyNow = Mathf.Clamp (joyNow - 1/joySpeed, 0, 1);
		}
		// If there is an interaction before
		joyNow = Mathf.Clamp (joyNow + addJoy - substractJoy, 0, 1);

		// Modify bar if an interaction has been done
		if (addJoy != 0f || substractJoy != 0f)
		{
			CancelInvoke ("JoyModified");
			isJoyModified = true;
			addJoy = 0f;
			substractJoy = 0f;
			// Keeps the "+" indicator visible for 3 seconds. CancelInvoke restarts that timer each
			// time another interaction arrives.
			Invoke ("JoyModified", 3);
			BarJoy ();
		}
	}

	public void BarFood () 
	{
		AnimationManager.animationManager.Fat ();
		
		// Bar Down
		foodNow = Mathf.Clamp (foodNow - 1/foodSpeed, 0, 1.5f);

		// If there is an interaction before
		foodNow = Mathf.Clamp (foodNow + addFood - substractFood, 0, 1.5f);
		
		// Modify bar if an interaction has been done
		if (addFood != 0f || substractFood != 0f)
		{
			CancelInvoke ("FoodModified");
			isFoodModified = true;
			substractFood = 0f;
			addFood = 0f;
			Invoke ("FoodModified", 3);
			BarFood ();
		}
	}

	public void BarLife () 
	{	
		// If there is an interaction before
		lifeNow = Mathf.Clamp (lifeNow + addLife - substractLife, 0, 1);

		// Modify bar if an interaction has been done
		if (addLife != 0f || substractLife != 0f)
		{
			CancelInvoke ("LifeModified");
			isLifeModified = true;
			addLife = 0f;
			substractLife = 0f;
			Invoke ("LifeModified", 3);
			BarLife ();
		}
	}

	public void BarEnergy () 
	{
		// Bar Up/Down (according to the moment, BarUp or BarDown)
		if (energyUp == 1)
		{
			energyNow = Mathf.Clamp (energyNow + 1/energyUp_Speed, 0, 1);
		}
		else
		{
			energyNow = Mathf.Clamp (energyNow - 1/energySpeed, 0, 1);
		}
		
		// If there is an interaction before
		energyNow = Mathf.Clamp (energyNow + addEnergy - substractEnergy, 0, 1);

		// Modify bar if an interaction has been done
		if (addEnergy != 0f || substractEnergy != 0f)
		{
			CancelInvoke ("EnergyModified");
			isEnergyModified = true;
			addEnergy = 0f;
			substractEnergy = 0f;
			Invoke ("EnergyModified", 3);
			BarEnergy ();
		}
	}

	public void Sleep () 
	{
		// Sleep only if tuto off
		if (!TutoManager.isTutoEnable)
		{
			if (isSleeping)
			{
				LevelManager.LevelUp ();
				
				IsSleepingFalse ();
				energyUp = 0;
			}
			else
			{
				IDManager.ShowAdsImmediate ();

				// Save moment when player put sleeping
				energyDiff = energyNow;
				PlayerPrefs.SetFloat ("Character_EnergyDiff", energyDiff);
				
				IsSleepingTrue ();
				energyUp = 1;
			}
		}
		// Display next tuto step if tuto on
		else
		{
			TutoManager.tuto.OpenHome ();
		}
	}

	public void AwakeIfSleep ()
	{
		// If character go to sleep, wake him up at the door closing
		if (!TutoManager.isTutoEnable && isSleeping)
		{
			LevelManager.LevelUp ();
			
			IsSleepingFalse ();
		}
	}
	
	// Start playing and save the joy at this moment
	static public void Play ()
	{
		IsPlayingTrue ();
		IsSleepingFalse ();
		
		PlayerPrefs.SetFloat ("Character_JoyDiff", joyNow);
	}

	// Show what interaction is available
	public void TooTiredToPLay ()
	{
		// At 0.3 or below the pet counts as tired and both hint objects are shown.
		if (energyNow > 0.3f)
		{
			isTired = false;
		}
		else
		{
			isTired = true;
		}
		
		if (isTired)
		{
			NGUITools.SetActive (Loader.loader.tutoGame, true);
			NGUITools.SetActive (Loader.loader.tutoAchievement, true);
		}
		else
		{
			NGUITools.SetActive (Loader.loader.tutoGame, false);
			NGUITools.SetActive (Loader.loader.tutoAchievement, false);
		}
	}

	// ################################# JOY ################################# //

	public void CuddleJoy ()
	{
		// Gives +0.1 joy every second until StopCuddleJoy is called. LevelUp is only granted while
		// joy is under 0.9.
		InvokeRepeating ("AddJoy", 0f, 1f);
	}

	void AddJoy ()
	{
		if (joyNow < 0.9f)
		{
			LevelUp ();
		}
		addJoy = 0.1f;
		BarJoy ();
	}

	public void StopCuddleJoy ()
	{
		CancelInvoke ("AddJoy");
	}
	

	void FoodModified () 
	{
		foodPercent.alpha = 0f;
		isFoodModified = false;
	}

	void JoyModified () 
	{
		joyPercent.alpha = 0f;
		isJoyModified = false;
	}

	void EnergyModified () 
	{
		energyPercent.alpha = 0f;
		isEnergyModified = false;
	}

	void LifeModified () 
	{
		lifePercent.alpha = 0f;
		isLifeModified = false;
	}

	// ############################ SAVE & ERROR ############################ //

	static public void Quit ()
	{
		IsPlayingFalse ();

		// Save the status
		PlayerPrefs.SetFloat ("Character_BarFood", foodNow);
		PlayerPrefs.SetFloat ("Character_BarJoy", joyNow);
		PlayerPrefs.SetFloat ("Character_BarEnergy", energyNow);
	}

	void OnApplicationPause (bool paused)
	{
		// Pausing saves the bars and resuming runs Init again, which applies the time away through
		// TimeCompare.timeDiff.
		if (paused)
		{
			// If close game, save status
			Quit ();
		}
		if (!paused)
		{
			// If back, Init all
			Init ();
		}
	}

	void SaveBar ()
	{
		// If the game stop, save the status
		PlayerPrefs.SetFloat ("Character_BarFood", foodNow);
		PlayerPrefs.SetFloat ("Character_BarJoy", joyNow);
		PlayerPrefs.SetFloat ("Character_BarEnergy", energyNow);
	}
}
