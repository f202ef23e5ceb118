/*
 * Builds a visiting pet's scene: a random level and random stats, the matching animations and bar
 * display, and room furniture loaded from Resources. Each manager copies its inspector references
 * into static fields in Awake, and the managers reach each other only through those statics, so
 * those Awakes must have run before any Init that reads them. At Start,
 * VisitorCharacterManager.Init randomizes the bars, chooses dirt, shows the character and plays
 * the living-room placement, while VisitorCustom builds the living-room furniture. After that, the
 * animation manager polls the bar values on timers to pick idle, sleep and hunger animations.
 * There are two separate isSleeping flags: VisitorBarManager's marks the visit as asleep, and
 * VisitorAnimationManager's follows the animator's sleep toggle.
 */
using System;
using UnityEngine;

/// <summary>
/// Instantiates one living-room left-side prefab as a child of Parent, choosing the variant by the
/// static random. The seven furniture classes below follow the same pattern, each with its own
/// Resources folder.
/// </summary>
public class VisitorLivingLeft : MonoBehaviour
{
	public GameObject Parent;
	private GameObject Prefab;
	public int[] levelRequired;

	/// <summary>
	/// Static, so one value is shared by every instance of this class. With the default of 1 the
	/// path is Custom/Living/Left/Left_1.
	/// </summary>
	public static int random = 1;

	public void Create()
	{
		// Guards against a second instance: calling Create repeatedly keeps the first child and
		// loads nothing more.
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent,
				Resources.Load("Custom/Living/Left/Left_" + random) as GameObject);
		}
	}


	public void Destroy()
	{
		// The field is left pointing at the destroyed object. A later Create builds it again only
		// because Unity's null comparison reports a destroyed object as null.
		NGUITools.Destroy(Prefab);
	}
}

public class VisitorLivingRight : MonoBehaviour
{
	public GameObject Parent;
	private GameObject Prefab;
	public int[] levelRequired;

	/// <summary>
	/// Shared by all instances. By default it resolves to Custom/Living/Right/Right_1.
	/// </summary>
	public static int random = 1;

	public void Create()
	{
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent,
				Resources.Load("Custom/Living/Right/Right_" + random) as GameObject);
		}
	}


	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
	}
}

public class VisitorLivingSky : MonoBehaviour
{
	public GameObject Parent;
	private GameObject Prefab;
	public int[] levelRequired;

	/// <summary>
	/// Shared by all instances. By default it resolves to Custom/Living/Sky/Sky_1.
	/// </summary>
	public static int random = 1;

	public void Create()
	{
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Living/Sky/Sky_" + random) as GameObject);
		}
	}


	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
	}
}

public class VisitorRoomBed : MonoBehaviour
{
	public GameObject Parent;
	private GameObject Prefab;
	public int[] levelRequired;

	/// <summary>
	/// Shared by all instances. By default it resolves to Custom/Room/Bed/Bed_1.
	/// </summary>
	public static int random = 1;

	public void Create()
	{
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Room/Bed/Bed_" + random) as GameObject);
		}
	}


	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
	}
}

public class VisitorRoomBedside : MonoBehaviour
{
	public GameObject Parent;
	private GameObject Prefab;
	public int[] levelRequired;

	/// <summary>
	/// Shared by all instances. By default it resolves to Custom/Room/Bedside/Bedside_1.
	/// </summary>
	public static int random = 1;

	public void Create()
	{
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent,
				Resources.Load("Custom/Room/Bedside/Bedside_" + random) as GameObject);
		}
	}


	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
	}
}

public class VisitorRoomLamp : MonoBehaviour
{
	public GameObject Parent;
	private GameObject Prefab;
	public int[] levelRequired;

	/// <summary>
	/// Shared by all instances. By default it resolves to Custom/Room/Lamp/Lamp_1.
	/// </summary>
	public static int random = 1;

	public void Create()
	{
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Room/Lamp/Lamp_" + random) as GameObject);
		}
	}


	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
	}
}

public class VisitorRoomPillow : MonoBehaviour
{
	public GameObject Parent;
	private GameObject Prefab;
	public int[] levelRequired;

	/// <summary>
	/// Shared by all instances. By default it resolves to Custom/Room/Pillow/Pillow_1.
	/// </summary>
	public static int random = 1;

	public void Create()
	{
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent,
				Resources.Load("Custom/Room/Pillow/Pillow_" + random) as GameObject);
		}
	}


	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
	}
}

public class VisitorRoomWall : MonoBehaviour
{
	public GameObject Parent;
	private GameObject Prefab;
	public int[] levelRequired;

	/// <summary>
	/// Shared by all instances. By default it resolves to Custom/Room/Wall/Wall_1.
	/// </summary>
	public static int random = 1;

	public void Create()
	{
		if (Prefab == null)
		{
			Prefab = NGUITools.AddChild(Parent, Resources.Load("Custom/Room/Wall/Wall_" + random) as GameObject);
		}
	}


