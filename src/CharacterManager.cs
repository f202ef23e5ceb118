/*
 * Drives the pet's on-screen character. On load it publishes its own instance and the bar's
 * through static fields, blanks the texture slots of the character's materials and unloads assets
 * nothing references any more. Start then runs Init, which initialises the dirt, teeth and bar
 * managers, shows the character and starts the living animation. While BarManager.isSleeping is
 * true, the sleep methods swap the character for the onomatopee object and back, and PetSleepShow
 * also starts the sleep animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterManager : MonoBehaviour {

	[Header("CHARACTER-----------------------------------------")]
	public GameObject characterBG;
	public GameObject character;
	public Material skin;
	public Material eyes;
	public Material shoes;
	public Material collar;
	public Material dress;
	public Material ears;
	public Material glasses;
	public Material hairs;
	public Material hats;
	public Material extra;
	public Material upperTeeth;
	public Material lowerTeeth;
	public GameObject onomatopee;


    public static BarManager bar;
    public BarManager barGO;
    public CharacterManager characterManagerGO;
    public static CharacterManager characterManager;
    public Custom custom;


	void Awake () {

        // The static copies are set in Awake, so other scripts' Start code, which runs after every
        // Awake in the scene, can already reach CharacterManager.characterManager and
        // CharacterManager.bar.
        characterManager = characterManagerGO;
        bar = barGO;

		// Clearing every texture slot drops the materials' references, so the following
		// Resources.UnloadUnusedAssets can release those textures.
		skin.SetTexture("_Skin", null);
		skin.SetTexture("_Dirt", null);
		skin.SetTexture("_Outfit", null);
		skin.SetTexture("_Painting", null);
		skin.SetTexture("_Cheek", null);
		skin.SetTexture("_LipStick", null);
		skin.SetTexture("_Eye", null);
		skin.SetTexture("_EyeLid", null);
		skin.SetTexture("_ShadowHat", null);
		eyes.SetTexture("_MainTex", null);
		shoes.SetTexture("_MainTex", null);
		collar.SetTexture("_MainTex", null);
		dress.SetTexture("_MainTex", null);
		ears.SetTexture("_MainTex", null);
		glasses.SetTexture("_MainTex", null);
		hairs.SetTexture("_MainTex", null);
		hats.SetTexture("_MainTex", null);
		extra.SetTexture("_MainTex", null);
		Resources.UnloadUnusedAssets();
	}

	void Start () {
		Init();
	}

	public void Init () {
        
		DirtManager.Init();
		TeethManager.Init();
        bar.Init();
		
		NGUITools.SetActive(character,true);
		
		AnimationManager.animationManager.Living();

		// This is checked after bar.Init, so a sleeping pet starts with the onomatopee object
		// shown in place of the character that was activated just above.
		if (BarManager.isSleeping) {
			NGUITools.SetActive(onomatopee,true);
			NGUITools.SetActive(character,false);
		}
	}




	public void PetSleepHide () {
		if (BarManager.isSleeping) {
			NGUITools.SetActive(onomatopee,true);
			NGUITools.SetActive(character,false);
		}
	}

		

	public void HideZzz () {
		NGUITools.SetActive(onomatopee,false);
	}

	public void AwakeIfSleep () {
		if (BarManager.isSleeping) {
			NGUITools.SetActive(onomatopee,false);
			NGUITools.SetActive(character,true);
		}
	}



	public void PetSleepShow () {
		if (BarManager.isSleeping) {
			NGUITools.SetActive(onomatopee,false);
			if (!AnimationManager.isSleeping) {
				AnimationManager.animationManager.SleepEntry();
			}
		}
		NGUITools.SetActive(character,true);
	}


}
