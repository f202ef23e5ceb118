/*
 * Browses the food items the player holds, showing one prefab at a time under Parent; each count
 * is saved in PlayerPrefs under its foodName entry. Init, Next and Previous replace the shown
 * prefab, then ShowNoFoodButton switches to the market prompt when nothing is shown. Eat, called
 * from TriggerEat on a drop, applies the shown item's effect by prefab name, lowers its count and
 * calls Init to refresh the display.
 */
using UnityEngine;

public class Food : MonoBehaviour
{
	/// <summary>
	/// Index in foodName of the shown item; Next and Previous search from here.
	/// </summary>
	internal int foodOrder;
	int items;
	public string[] foodName;
	internal GameObject prefabFood;
	public GameObject Parent;
	public GameObject market;
	public GameObject nextButton;
	public GameObject previousButton;
	public UILabel foodCount;
	internal GameObject particle;
	public GameObject particleParent;

	void Start ()
	{
		items = foodName.Length;
	}

	public void Init ()
	{
		Destroy ();
		
		// Shows the first held item in foodName order; with none held, nothing is spawned.
		for (int a = 0; a < foodName.Length; a++) {
			if (PlayerPrefs.GetInt (foodName [a]) > 0) {
				prefabFood = NGUITools.AddChild (Parent, Resources.Load ("Food/" + foodName [a]) as GameObject);
				foodOrder = a;
				
				foodCount.text = PlayerPrefs.GetInt (foodName [a]).ToString ();
				
				break;
			}
		}
		
		ShowNoFoodButton ();
	}

	public void Next ()
	{
		// Next searches forward for the next owned item; if there is none, the current one stays
		// shown, and foodOrder with it.
		int from = Mathf.Clamp (foodOrder + 1, 0, items);
		
		// Clamp allows from == items, where the loop just does not run.
		for (int a = from; a < foodName.Length; a++) {
			if (PlayerPrefs.GetInt (foodName [a]) > 0) {
				Destroy ();
				prefabFood = NGUITools.AddChild (Parent, Resources.Load ("Food/" + foodName [a]) as GameObject);
				foodOrder = a;
				
				foodCount.text = PlayerPrefs.GetInt (foodName [a]).ToString ();
				break;
			}
		}
		
		ShowNoFoodButton ();
	}

	public void Previous ()
	{
		// Previous searches backward. foodName[from] would go out of range if Previous ran
		// before Start set items.
		int from = Mathf.Clamp (foodOrder - 1, 0, items);
		
		for (int a = from; a >= 0; a--) {
			if (PlayerPrefs.GetInt (foodName [a]) > 0) {
				Destroy ();
				prefabFood = NGUITools.AddChild (Parent, Resources.Load ("Food/" + foodName [a]) as GameObject);
				foodOrder = a;
				
				foodCount.text = PlayerPrefs.GetInt (foodName [a]).ToString ();
				break;
			}
		}
		
		ShowNoFoodButton ();
	}