	public void Destroy()
	{
		NGUITools.Destroy(Prefab);
	}
}

/// <summary>
/// Drives the pet's Animator from the level and bar values, and plays the placement clip for each
/// room according to the growth stage.
/// </summary>
public class VisitorAnimationManager : MonoBehaviour
{
	/// <summary>
	/// Animator fed with the float parameters GROW, IDLE, AWAKE, SLEEP and HUNGRY, plus the
	/// matching triggers set in the methods below.
	/// </summary>
	public Animator clip;

	/// <summary>
	/// Legacy Animation component whose clips (Living1, Kitchen3 and so on) are started through
	/// ActiveAnimation by the room methods.
	/// </summary>
	public Animation placement;

	public SkinnedMeshRenderer fat;

	public SkinnedMeshRenderer fatDress;

	/// <summary>
	/// Toggled only by SleepEntry and cleared by Quit. This flag is separate from
	/// VisitorBarManager.isSleeping.
	/// </summary>
	public static bool isSleeping;

	public VisitorAnimationManager animationManagerGO;

	/// <summary>
	/// Static handle that other classes use to call this manager. It is filled in Awake from the
	/// inspector field above.
	/// </summary>
	public static VisitorAnimationManager animationManager;

	/// <summary>
	/// The last variant number drawn. It is shared statically and passed to the voice manager so
	/// sound and animation match.
	/// </summary>
	public static int random;

	string idleName;

	void Awake()
	{
		animationManager = animationManagerGO;
		// Init reads VisitorLevelManager.currentLevel, so it depends on VisitorLevelManager.Awake
		// having run first. Otherwise currentLevel is still 0 and grow becomes 1.
		Init();
	}

	public static void Quit()
	{
		// Resets only the animator-side flag; VisitorBarManager.isSleeping is left unchanged.
		isSleeping = false;
	}

	void Init()
	{
		NoGift();

		// Level bands of five map to growth stages 1 to 8. For example, level 12 fails the <=5 and
		// <=10 tests and passes <=15, so grow is 3; any level above 35 gives 8.
		if (VisitorLevelManager.currentLevel <= 5)
		{
			grow = 1;
			clip.SetFloat("GROW", 1);
		}
		else if (VisitorLevelManager.currentLevel <= 10)
		{
			grow = 2;
			clip.SetFloat("GROW", 2);
		}
		else if (VisitorLevelManager.currentLevel <= 15)
		{
			grow = 3;
			clip.SetFloat("GROW", 3);
		}
		else if (VisitorLevelManager.currentLevel <= 20)
		{
			grow = 4;
			clip.SetFloat("GROW", 4);
		}
		else if (VisitorLevelManager.currentLevel <= 25)
		{
			grow = 5;
			clip.SetFloat("GROW", 5);
		}
		else if (VisitorLevelManager.currentLevel <= 30)
		{
			grow = 6;
			clip.SetFloat("GROW", 6);
		}
		else if (VisitorLevelManager.currentLevel <= 35)
		{
			grow = 7;
			clip.SetFloat("GROW", 7);
		}
		else
		{
			grow = 8;
			clip.SetFloat("GROW", 8);
		}

		// InitIdleAll runs at once and then every 5 seconds, so the idle pose follows bar changes.
		// RandomAnimation waits 3 seconds, then repeats every 10.
		InvokeRepeating("InitIdleAll", 0f, 5f);
		InvokeRepeating("RandomAnimation", 3f, 10f);
	}

	/// <summary>
	/// Chooses the idle pose. Low energy wins over joy, and both joy tests below 0.35 give pose 3.
	/// For example, energy 0.6 with joy 0.4 skips the first three tests and sets IDLE to 2.
	/// </summary>
	public void InitIdleAll()
	{
		if (VisitorBarManager.energyNow < 0.35f)
		{
			clip.SetFloat("IDLE", 5);
			return;
		}

		if (VisitorBarManager.joyNow < 0.1f)
		{
			clip.SetFloat("IDLE", 3);
			return;
		}

		if (VisitorBarManager.joyNow < 0.35f)
		{
			clip.SetFloat("IDLE", 3);
			return;
		}

		if (VisitorBarManager.joyNow < 0.5)
		{
			clip.SetFloat("IDLE", 2);
			return;
		}

		{
			clip.SetFloat("IDLE", 1);
		}
	}

	/// <summary>
	/// Works as a toggle. A call while asleep plays one of the wake-up variants; otherwise it
	/// starts sleeping. Callers that need sleep must therefore check isSleeping first.
	/// </summary>
	public void SleepEntry()
	{
		if (isSleeping)
		{
			isSleeping = false;
			// The integer Range excludes its upper bound, so the wake variant is 1 or 2.
			random = UnityEngine.Random.Range(1, 3);
			clip.SetFloat("AWAKE", random);
			clip.SetTrigger("AWAKE_ANY_STATE");
			VisitorVoiceManager.voice.WakeUp(random);
			return;
		}

		isSleeping = true;
		clip.SetTrigger("SLEEP_ENTRY");
	}

	void RandomAnimation()
	{
		// Skips random reactions while asleep, and while animator layer 1 is still playing the
		// wake-up state, so they cannot cut it off.
		if (!isSleeping && !clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.AWAKE"))
		{
			// When both sleepy and hungry, a coin flip picks one. coin is 0 or 1, so the coin == 1
			// test always holds when coin is non-zero. Variants are 1..4.
			if (VisitorBarManager.energyNow < 0.5 && VisitorBarManager.foodNow < 0.7f)
			{
				// This branch picks exactly one of the two reactions. When neither threshold
				// holds, nothing is triggered this tick.
				int coin = UnityEngine.Random.Range(0, 2);
				if (coin != 0)
				{
					if (coin == 1)
					{
						random = UnityEngine.Random.Range(1, 5);
						clip.SetFloat("HUNGRY", random);
						clip.SetTrigger("HUNGRY_ANY_STATE");
						VisitorVoiceManager.voice.Hungry(random);
						return;
					}
				}
				else
				{
					random = UnityEngine.Random.Range(1, 5);
					clip.SetFloat("SLEEP", random);
					clip.SetTrigger("SLEEP_ANY_STATE");
					VisitorVoiceManager.voice.Sleep(random);
				}
			}
			else if (VisitorBarManager.energyNow < 0.5)
			{
				random = UnityEngine.Random.Range(1, 5);
				clip.SetFloat("SLEEP", random);
				clip.SetTrigger("SLEEP_ANY_STATE");
				VisitorVoiceManager.voice.Sleep(random);
			}
			else if (VisitorBarManager.foodNow < 0.7f)
			{
				random = UnityEngine.Random.Range(1, 5);
				clip.SetFloat("HUNGRY", random);
				clip.SetTrigger("HUNGRY_ANY_STATE");
				VisitorVoiceManager.voice.Hungry(random);
			}
		}
	}

	public void NoGift()
	{
		clip.ResetTrigger("GIFT");
		clip.SetTrigger("NO_GIFT");
	}

	/// <summary>
	/// The blend shape grows only once food passes 100%. For example, food 1.2 gives a weight of
	/// 120 - 60 = 60. Just above 1.0 the weight starts near 40, and at 1.0 or below it is reset to
	/// 0.
	/// </summary>
	public void Fat()
	{
		if (VisitorBarManager.foodNow > 1f)
		{
			fat.SetBlendShapeWeight(0, VisitorBarManager.foodNow * 100f - 60f);
			fatDress.SetBlendShapeWeight(0, VisitorBarManager.foodNow * 100f - 60f);
			return;
		}

		{
			fat.SetBlendShapeWeight(0, 0f);
			fatDress.SetBlendShapeWeight(0, 0f);
		}
	}

	/// <summary>
	/// Plays the living-room placement for the current stage. Init only sets grow to 1 through 8.
	/// Values 9, 10 and 11 map to clips 8, 2 and 8, and any other value plays nothing.
	/// </summary>
	public void Living()
	{
		switch (grow)
		{
			case 1:
				ActiveAnimation.Play(placement, "Living1", AnimationOrTween.Direction.Forward);
				return;
			case 2:
				ActiveAnimation.Play(placement, "Living2", AnimationOrTween.Direction.Forward);
				return;
			case 3:
				ActiveAnimation.Play(placement, "Living3", AnimationOrTween.Direction.Forward);
				return;
			case 4:
				ActiveAnimation.Play(placement, "Living4", AnimationOrTween.Direction.Forward);
				return;
			case 5:
				ActiveAnimation.Play(placement, "Living5", AnimationOrTween.Direction.Forward);
				return;
			case 6:
				ActiveAnimation.Play(placement, "Living6", AnimationOrTween.Direction.Forward);
				return;
			case 7:
				ActiveAnimation.Play(placement, "Living7", AnimationOrTween.Direction.Forward);
				return;
			case 8:
				ActiveAnimation.Play(placement, "Living8", AnimationOrTween.Direction.Forward);
				return;
			case 9:
				ActiveAnimation.Play(placement, "Living8", AnimationOrTween.Direction.Forward);
				return;
			case 10:
				ActiveAnimation.Play(placement, "Living2", AnimationOrTween.Direction.Forward);
				return;
			case 11:
				ActiveAnimation.Play(placement, "Living8", AnimationOrTween.Direction.Forward);
				break;
			default:
				return;
		}
	}

	/// <summary>
	/// Same stage-to-clip table as Living, using the Kitchen clips.
	/// </summary>
	public void Kitchen()
	{
		switch (grow)
		{
			case 1:
				ActiveAnimation.Play(placement, "Kitchen1", AnimationOrTween.Direction.Forward);
				return;
			case 2:
				ActiveAnimation.Play(placement, "Kitchen2", AnimationOrTween.Direction.Forward);
				return;
			case 3:
				ActiveAnimation.Play(placement, "Kitchen3", AnimationOrTween.Direction.Forward);
				return;
			case 4:
				ActiveAnimation.Play(placement, "Kitchen4", AnimationOrTween.Direction.Forward);
				return;
			case 5:
				ActiveAnimation.Play(placement, "Kitchen5", AnimationOrTween.Direction.Forward);
				return;
			case 6:
				ActiveAnimation.Play(placement, "Kitchen6", AnimationOrTween.Direction.Forward);
				return;
			case 7:
				ActiveAnimation.Play(placement, "Kitchen7", AnimationOrTween.Direction.Forward);
				return;
			case 8:
				ActiveAnimation.Play(placement, "Kitchen8", AnimationOrTween.Direction.Forward);
				return;
			case 9:
				ActiveAnimation.Play(placement, "Kitchen8", AnimationOrTween.Direction.Forward);
				return;
			case 10:
				ActiveAnimation.Play(placement, "Kitchen2", AnimationOrTween.Direction.Forward);
				return;
			case 11:
				ActiveAnimation.Play(placement, "Kitchen8", AnimationOrTween.Direction.Forward);
				break;
			default:
				return;
		}
	}

	/// <summary>
	/// Same stage-to-clip table as Living, using the Bathroom clips.
	/// </summary>
	public void Bathroom()
	{
		switch (grow)
		{
			case 1:
				ActiveAnimation.Play(placement, "Bathroom1", AnimationOrTween.Direction.Forward);
				return;
			case 2:
				ActiveAnimation.Play(placement, "Bathroom2", AnimationOrTween.Direction.Forward);
				return;
			case 3:
				ActiveAnimation.Play(placement, "Bathroom3", AnimationOrTween.Direction.Forward);
				return;
			case 4:
				ActiveAnimation.Play(placement, "Bathroom4", AnimationOrTween.Direction.Forward);
				return;
			case 5:
				ActiveAnimation.Play(placement, "Bathroom5", AnimationOrTween.Direction.Forward);
				return;
			case 6:
				ActiveAnimation.Play(placement, "Bathroom6", AnimationOrTween.Direction.Forward);
				return;
			case 7:
				ActiveAnimation.Play(placement, "Bathroom7", AnimationOrTween.Direction.Forward);
				return;
			case 8:
				ActiveAnimation.Play(placement, "Bathroom8", AnimationOrTween.Direction.Forward);
				return;
			case 9:
				ActiveAnimation.Play(placement, "Bathroom8", AnimationOrTween.Direction.Forward);
				return;
			case 10:
				ActiveAnimation.Play(placement, "Bathroom2", AnimationOrTween.Direction.Forward);
				return;
			case 11:
				ActiveAnimation.Play(placement, "Bathroom8", AnimationOrTween.Direction.Forward);
				break;
			default:
				return;
		}
	}

	/// <summary>
	/// Same stage-to-clip table as Living, using the Room clips.
	/// </summary>
	public void Room()
	{
		switch (grow)
		{
			case 1:
				ActiveAnimation.Play(placement, "Room1", AnimationOrTween.Direction.Forward);
				return;
			case 2:
				ActiveAnimation.Play(placement, "Room2", AnimationOrTween.Direction.Forward);
				return;
			case 3:
				ActiveAnimation.Play(placement, "Room3", AnimationOrTween.Direction.Forward);
				return;
			case 4:
				ActiveAnimation.Play(placement, "Room4", AnimationOrTween.Direction.Forward);
				return;
			case 5:
				ActiveAnimation.Play(placement, "Room5", AnimationOrTween.Direction.Forward);
				return;
			case 6:
				ActiveAnimation.Play(placement, "Room6", AnimationOrTween.Direction.Forward);
				return;
			case 7:
				ActiveAnimation.Play(placement, "Room7", AnimationOrTween.Direction.Forward);
				return;
			case 8:
				ActiveAnimation.Play(placement, "Room8", AnimationOrTween.Direction.Forward);
				return;
			case 9:
				ActiveAnimation.Play(placement, "Room8", AnimationOrTween.Direction.Forward);
				return;
			case 10:
				ActiveAnimation.Play(placement, "Room2", AnimationOrTween.Direction.Forward);
				return;
			case 11:
				ActiveAnimation.Play(placement, "Room8", AnimationOrTween.Direction.Forward);
				break;
			default:
				return;
		}
	}

	/// <summary>
	/// Growth stage from 1 to 8, set in Init and read by the four room methods.
	/// </summary>
	internal int grow;
}

/// <summary>
/// Holds the four pet stats (food, joy, life, energy) as statics read by the other managers, and
/// shows them as filled sprites with percentage labels.
/// </summary>
public class VisitorBarManager : MonoBehaviour
{
	void Awake()
	{
		// Copies inspector references and starting values into statics so the other classes can
		// read them without a reference to this component.
		VisitorBarManager.joy = this.joyGo;
		VisitorBarManager.food = this.foodGo;
		VisitorBarManager.life = this.lifeGo;
		VisitorBarManager.energy = this.energyGo;
		VisitorBarManager.joyLabel = this.joyLabelGo;
		VisitorBarManager.foodLabel = this.foodLabelGo;
		VisitorBarManager.lifeLabel = this.lifeLabelGo;
		VisitorBarManager.energyLabel = this.energyLabelGo;
		VisitorBarManager.joyNow = this.joyNowGO;
		VisitorBarManager.foodNow = this.foodNowGO;
		VisitorBarManager.energyNow = this.energyNowGO;
		VisitorBarManager.lifeNow = this.lifeNowGO;
	}