	public void Eat ()
	{
		// Effects are chosen by the spawned prefab's name. Each potion spawns the star particle,
		// and an Invoke removes it 8 seconds later.
		if (prefabFood.name == "PotionEnergy") {
			AnimationManager.animationManager.Potions ();
			
			LoadParticle ();
			Invoke ("DestroyParticle", 8f);
			
			PlayerPrefs.SetInt (prefabFood.name, PlayerPrefs.GetInt (prefabFood.name) - 1);
			
			BarManager.addEnergy = 1;
			CharacterManager.bar.BarEnergy ();
			
			Init ();
			
		} else if (prefabFood.name == "PotionFood") {
			AnimationManager.animationManager.Potions ();
			
			LoadParticle ();
			Invoke ("DestroyParticle", 8f);
			
			PlayerPrefs.SetInt (prefabFood.name, PlayerPrefs.GetInt (prefabFood.name) - 1);
			
			BarManager.substractFood = 2;
			CharacterManager.bar.BarFood ();
			
			Init ();
			
		} else if (prefabFood.name == "PotionAll") {
			AnimationManager.animationManager.Potions ();
			
			LoadParticle ();
			Invoke ("DestroyParticle", 8f);
			
			PlayerPrefs.SetInt (prefabFood.name, PlayerPrefs.GetInt (prefabFood.name) - 1);
			
			BarManager.addEnergy = 1;
			BarManager.addFood = 1;
			BarManager.addJoy = 1;
			
			CharacterManager.bar.BarFood ();
			CharacterManager.bar.BarEnergy ();
			CharacterManager.bar.BarJoy ();
			
			Init ();

		} else if (prefabFood.name == "PotionBaby") {
			// The growth potions fade the screen out, set Character_Grow to 10 here and to 11 for
			// PotionAdult, and change the model size and scene through AnimationManager.
			Loader.fade.enabled = true;
			Loader.FadeOut ();

			LoadParticle ();
			Invoke ("DestroyParticle", 8f);
			
			PlayerPrefs.SetInt (prefabFood.name, PlayerPrefs.GetInt (prefabFood.name) - 1);
			PlayerPrefs.SetInt ("Character_Grow", 10);

			AnimationManager.animationManager.NoGift ();
			AnimationManager.animationManager.Tall02 ();

			AnimationManager.animationManager.Kitchen ();
			
			Init ();
			
		} else if (prefabFood.name == "PotionAdult") {
			Loader.fade.enabled = true;
			Loader.FadeOut ();
			
			LoadParticle ();
			Invoke ("DestroyParticle", 8f);
			
			PlayerPrefs.SetInt (prefabFood.name, PlayerPrefs.GetInt (prefabFood.name) - 1);
			PlayerPrefs.SetInt ("Character_Grow", 11);

			AnimationManager.animationManager.NoGift ();
			AnimationManager.animationManager.Tall08 ();
			
			AnimationManager.animationManager.Kitchen ();
			
			Init ();
			
		} else {

			// Ordinary food is eaten only while foodNow is under 1.4; otherwise the full animation
			// plays and nothing is used up.
			if (BarManager.foodNow < 1.4f) {
				AnimationManager.animationManager.Eat ();
				// Each meal adds 5000 to all three teeth dirt timers, and TeethManager.Init runs
				// once any of them passes 18000: from 14000, one meal reaches 19000 and triggers
				// it.
				PlayerPrefs.SetFloat ("UpperTeethDirt_Time", PlayerPrefs.GetFloat ("UpperTeethDirt_Time") + 5000);
				PlayerPrefs.SetFloat ("LowerTeethDirt_Time", PlayerPrefs.GetFloat ("LowerTeethDirt_Time") + 5000);
				PlayerPrefs.SetFloat ("TeethLaserDirt_Time", PlayerPrefs.GetFloat ("TeethLaserDirt_Time") + 5000);

				if (PlayerPrefs.GetFloat ("UpperTeethDirt_Time") > 18000 || 
					PlayerPrefs.GetFloat ("LowerTeethDirt_Time") > 18000 || 
					PlayerPrefs.GetFloat ("TeethLaserDirt_Time") > 18000) {
				
					TeethManager.Init ();
				}

				PlayerPrefs.SetInt (prefabFood.name, PlayerPrefs.GetInt (prefabFood.name) - 1);

				// Adds 0.2 food, or 0.5 during the tutorial, which also moves the tutorial on to
				// the bath.
				BarManager.addFood = 0.2f;
				
				if (TutoManager.isTutoEnable) {
					BarManager.addFood = 0.5f;
					
					TutoManager.tuto.OpenBath ();
					NGUITools.SetActive (TutoManager.tuto.arrowFood, false);
				}
				
				// Each meal adds 20 level points.
				LevelUp ();
				CharacterManager.bar.BarFood ();
				
				PlayerPrefs.SetInt ("feeder", PlayerPrefs.GetInt ("feeder") + 1);
				MissionsManager.missionsManager.Feed ();
				
				Init ();
			} else {
				AnimationManager.animationManager.Full ();
			}
		}
	}

	void Destroy ()
	{
		// Removes the shown prefab and unloads assets that are no longer referenced.
		NGUITools.Destroy (prefabFood);
		Resources.UnloadUnusedAssets ();
	}
	
	void ShowNoFoodButton ()
	{
		// Decides by Parent's child count, so any other child of Parent would keep the browse
		// buttons visible.
		if (Parent.transform.childCount == 0) {

			NGUITools.SetActive (market, true);

			NGUITools.SetActive (nextButton, false);
			NGUITools.SetActive (previousButton, false);
			
			foodCount.text = string.Empty;
			
		} else {
			NGUITools.SetActive (market, false);
			NGUITools.SetActive (nextButton, true);
			NGUITools.SetActive (previousButton, true);
		}
	}
	
	void LevelUp ()
	{
		LevelManager.addLevel = 20;
		LevelManager.BarLevel ();
	}
	
	public void LoadParticle ()
	{
		// Only one particle exists at a time: a second potion within 8 seconds reuses it, and the
		// first pending DestroyParticle removes it early.
		if (particle == null) {
			particle = NGUITools.AddChild (particleParent, Resources.Load ("Particles/Particle - Stars") as GameObject);
		}
	}
	
	public void DestroyParticle ()
	{
		NGUITools.Destroy (particle);
		// Clearing the reference lets LoadParticle spawn a new particle; a later pending call then
		// has nothing to remove.
		particle = null;
		
		Resources.UnloadUnusedAssets ();
	}
}