	/// <summary>
	/// Picks one of four stat profiles with equal chance (integer Range 0..3): mid-high, anything,
	/// low, or high. Each stat is then drawn inside that profile's float range.
	/// </summary>
	public void Init()
	{
		switch (UnityEngine.Random.Range(0, 4))
		{
			case 0:
				// Food can go up to 1.2, above the other stats' ceiling of 1. This lets
				// VisitorAnimationManager.Fat show a fat shape.
				VisitorBarManager.foodNow = UnityEngine.Random.Range(0.5f, 1.2f);
				VisitorBarManager.joyNow = UnityEngine.Random.Range(0.5f, 1f);
				VisitorBarManager.energyNow = UnityEngine.Random.Range(0.5f, 1f);
				VisitorBarManager.lifeNow = UnityEngine.Random.Range(0.5f, 1f);
				break;
			case 1:
				VisitorBarManager.foodNow = UnityEngine.Random.Range(0f, 1.2f);
				VisitorBarManager.joyNow = UnityEngine.Random.Range(0f, 1f);
				VisitorBarManager.energyNow = UnityEngine.Random.Range(0f, 1f);
				VisitorBarManager.lifeNow = UnityEngine.Random.Range(0f, 1f);
				break;
			case 2:
				VisitorBarManager.foodNow = UnityEngine.Random.Range(0f, 0.5f);
				VisitorBarManager.joyNow = UnityEngine.Random.Range(0f, 0.5f);
				VisitorBarManager.energyNow = UnityEngine.Random.Range(0f, 0.5f);
				VisitorBarManager.lifeNow = UnityEngine.Random.Range(0f, 0.5f);
				break;
			case 3:
				VisitorBarManager.foodNow = UnityEngine.Random.Range(0.75f, 1.2f);
				VisitorBarManager.joyNow = UnityEngine.Random.Range(0.75f, 1f);
				VisitorBarManager.energyNow = UnityEngine.Random.Range(0.75f, 1f);
				VisitorBarManager.lifeNow = UnityEngine.Random.Range(0.75f, 1f);
				break;
		}

		// Refreshes the bars before the sleep roll, so the display shows the stats just drawn.
		InitCharacter();
		isSleeping = false;

		// Only the value 1 out of 0..9 matches, which gives a one-in-ten chance that the visit
		// starts asleep.
		if (UnityEngine.Random.Range(0, 10) == 1)
		{
			isSleeping = true;
			// SleepEntry toggles, so this starts the sleep animation only while
			// VisitorAnimationManager.isSleeping is false.
			VisitorAnimationManager.animationManager.SleepEntry();
			return;
		}

		VisitorAnimationManager.animationManager.NoGift();
	}

	public void InitCharacter()
	{
		VisitorBarManager.food.fillAmount = foodNow;
		// The label is built from the sprite's stored fillAmount, not from the stat itself. For
		// example, a fill of 0.634 gives "63 %".
		VisitorBarManager.foodLabel.text = Mathf.Round(VisitorBarManager.food.fillAmount * 100f) + " %";
		VisitorBarManager.life.fillAmount = lifeNow;
		VisitorBarManager.lifeLabel.text = Mathf.Round(VisitorBarManager.life.fillAmount * 100f) + " %";
		VisitorBarManager.energy.fillAmount = energyNow;
		VisitorBarManager.energyLabel.text = Mathf.Round(VisitorBarManager.energy.fillAmount * 100f) + " %";
		VisitorBarManager.joy.fillAmount = joyNow;
		VisitorBarManager.joyLabel.text = Mathf.Round(VisitorBarManager.joy.fillAmount * 100f) + " %";
	}

	public float joyNowGO;

	public float foodNowGO;

	public float lifeNowGO;

	public float energyNowGO;

	public static float foodNow = 0;

	public static float joyNow = 0;

	public static float lifeNow = 0;

	public static float energyNow = 0;

	/// <summary>
	/// Marks the whole visit as asleep. VisitorCharacterManager and VisitorLamp read it to hide the
	/// pet and switch the lamp.
	/// </summary>
	public static bool isSleeping;

	public UISprite joyGo;

	public UISprite foodGo;

	public UISprite lifeGo;

	public UISprite energyGo;

	public static UISprite joy;

	public static UISprite food;

	public static UISprite life;

	public static UISprite energy;

	public UILabel joyLabelGo;

	public UILabel foodLabelGo;

	public UILabel lifeLabelGo;

	public UILabel energyLabelGo;

	public static UILabel joyLabel;

	public static UILabel foodLabel;

	public static UILabel lifeLabel;

	public static UILabel energyLabel;
}

/// <summary>
/// Resets the character's materials on load, and at Start runs the setup order: stats, dirt,
/// visibility and placement animation.
/// </summary>
public class VisitorCharacterManager : MonoBehaviour
{
	void Awake()
	{
		VisitorCharacterManager.characterManager = this.characterManagerGO;
		VisitorCharacterManager.bar = this.barGO;
		// Clears every texture slot on the shared materials so no texture from an earlier use
		// stays visible. The unload call below can then release the assets those textures held.
		this.skin.SetTexture("_Skin", null);
		this.skin.SetTexture("_Dirt", null);
		this.skin.SetTexture("_Outfit", null);
		this.skin.SetTexture("_Painting", null);
		this.skin.SetTexture("_Cheek", null);
		this.skin.SetTexture("_LipStick", null);
		this.skin.SetTexture("_Eye", null);
		this.skin.SetTexture("_EyeLid", null);
		this.skin.SetTexture("_ShadowHat", null);
		this.eyes.SetTexture("_MainTex", null);
		this.shoes.SetTexture("_MainTex", null);
		this.collar.SetTexture("_MainTex", null);
		this.dress.SetTexture("_MainTex", null);
		this.ears.SetTexture("_MainTex", null);
		this.glasses.SetTexture("_MainTex", null);
		this.hairs.SetTexture("_MainTex", null);
		this.hats.SetTexture("_MainTex", null);
		this.extra.SetTexture("_MainTex", null);
		Resources.UnloadUnusedAssets();
	}

	void Start()
	{
		Init();
	}

	/// <summary>
	/// The order matters. Bar.Init draws the stats first, and VisitorDirtManager.Init then reads
	/// lifeNow from them.
	/// </summary>
	public void Init()
	{
		VisitorCharacterManager.bar.Init();
		VisitorDirtManager.Init();
		NGUITools.SetActive(this.character, true);
		// Uses the grow value that VisitorAnimationManager computed in its Awake.
		VisitorAnimationManager.animationManager.Living();

		// When the visit starts asleep, the character is hidden and the onomatopee object is shown
		// in its place.
		if (VisitorBarManager.isSleeping)
		{
			NGUITools.SetActive(this.onomatopee, true);
			NGUITools.SetActive(this.character, false);
		}
	}

	/// <summary>
	/// Hides the character in favour of the onomatopee, but only during a sleeping visit; otherwise
	/// it does nothing.
	/// </summary>
	public void PetSleepHide()
	{
		if (VisitorBarManager.isSleeping)
		{
			NGUITools.SetActive(this.onomatopee, true);
			NGUITools.SetActive(this.character, false);
		}
	}

	/// <summary>
	/// Reverses PetSleepHide without touching any animation state.
	/// </summary>
	public void AwakeIfSleep()
	{
		if (VisitorBarManager.isSleeping)
		{
			NGUITools.SetActive(this.onomatopee, false);
			NGUITools.SetActive(this.character, true);
		}
	}

	/// <summary>
	/// Shows the sleeping pet. It starts the sleep animation only when the animator is not already
	/// asleep, because SleepEntry would otherwise wake it.
	/// </summary>
	public void PetSleepShow()
	{
		if (VisitorBarManager.isSleeping)
		{
			NGUITools.SetActive(this.onomatopee, false);

			if (!VisitorAnimationManager.isSleeping)
			{
				VisitorAnimationManager.animationManager.SleepEntry();
			}

			NGUITools.SetActive(this.character, true);
		}
	}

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

	/// <summary>
	/// Static handle to the bar manager, used by Init to draw the stats.
	/// </summary>
	public static VisitorBarManager bar;

	public VisitorBarManager barGO;

	public VisitorCharacterManager characterManagerGO;

	public static VisitorCharacterManager characterManager;

	public VisitorCustom custom;
}

/// <summary>
/// Builds and tears down the furniture of each room as a group. Static flags make repeated create
/// or destroy calls do nothing.
/// </summary>
public class VisitorCustom : MonoBehaviour
{
	void Awake()
	{
		// Publishes the inspector reference statically so other classes can reach this component.
		VisitorCustom.custom = this.customGO;
	}

	void Start()
	{
		// Only the living room is built at start; the other rooms need an explicit Create call.
		CreateLiving();
	}


	/// <summary>
	/// The flag is static, so it is shared by every instance. Once any instance builds the kitchen,
	/// further calls skip it until DestroyKitchen clears the flag.
	/// </summary>
	public void CreateKitchen()
	{
		if (!VisitorCustom.isVisitorKitchenCreated)
		{
			this.kitchenTable.Create();
			this.kitchenWindow.Create();
			this.kitchenFridge.Create();
			this.kitchenCooker.Create();
			this.kitchenWall.Create();
			VisitorCustom.isVisitorKitchenCreated = true;
		}
	}

	public void DestroyKitchen()
	{
		if (VisitorCustom.isVisitorKitchenCreated)
		{
			this.kitchenTable.Destroy();
			this.kitchenWindow.Destroy();
			this.kitchenFridge.Destroy();
			this.kitchenCooker.Destroy();
			this.kitchenWall.Destroy();
			// Runs after the Destroy calls so prefab assets that are no longer referenced can be
			// released.
			Resources.UnloadUnusedAssets();
			VisitorCustom.isVisitorKitchenCreated = false;
		}
	}


	public void CreateBathroom()
	{
		if (!VisitorCustom.isVisitorBathroomCreated)
		{
			this.bathroomCarpet.Create();
			this.bathroomSink.Create();
			this.bathroomGround.Create();
			this.bathroomBathtub.Create();
			this.bathroomWall.Create();
			VisitorCustom.isVisitorBathroomCreated = true;
		}
	}

	public void DestroyBathroom()
	{
		if (VisitorCustom.isVisitorBathroomCreated)
		{
			this.bathroomCarpet.Destroy();
			this.bathroomSink.Destroy();
			this.bathroomGround.Destroy();
			this.bathroomBathtub.Destroy();
			this.bathroomWall.Destroy();
			// Runs after the Destroy calls so prefab assets that are no longer referenced can be
			// released.
			Resources.UnloadUnusedAssets();
			VisitorCustom.isVisitorBathroomCreated = false;
		}
	}


	public void CreateRoom()
	{
		if (!VisitorCustom.isVisitorRoomCreated)
		{
			this.roomLamp.Create();
			this.roomPillow.Create();
			this.roomBed.Create();
			this.roomBedside.Create();
			this.roomWall.Create();
			VisitorCustom.isVisitorRoomCreated = true;
		}
	}

	public void DestroyRoom()
	{
		if (VisitorCustom.isVisitorRoomCreated)
		{
			this.roomLamp.Destroy();
			this.roomPillow.Destroy();
			this.roomBed.Destroy();
			this.roomBedside.Destroy();
			this.roomWall.Destroy();
			// Runs after the Destroy calls so prefab assets that are no longer referenced can be
			// released.
			Resources.UnloadUnusedAssets();
			VisitorCustom.isVisitorRoomCreated = false;
		}
	}


	public void CreateLiving()
	{
		if (!VisitorCustom.isVisitorLivingCreated)
		{
			this.livingCarpet.Create();
			this.livingRight.Create();
			this.livingGround.Create();
			this.livingSky.Create();
			this.livingLeft.Create();
			VisitorCustom.isVisitorLivingCreated = true;
		}
	}

	public void DestroyLiving()
	{
		if (VisitorCustom.isVisitorLivingCreated)
		{
			this.livingCarpet.Destroy();
			this.livingRight.Destroy();
			this.livingGround.Destroy();
			this.livingSky.Destroy();
			this.livingLeft.Destroy();
			// Runs after the Destroy calls so prefab assets that are no longer referenced can be
			// released.
			Resources.UnloadUnusedAssets();
			VisitorCustom.isVisitorLivingCreated = false;
		}
	}

	public VisitorDressingOutfits dressingOutfits;

	public VisitorDressingSkins dressingSkins;

	public VisitorDressingEyes dressingEyes;

	public VisitorDressingHats dressingHats;

	public VisitorDressingGlasses dressingGlasses;

	public VisitorDressingShoes dressingShoes;

	public VisitorDressingEars dressingEars;

	public VisitorDressingHairs dressingHairs;

	public VisitorDressingCollars dressingCollars;

	public VisitorDressingPaintings dressingPaintings;

	public VisitorDressingCostumes dressingCostumes;

	public VisitorLivingCarpet livingCarpet;

	public VisitorLivingGround livingGround;

	public VisitorLivingLeft livingLeft;

	public VisitorLivingRight livingRight;

	public VisitorLivingSky livingSky;

	public VisitorRoomPillow roomPillow;

	public VisitorRoomBedside roomBedside;

	public VisitorRoomBed roomBed;

	public VisitorRoomWall roomWall;

	public VisitorRoomLamp roomLamp;

	public VisitorKitchenTable kitchenTable;

	public VisitorKitchenFridge kitchenFridge;

	public VisitorKitchenCooker kitchenCooker;

	public VisitorKitchenWindow kitchenWindow;

	public VisitorKitchenWall kitchenWall;

	public VisitorBathroomCarpet bathroomCarpet;

	public VisitorBathroomGround bathroomGround;

	public VisitorBathroomSink bathroomSink;

	public VisitorBathroomWall bathroomWall;

	public VisitorBathroomBathtub bathroomBathtub;

	public static bool isVisitorKitchenCreated = false;

	public static bool isVisitorLivingCreated;

	public static bool isVisitorRoomCreated;

	public static bool isVisitorBathroomCreated;

	public VisitorCustom customGO;

	public static VisitorCustom custom;
}

public class VisitorDirtManager : MonoBehaviour
{
	/// <summary>
	/// Decides whether the pet looks dirty. It must run after the stats are drawn, since it reads
	/// lifeNow.
	/// </summary>
	public static void Init()
	{
		// Needs life at or below 50% and a coin flip (Range(0,2) gives 0 or 1). For example, life
		// 0.4 is dirty half the time, and life 0.6 is never dirty.
		if (VisitorBarManager.lifeNow <= 0.5 && UnityEngine.Random.Range(0, 2) < 1)
		{
			VisitorCharacterManager.characterManager.skin.SetTexture("_Dirt",
				Resources.Load("Character/Dirt/Dirt", typeof(Texture2D)) as Texture2D);
		}
		else
		{
			VisitorCharacterManager.characterManager.skin.SetTexture("_Dirt", null);
		}

		// Lets a dirt texture that was just cleared be released.
		Resources.UnloadUnusedAssets();
	}
}

public class VisitorLamp : MonoBehaviour
{
	/// <summary>
	/// Shows the lamp object only during a sleeping visit and hides it otherwise.
	/// </summary>
	public void LampOnOff()
	{
		if (!VisitorBarManager.isSleeping)
		{
			NGUITools.SetActive(this.lamp, false);
			return;
		}

		NGUITools.SetActive(this.lamp, true);
	}

	public GameObject lamp;
}

public class VisitorLevelManager : MonoBehaviour
{
	/// <summary>
	/// Draws the visitor's level with cascading coin flips. The chances are 1/2 for 1..24, 1/4 for
	/// 25..49, 1/8 for 50..74, 1/16 for 75..99, and the remaining 1/16 for 1..9, since the integer
	/// Range excludes its upper bound.
	/// </summary>
	void Awake()
	{
		VisitorLevelManager.boostLabel = this.boostLabelGO;

		if (UnityEngine.Random.Range(0, 2) < 1)
		{
			VisitorLevelManager.currentLevel = UnityEngine.Random.Range(1, 25);
		}
		else if (UnityEngine.Random.Range(0, 2) < 1)
		{
			VisitorLevelManager.currentLevel = UnityEngine.Random.Range(25, 50);
		}
		else if (UnityEngine.Random.Range(0, 2) < 1)
		{
			VisitorLevelManager.currentLevel = UnityEngine.Random.Range(50, 75);
		}
		else if (UnityEngine.Random.Range(0, 2) < 1)
		{
			VisitorLevelManager.currentLevel = UnityEngine.Random.Range(75, 100);
		}
		else
		{
			VisitorLevelManager.currentLevel = UnityEngine.Random.Range(1, 10);
		}

		// Shows the drawn level in the level label.
		this.levelLabel.text = VisitorLevelManager.currentLevel.ToString();
	}

	/// <summary>
	/// Draws a boost inside a band set by the level. For example, level 25 fails the &lt;5, &lt;10
	/// and &lt;20 tests and gets 20..39; level 60 or above gets 120..149.
	/// </summary>
	public static void GetBoostValue()
	{
		if (VisitorLevelManager.currentLevel < 5)
		{
			VisitorLevelManager.boost = UnityEngine.Random.Range(0, 5);
		}
		else if (VisitorLevelManager.currentLevel < 10)
		{
			VisitorLevelManager.boost = UnityEngine.Random.Range(5, 10);
		}
		else if (VisitorLevelManager.currentLevel < 20)
		{
			VisitorLevelManager.boost = UnityEngine.Random.Range(10, 20);
		}
		else if (VisitorLevelManager.currentLevel < 30)
		{
			VisitorLevelManager.boost = UnityEngine.Random.Range(20, 40);
		}
		else if (VisitorLevelManager.currentLevel < 40)
		{
			VisitorLevelManager.boost = UnityEngine.Random.Range(40, 60);
		}
		else if (VisitorLevelManager.currentLevel < 50)
		{
			VisitorLevelManager.boost = UnityEngine.Random.Range(60, 80);
		}
		else if (VisitorLevelManager.currentLevel < 60)
		{
			VisitorLevelManager.boost = UnityEngine.Random.Range(80, 120);
		}
		else
		{
			VisitorLevelManager.boost = UnityEngine.Random.Range(120, 150);
		}

		// Prefixes a plus sign, so a boost of 27 displays as "+27".
		VisitorLevelManager.boostLabel.text = "+" + VisitorLevelManager.boost.ToString();
	}

	public UILabel levelLabel;

	public UILabel boostLabelGO;

	public static UILabel boostLabel;

	/// <summary>
	/// Set only in Awake. VisitorAnimationManager.Init reads it to choose the growth stage.
	/// </summary>
	public static int currentLevel;

	public static int boost;
}
