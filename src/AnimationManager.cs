/*
 * Drives a virtual character's Animator from game events and from its own timers, turning need
 * levels, touches, purchases and room changes into trigger and float parameters, each paired with
 * a matching voice call. Awake publishes the scene instance through the static accessor, restores
 * the growth stage from saved preferences, and starts two repeating timers: one picks an idle
 * variant from energy and joy, the other occasionally plays a sleep, hungry or teeth animation.
 * The static flags isSleeping, isTeeth, isDressing and isDeco act as shared mode switches that
 * most handlers read, and Quit clears all four. Many touch handlers end with CheckNext, which
 * queues the trigger that leads the animator back to the teeth, sleep or awake flow. Placement
 * clips on the legacy Animation are chosen from the saved growth stage, 1 to 11.
 */
using UnityEngine;

public class AnimationManager : MonoBehaviour {
	/// <summary>
	/// Animator whose parameters every handler sets; its layer 1 states are tested by full path
	/// such as "ANIMATION.KO", so that layer index and those state names must match the controller.
	/// </summary>
	public Animator clip;
	/// <summary>
	/// Legacy Animation that ActiveAnimation plays the placement clips on, such as the intro,
	/// per-room and dressing clips.
	/// </summary>
	public Animation placement;
	/// <summary>
	/// Body mesh whose blend shape 0 is driven by Fat; fatDress gets the same weight so the
	/// clothing follows the body.
	/// </summary>
	public SkinnedMeshRenderer fat;
	public SkinnedMeshRenderer fatDress;
	/// <summary>
	/// Teeth mode: set by TeethBrush when any tooth is dirty, cleared by TeethBrushExit; blocks
	/// RandomAnimation and steers CheckNext.
	/// </summary>
	public static bool isTeeth;
	/// <summary>
	/// Toggled by SleepAnimation and SleepEntry; while true, most reaction handlers do nothing.
	/// </summary>
	public static bool isSleeping;
	/// <summary>
	/// Set by PurchaseDressing and cleared by DressingExit; while true, RandomAnimation does
	/// nothing.
	/// </summary>
	public static bool isDressing;
	/// <summary>
	/// Read and cleared by PurchaseRoom and cleared by Quit; nothing in this class sets it to true.
	/// </summary>
	public static bool isDeco;
	/// <summary>
	/// Serialized reference that Awake copies into the static accessor below; the static stays null
	/// until this component's Awake has run.
	/// </summary>
	public AnimationManager animationManagerGO;
	public static AnimationManager animationManager;
	/// <summary>
	/// Touch colliders switched off during growth and dressing and back on afterwards; every
	/// element must be non-null or the loops throw.
	/// </summary>
	public Collider[] enableAnimation;
	public Collider foodContainer;
	/// <summary>
	/// Shared scratch value holding the variant number chosen last; almost every handler overwrites
	/// it, so it is only meaningful right after it is set.
	/// </summary>
	public static int random;

	/// <summary>
	/// Count of Head taps; it drives the switch from head reactions to KO and is reset by KoExit.
	/// </summary>
	int ko;
	string idleName;

	void Awake() {
		animationManager = animationManagerGO;
		// GetInt returns 0 when the key has never been saved, so a fresh install starts with GROW
		// at 0.
		clip.SetFloat("GROW", PlayerPrefs.GetInt("Character_Grow"));
		Init();
	}
	void Start() {
		// The intro only runs in tutorial mode and starts both the legacy placement clip and the
		// animator intro together.
		if(TutoManager.isTutoEnable) {
			ActiveAnimation.Play(placement, "Intro", AnimationOrTween.Direction.Forward);
			clip.SetTrigger("INTRO");
		}
	}
	/// <summary>
	/// Static flags outlive scene loads, so without this reset a reloaded scene would start still
	/// sleeping, brushing or dressing.
	/// </summary>
	public static void Quit() {
		isSleeping = false;
		isTeeth = false;
		isDressing = false;
		isDeco = false;
	}
	void Init() {
		// InvokeRepeating resolves methods by string: InitIdleAll runs at once and then every 5
		// seconds, RandomAnimation after 3 seconds and then every 10. Renaming either method
		// silently stops its timer.
		InvokeRepeating("InitIdleAll", 0, 5);
		InvokeRepeating("RandomAnimation", 3, 10);
	}
	public void InitIdleAll() {
		// Energy is tested first, so low energy overrides joy. Examples: energy 0.3, joy 0.9 gives
		// IDLE 5; energy 0.8, joy 0.2 gives 3 (as does joy 0.05); joy 0.4 gives 2; joy exactly 0.5
		// gives 1, since every bound uses strict less-than.
		if(BarManager.energyNow < 0.35f) {
			clip.SetFloat("IDLE", 5);
		} else if(BarManager.joyNow < 0.1f) {
			clip.SetFloat("IDLE", 3);
		} else if(BarManager.joyNow < 0.35f) {
			clip.SetFloat("IDLE", 3);
		} else if(BarManager.joyNow < 0.5f) {
			clip.SetFloat("IDLE", 2);
		} else {
			clip.SetFloat("IDLE", 1);
		}
	}
	/// <summary>
	/// Acts as a toggle and is ignored during the tutorial. When waking, Random.Range(1,3) excludes
	/// its upper bound, so the AWAKE variant is 1 or 2 and the voice gets that same number.
	/// </summary>
	public void SleepAnimation() {
		if(!TutoManager.isTutoEnable) {
			if(isSleeping) {
				isSleeping = false;
				random = Random.Range(1,3);
				clip.SetFloat("AWAKE", random);
				clip.SetTrigger("AWAKE_ANY_STATE");
				VoiceManager.voice.WakeUp(random);
			} else {
				isSleeping = true;
				// Clearing a leftover wake trigger first keeps an unconsumed AWAKE_ANY_STATE from
				// pulling the character straight back out of sleep.
				clip.ResetTrigger("AWAKE_ANY_STATE");
				clip.SetTrigger("SLEEP_IDLE");
				VoiceManager.voice.Sleep(1);
			}
		}
	}
	/// <summary>
	/// Same toggle as SleepAnimation, but it enters sleep through SLEEP_ENTRY and plays no sleep
	/// voice.
	/// </summary>
	public void SleepEntry() {
		if(!TutoManager.isTutoEnable) {
			if(isSleeping) {
				isSleeping = false;
				random = Random.Range(1,3);
				clip.SetFloat("AWAKE", random);
				clip.SetTrigger("AWAKE_ANY_STATE");
				VoiceManager.voice.WakeUp(random);
			} else {
				isSleeping = true;
				clip.ResetTrigger("AWAKE_ANY_STATE");
				clip.SetTrigger("SLEEP_ENTRY");
			}
		}
	}
	/// <summary>
	/// Runs every 10 seconds. It does nothing during the tutorial, a level up, sleep, teeth or
	/// dressing mode, or while layer 1 shows any of the listed reactions, so an ambient animation
	/// never cuts one short.
	/// </summary>
	void RandomAnimation() {
		//Check;
		if(!TutoManager.isTutoEnable && !LevelManager.isLevelUp && !isSleeping && !isTeeth && !isDressing){
			//Level UP;
			if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.GROW")) {
				//Caresse;
				if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.CUDDLE")) {
					//Hips;
					if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.HIP")){
						//Head;
						if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.HEAD")){
							//KO;
							if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.KO")){
								//Food Exciting;
								if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.FOOD_FULL")){
									//Shower;
									if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.SHOWER")){
										//Eat;
										if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.EAT")){
											//Potion;
											if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.POTION")){
												//Finish Bathroom;
												if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.BATH_FINISH")){
													//Awake;
													if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.AWAKE")){
														//Feet;
														if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.FOOT_LEFT")){
															if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.FOOT_RIGHT")){
																//Teeth ?;
																if(TeethManager.isLaserDirt || TeethManager.isUpperTeethDirt || TeethManager.isLowerTeethDirt) {
																	// Random.Range(0,10) yields 0 to 9, so this is a
																	// one-in-ten chance of the teeth reaction when any
																	// tooth is dirty; otherwise the needs logic below
																	// runs, the same as when the teeth are clean.
																	if(Random.Range(0,10) == 5) {
																		clip.SetTrigger("TEETH");
																		VoiceManager.voice.Teeth();
																	} else {
																		//Empty;
																		if(BarManager.energyNow < 0.5f && BarManager.foodNow < 0.7f) {
																			random = Random.Range(0,2);
																			switch(random) {
																				case 0:
																					// random is reused for a variant from 1 to 4, and
																					// the voice receives the same number so the sound
																					// matches the clip.
																					random = Random.Range(1,5);
																					clip.SetFloat("SLEEP", random);
																					clip.SetTrigger("SLEEP_ANY_STATE");
																					VoiceManager.voice.Sleep(random);
																				break;
																				case 1:
																					random = Random.Range(1,5);
																					clip.SetFloat("HUNGRY", random);
																					clip.SetTrigger("HUNGRY_ANY_STATE");
																					VoiceManager.voice.Hungry(random);
																				break;
																			}
																		} else if(BarManager.energyNow < 0.5f) {
																			random = Random.Range(1,5);
																			clip.SetFloat("SLEEP", random);
																			clip.SetTrigger("SLEEP_ANY_STATE");
																			VoiceManager.voice.Sleep(random);
																		} else if(BarManager.foodNow < 0.7f) {
																			random = Random.Range(1,5);
																			clip.SetFloat("HUNGRY", random);
																			clip.SetTrigger("HUNGRY_ANY_STATE");
																			VoiceManager.voice.Hungry(random);
																		}
																	}
																} else {
																	//Empty;
																	if(BarManager.energyNow < 0.5f && BarManager.foodNow < 0.7f) {
																		random = Random.Range(0,2);
																		switch(random) {
																			case 0:
																				random = Random.Range(1,5);
																				clip.SetFloat("SLEEP", random);
																				clip.SetTrigger("SLEEP_ANY_STATE");
																				VoiceManager.voice.Sleep(random);
																			break;
																			case 1:
																				random = Random.Range(1,5);
																				clip.SetFloat("HUNGRY", random);
																				clip.SetTrigger("HUNGRY_ANY_STATE");
																				VoiceManager.voice.Hungry(random);
																			break;
																		}
																	} else if(BarManager.energyNow < 0.5f) {
																		random = Random.Range(1,5);
																		clip.SetFloat("SLEEP", random);
																		clip.SetTrigger("SLEEP_ANY_STATE");
																		VoiceManager.voice.Sleep(random);
																	} else if(BarManager.foodNow < 0.7f) {
																		random = Random.Range(1,5);
																		clip.SetFloat("HUNGRY", random);
																		clip.SetTrigger("HUNGRY_ANY_STATE");
																		VoiceManager.voice.Hungry(random);
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Variant 1 to 3. A leftover FOOD_EXCITING trigger from Exciting is cleared so it cannot fire
	/// after the meal starts.
	/// </summary>
	public void Eat() {
		random = Random.Range(1,4);
		clip.SetFloat("EAT", random);
		clip.ResetTrigger("FOOD_EXCITING");
		clip.SetTrigger("EAT_ANY_STATE");
		VoiceManager.voice.Eat(random);
	}
	/// <summary>
	/// CheckNext queues the return trigger in the same call, so the animator has its next step
	/// ready when the potion clip ends.
	/// </summary>
	public void Potions() {
		clip.SetTrigger("POTION");
		VoiceManager.voice.Potion();
		CheckNext();
	}
	/// <summary>
	/// Picks exactly one return trigger: TEETH_CHECK in teeth mode with any dirty tooth, otherwise
	/// SLEEP_CHECK or AWAKE_CHECK from isSleeping. For example, isTeeth true with all teeth clean
	/// falls through to the sleep or awake choice.
	/// </summary>
	void CheckNext() {
		//IsTeeth ?;
		if(isTeeth) {
			//Dirty;
			if(TeethManager.isLaserDirt || TeethManager.isUpperTeethDirt || TeethManager.isLowerTeethDirt) {
				clip.SetTrigger("TEETH_CHECK");
			} else {
				//IsSleep ?;
				if(isSleeping) {
					clip.SetTrigger("SLEEP_CHECK");
				} else {
					clip.SetTrigger("AWAKE_CHECK");
				}
			}
			//Sleeping or Awake;
		} else {
			//IsSleep ?;
			if(isSleeping) {
				clip.SetTrigger("SLEEP_CHECK");
			} else {
				clip.SetTrigger("AWAKE_CHECK");
			}
		}
	}
	/// <summary>
	/// Skipped while sleeping and while layer 1 is in TEETH_CLEAN or TEETH_IDLE, so a full reaction
	/// cannot break into brushing.
	/// </summary>
	public void Full() {
		//Is Teeth During the Action - Don't Care;
		//Is Sleeping - Don't Care;
		if(!isSleeping) {
			//Is Teeth Clean in Progress - Don't Care;
			if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.TEETH_CLEAN")) {
				//Is Teeth Idle in Progress - Don't Care;
				if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.TEETH_IDLE")) {
					random = Random.Range(1,4);
					clip.SetFloat("FOOD_FULL", random);
					clip.SetTrigger("FOOD_FULL_ANY_STATE");
					VoiceManager.voice.Full(random);
					CheckNext();
				}
			}
		}
	}
	/// <summary>
	/// Uses fixed FOOD_FULL variants, 3 here and 2 for the right side, with voice variant 2 in
	/// both; nothing plays while the laser area is dirty.
	/// </summary>
	public void TeethEyeLeft() {
		//Is Laser is Dirt;
		if(!TeethManager.isLaserDirt) {
			clip.SetFloat("FOOD_FULL", 3);
			clip.SetTrigger("FOOD_FULL_ANY_STATE");
			VoiceManager.voice.Full(2);
			CheckNext();
		}
	}
	public void TeethEyeRight() {
		//Is Laser is Dirt;
		if(!TeethManager.isLaserDirt) {
			clip.SetFloat("FOOD_FULL", 2);
			clip.SetTrigger("FOOD_FULL_ANY_STATE");
			VoiceManager.voice.Full(2);
			CheckNext();
		}
	}
	public void Exciting() {
		//Is Teeth During the Action - Don't Care;
		//Is Sleeping - Don't Care;
		if(!isSleeping) {
			clip.SetTrigger("FOOD_EXCITING");
		}
	}
	/// <summary>
	/// FOOD_FINISH is delayed by one second through Invoke; the sleeping check happens when the
	/// delay fires, not when this is called.
	/// </summary>
	public void ExcitingEnd() {
		Invoke("ExcitingExitDelay", 1);
	}
	void ExcitingExitDelay() {
		//Is Teeth During the Action - Don't Care;
		//Is Sleeping - Don't Care;
		if(!isSleeping) {
			clip.SetTrigger("FOOD_FINISH");
		}
	}
	public void ShowerSpongeEnter() {
		//Is Teeth During the Action - Don't Care;
		//Is Sleeping - Don't Care;
		if(!isSleeping) {
			clip.SetTrigger("BATH_SPONGE");
		}
	}
	/// <summary>
	/// Unlike ShowerSpongeEnter, this has no sleeping check, so the exit trigger is always set.
	/// </summary>
	public void ShowerSpongeExit() {
		clip.SetTrigger("BATH_SPONGE_EXIT");
	}
	/// <summary>
	/// Blocked while a KO or head reaction plays or during a level up. Resetting the exit trigger
	/// keeps a stale exit from cancelling the new cuddle, and CuddleJoy starts the joy gain that
	/// CaresseExit stops.
	/// </summary>
	public void CaresseEnter() {
		//Is KO in Progress ?;
		if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.KO")) {
			//Is Head During the Action - Don't Care;
			if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.HEAD") && !LevelManager.isLevelUp) {
				random = Random.Range(1,3);
				clip.SetFloat("CUDDLE", random);
				clip.ResetTrigger("CUDDLE_EXIT_ANY_STATE");
				clip.SetTrigger("CUDDLE_ANY_STATE");
				CharacterManager.bar.CuddleJoy();
			}
		}

		// During a level up the cuddle is ended at once, so StopCuddleJoy runs even though
		// CuddleJoy was never started in this call.
		if(LevelManager.isLevelUp) {
			CaresseExit();
		}
	}
	public void CaresseExit() {
		clip.SetTrigger("CUDDLE_EXIT_ANY_STATE");
		CheckNext();
		CharacterManager.bar.StopCuddleJoy();
	}
		/// <summary>
		/// Variant 1 to 3; a pending exit trigger is cleared so it cannot end the new shower at
		/// once.
		/// </summary>
		public void Shower() {
			//Is Sleeping - Don't Care;
			if(!isSleeping) {
				random = Random.Range(1,4);
				clip.SetFloat("SHOWER", random);
				clip.ResetTrigger("SHOWER_EXIT_ANY_STATE");
				clip.SetTrigger("SHOWER_ANY_STATE");
			}
		}
		/// <summary>
		/// Has no sleeping check; the exit variant from 1 to 3 is passed to the voice.
		/// </summary>
		public void ShowerExit() {
			random = Random.Range(1,4);
			clip.SetFloat("SHOWER_EXIT", random);
			clip.SetTrigger("SHOWER_EXIT_ANY_STATE");
			VoiceManager.voice.ShowerEnd(random);
		}
		/// <summary>
		/// Setting isDressing pauses RandomAnimation until DressingExit clears it.
		/// </summary>
		public void PurchaseDressing() {
			//Is Sleeping - Don't Care;
			if(!isSleeping) {
				isDressing = true;
				random = Random.Range(1,4);
				clip.SetFloat("DRESSING", random);
				VoiceManager.voice.Dressing(random);
				clip.SetTrigger("DRESSING_ANY_STATE");
			}
		}
		/// <summary>
		/// Only runs when isDeco is set and clears it, so each set produces one room reaction. Both
		/// the reaction and ROOM_EXIT triggers are set in the same call, so the exit is already
		/// pending when the reaction begins.
		/// </summary>
		public void PurchaseRoom() {
		//Is Sleeping - Don't Care;
		if(!isSleeping && isDeco) {
			isDeco = false;
			random = Random.Range(1,4);
			clip.SetFloat("ROOM", random);
			clip.SetTrigger("ROOM_ANY_STATE");
			VoiceManager.voice.Room(random);
			clip.SetTrigger("ROOM_EXIT");
		}
	}
	/// <summary>
	/// Restores the touch colliders that Dressing disabled before ending dressing mode.
	/// </summary>
	public void DressingExit() {
		EnableAnimationCollider();
		isDressing = false;
	}
	/// <summary>
	/// Same KO and head guard as the other touch handlers; ear reactions have no variant parameter.
	/// </summary>
	public void EarLeft() {
		//Is KO in Progress ?;
		if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.KO")) {
			//Is Head During the Action - Don't Care;
			if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.HEAD")) {
				clip.SetTrigger("EAR_LEFT");
				VoiceManager.voice.Ear();
				CheckNext();
			}
		}
	}
	public void EarRight() {
		//Is KO in Progress ?;
		if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.KO")) {
			//Is Head During the Action - Don't Care;
			if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.HEAD")) {
				clip.SetTrigger("EAR_RIGHT");
				VoiceManager.voice.Ear();
				CheckNext();
			}
		}
	}
	/// <summary>
	/// Examples: taps 1 to 9 play a head reaction; tap 10 plays nothing, since it is neither above
	/// nor below 10; tap 11 and later start a KO unless one is already playing. KoExit resets the
	/// count 4 seconds after a KO starts.
	/// </summary>
	public void Head() {
		ko++;
		if(ko > 10) {
			//Is KO in Progress;
			if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.KO")) {
				random = Random.Range(1,4);
				clip.SetFloat("KO", random);
				// A pending head trigger is cleared so it cannot play over the KO.
				clip.ResetTrigger("HEAD_ANY_STATE");
				clip.SetTrigger("KO_ANY_STATE");
				VoiceManager.voice.Ko(random);
				Invoke("KoExit", 4);
			}
		} else if(ko < 10) {
			random = Random.Range(1,4);
			clip.SetFloat("HEAD", random);
			clip.SetTrigger("HEAD_ANY_STATE");
			CheckNext();
			VoiceManager.voice.Head(random);
		}
	}
	void KoExit() {
		ko = 0;
	}
	/// <summary>
	/// Touching the hip drives the BODY parameter with a variant from 1 to 3.
	/// </summary>
	public void Hip() {
		//Is KO in Progress ?;
		if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.KO")) {
			//Is Head During the Action - Don't Care;
			if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.HEAD")) {
				random = Random.Range(1,4);
				clip.SetFloat("BODY", random);
				clip.SetTrigger("BODY_ANY_STATE");
				CheckNext();
				VoiceManager.voice.Hip(random);
			}
		}
	}
	/// <summary>
	/// Foot reactions have two variants, since Random.Range(1,3) yields 1 or 2.
	/// </summary>
	public void FootLeft() {
		//Is KO in Progress ?;
		if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.KO")) {
			//Is Head During the Action - Don't Care;
			if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.HEAD")) {
				random = Random.Range(1,3);
				clip.SetFloat("FOOT_LEFT", random);
				clip.SetTrigger("FOOT_LEFT_ANY_STATE");
				CheckNext();
				VoiceManager.voice.Foot();
			}
		}
	}
	public void FootRight() {
		//Is KO in Progress ?;
		if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.KO")) {
			//Is Head During the Action - Don't Care;
			if(!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.HEAD")) {
				random = Random.Range(1,3);
				clip.SetFloat("FOOT_RIGHT", random);
				clip.SetTrigger("FOOT_RIGHT_ANY_STATE");
				CheckNext();
				VoiceManager.voice.Foot();
			}
		}
	}
	/// <summary>
	/// Teeth mode starts only when at least one area is dirty; with clean teeth, isTeeth stays
	/// false.
	/// </summary>
	public void TeethBrush() {
		//Is Sleeping - Don't Care;
		if(!isSleeping) {
			//Is Teeth are Dirty;
			if(TeethManager.isLaserDirt || TeethManager.isUpperTeethDirt || TeethManager.isLowerTeethDirt) {
				clip.SetTrigger("TEETH_BRUSH");
				isTeeth = true;
			}
		}
	}
	/// <summary>
	/// TEETH_CLEAN is the trigger TeethClean also uses; leaving brush mode here also clears
	/// isTeeth.
	/// </summary>
	public void TeethBrushExit() {
		//Is Sleeping - Don't Care;
		if(!isSleeping) {
			clip.SetTrigger("TEETH_CLEAN");
			isTeeth = false;
		}
	}
	/// <summary>
	/// Each hover pair sets a trigger on Over and resets it on Out, so leaving an area before the
	/// animator consumes the trigger cancels it.
	/// </summary>
	public void TeethLeftUp_Over() {
		clip.SetTrigger("TEETH_LEFT_UP");
	}
	public void TeethLeftUp_Out() {
		clip.ResetTrigger("TEETH_LEFT_UP");
	}
	public void TeethRightUp_Over() {
		clip.SetTrigger("TEETH_RIGHT_UP");
	}
	public void TeethRightUp_Out() {
		clip.ResetTrigger("TEETH_RIGHT_UP");
	}
	public void TeethLeftDown_Over() {
		clip.SetTrigger("TEETH_LEFT_DOWN");
	}
	public void TeethLeftDown_Out() {
		clip.ResetTrigger("TEETH_LEFT_DOWN");
	}
	public void TeethRightDown_Over() {
		clip.SetTrigger("TEETH_RIGHT_DOWN");
	}
	public void TeethRightDown_Out() {
		clip.ResetTrigger("TEETH_RIGHT_DOWN");
	}
	/// <summary>
	/// The centre area reuses TEETH_CHECK, the same trigger CheckNext sets.
	/// </summary>
	public void TeethCenter_Over() {
		clip.SetTrigger("TEETH_CHECK");
	}
	public void TeethCenter_Out() {
		clip.ResetTrigger("TEETH_CHECK");
	}
	/// <summary>
	/// Re-enables the touch colliders before the clean animation plays.
	/// </summary>
	public void TeethClean() {
		//Is Sleeping - Don't Care;
		if(!isSleeping) {
			EnableAnimationCollider();
			clip.SetTrigger("TEETH_CLEAN");
		}
	}
	public void TeethFinish() {
		//Is Sleeping - Don't Care;
		if(!isSleeping) {
			clip.SetTrigger("TEETH_FINISH");
		}
	}
	/// <summary>
	/// Each of Gift and NoGift clears the other's trigger, so only the latest outcome is pending.
	/// </summary>
	public void Gift() {
		clip.ResetTrigger("NO_GIFT");
		clip.SetTrigger("GIFT");
		VoiceManager.voice.Gift();
	}
	public void NoGift() {
		clip.ResetTrigger("GIFT");
		clip.SetTrigger("NO_GIFT");
	}
	/// <summary>
	/// All eight Tall methods are identical apart from the GROW value. Touch colliders are off for
	/// 8 seconds so taps cannot interrupt growth, then CheckRoom and the re-enable run by name.
	/// Living picks its clip from the saved Character_Grow, not from the GROW number set here.
	/// </summary>
	public void Tall01() {
		Living();
		DisableAnimationCollider();
		clip.SetFloat("GROW", 1);
		clip.SetTrigger("GROW_ANY_STATE");
		VoiceManager.voice.Pitch();
		VoiceManager.voice.BabyOrGrow();
		Invoke("CheckRoom", 8);
		Invoke("EnableAnimationCollider", 8);
	}
	public void Tall02() {
		Living();
		DisableAnimationCollider();
		clip.SetFloat("GROW", 2);
		clip.SetTrigger("GROW_ANY_STATE");
		VoiceManager.voice.Pitch();
		VoiceManager.voice.BabyOrGrow();
		Invoke("CheckRoom", 8);
		Invoke("EnableAnimationCollider", 8);
	}
	public void Tall03() {
		Living();
		DisableAnimationCollider();
		clip.SetFloat("GROW", 3);
		clip.SetTrigger("GROW_ANY_STATE");
		VoiceManager.voice.Pitch();
		VoiceManager.voice.BabyOrGrow();
		Invoke("CheckRoom", 8);
		Invoke("EnableAnimationCollider", 8);
	}
	public void Tall04() {
		Living();
		DisableAnimationCollider();
		clip.SetFloat("GROW", 4);
		clip.SetTrigger("GROW_ANY_STATE");
		VoiceManager.voice.Pitch();
		VoiceManager.voice.BabyOrGrow();
		Invoke("CheckRoom", 8);
		Invoke("EnableAnimationCollider", 8);
	}
	public void Tall05() {
		Living();
		DisableAnimationCollider();
		clip.SetFloat("GROW", 5);
		clip.SetTrigger("GROW_ANY_STATE");
		VoiceManager.voice.Pitch();
		VoiceManager.voice.BabyOrGrow();
		Invoke("CheckRoom", 8);
		Invoke("EnableAnimationCollider", 8);
	}
	public void Tall06() {
		Living();
		DisableAnimationCollider();
		clip.SetFloat("GROW", 6);
		clip.SetTrigger("GROW_ANY_STATE");
		VoiceManager.voice.Pitch();
		VoiceManager.voice.BabyOrGrow();
		Invoke("CheckRoom", 8);
		Invoke("EnableAnimationCollider", 8);
	}
	public void Tall07() {
		Living();
		DisableAnimationCollider();
		clip.SetFloat("GROW", 7);
		clip.SetTrigger("GROW_ANY_STATE");
		VoiceManager.voice.Pitch();
		VoiceManager.voice.BabyOrGrow();
		Invoke("CheckRoom", 8);
		Invoke("EnableAnimationCollider", 8);
	}
	public void Tall08() {
		Living();
		DisableAnimationCollider();
		clip.SetFloat("GROW", 8);
		clip.SetTrigger("GROW_ANY_STATE");
		VoiceManager.voice.Pitch();
		VoiceManager.voice.BabyOrGrow();
		Invoke("CheckRoom", 8);
		Invoke("EnableAnimationCollider", 8);
	}
	/// <summary>
	/// Checks rooms in a fixed order, so the first created one wins (living, then room, kitchen,
	/// bathroom); if none is created, no placement clip plays.
	/// </summary>
	void CheckRoom() {
		if(Custom.isLivingCreated) {
			Living();
		} else if(Custom.isRoomCreated) {
			Room();
		} else if(Custom.isKitchenCreated) {
			Kitchen();
		} else if(Custom.isBathroomCreated) {
			Bathroom();
		}
	}
	/// <summary>
	/// Called by growth and Dressing; EnableAnimationCollider undoes it.
	/// </summary>
	public void DisableAnimationCollider() {
		for(int i=0;i<enableAnimation.Length;i++) {
			enableAnimation[i].enabled = false;
		}
	}
	public void EnableAnimationCollider() {
		for(int i=0;i<enableAnimation.Length;i++) {
			enableAnimation[i].enabled = true;
		}
	}
	/// <summary>
	/// Weight is foodNow × 100 − 60, used only above 1.0. Example: 1.2 gives 60, 1.0 gives 0, and
	/// 1.01 gives 41, so the weight jumps from 0 to about 40 at the threshold.
	/// </summary>
	public void Fat() {
		if(BarManager.foodNow > 1.0f) {
			fat.SetBlendShapeWeight(0, ((BarManager.foodNow*100) - 60));
			fatDress.SetBlendShapeWeight(0, ((BarManager.foodNow*100) - 60));
		} else {
			fat.SetBlendShapeWeight(0, 0);
			fatDress.SetBlendShapeWeight(0, 0);
		}
	}
	/// <summary>
	/// Stages 1 to 8 have their own clips; 9 and 11 reuse clip 8 and 10 reuses clip 2. Any other
	/// value, such as 0 from a missing key, plays nothing while the colliders stay disabled.
	/// </summary>
	public void Dressing() {
		DisableAnimationCollider();
		switch(PlayerPrefs.GetInt("Character_Grow")) {
			case 1:
				ActiveAnimation.Play(placement, "Dressing1", AnimationOrTween.Direction.Forward);
			break;
			case 2:
				ActiveAnimation.Play(placement, "Dressing2", AnimationOrTween.Direction.Forward);
			break;
			case 3:
				ActiveAnimation.Play(placement, "Dressing3", AnimationOrTween.Direction.Forward);
			break;
			case 4:
				ActiveAnimation.Play(placement, "Dressing4", AnimationOrTween.Direction.Forward);
			break;
			case 5:
				ActiveAnimation.Play(placement, "Dressing5", AnimationOrTween.Direction.Forward);
			break;
			case 6:
				ActiveAnimation.Play(placement, "Dressing6", AnimationOrTween.Direction.Forward);
			break;
			case 7:
				ActiveAnimation.Play(placement, "Dressing7", AnimationOrTween.Direction.Forward);
			break;
			case 8:
				ActiveAnimation.Play(placement, "Dressing8", AnimationOrTween.Direction.Forward);
			break;
			case 9:
				ActiveAnimation.Play(placement, "Dressing8", AnimationOrTween.Direction.Forward);
			break;
			case 10:
				ActiveAnimation.Play(placement, "Dressing2", AnimationOrTween.Direction.Forward);
			break;
			case 11:
				ActiveAnimation.Play(placement, "Dressing8", AnimationOrTween.Direction.Forward);
			break;
		}
	}
		/// <summary>
		/// Uses the same stage-to-clip mapping as Dressing, with stages 9 and 11 on clip 8 and
		/// stage 10 on clip 2.
		/// </summary>
		public void Living() {
			switch(PlayerPrefs.GetInt("Character_Grow")) {
				case 1:
					ActiveAnimation.Play(placement, "Living1", AnimationOrTween.Direction.Forward);
				break;
				case 2:
					ActiveAnimation.Play(placement, "Living2", AnimationOrTween.Direction.Forward);
				break;
				case 3:
					ActiveAnimation.Play(placement, "Living3", AnimationOrTween.Direction.Forward);
				break;
				case 4:
					ActiveAnimation.Play(placement, "Living4", AnimationOrTween.Direction.Forward);
				break;
				case 5:
					ActiveAnimation.Play(placement, "Living5", AnimationOrTween.Direction.Forward);
				break;
				case 6:
					ActiveAnimation.Play(placement, "Living6", AnimationOrTween.Direction.Forward);
				break;
				case 7:
					ActiveAnimation.Play(placement, "Living7", AnimationOrTween.Direction.Forward);
				break;
				case 8:
					ActiveAnimation.Play(placement, "Living8", AnimationOrTween.Direction.Forward);
				break;
				case 9:
					ActiveAnimation.Play(placement, "Living8", AnimationOrTween.Direction.Forward);
				break;
				case 10:
					ActiveAnimation.Play(placement, "Living2", AnimationOrTween.Direction.Forward);
				break;
				case 11:
					ActiveAnimation.Play(placement, "Living8", AnimationOrTween.Direction.Forward);
				break;
			}
		}
		/// <summary>
		/// Same stage mapping as Living, using the kitchen clips.
		/// </summary>
		public void Kitchen() {
			switch(PlayerPrefs.GetInt("Character_Grow")) {
				case 1:
					ActiveAnimation.Play(placement, "Kitchen1", AnimationOrTween.Direction.Forward);
				break;
				case 2:
					ActiveAnimation.Play(placement, "Kitchen2", AnimationOrTween.Direction.Forward);
				break;
				case 3:
					ActiveAnimation.Play(placement, "Kitchen3", AnimationOrTween.Direction.Forward);
				break;
				case 4:
					ActiveAnimation.Play(placement, "Kitchen4", AnimationOrTween.Direction.Forward);
				break;
				case 5:
					ActiveAnimation.Play(placement, "Kitchen5", AnimationOrTween.Direction.Forward);
				break;
				case 6:
					ActiveAnimation.Play(placement, "Kitchen6", AnimationOrTween.Direction.Forward);
				break;
				case 7:
					ActiveAnimation.Play(placement, "Kitchen7", AnimationOrTween.Direction.Forward);
				break;
				case 8:
					ActiveAnimation.Play(placement, "Kitchen8", AnimationOrTween.Direction.Forward);
				break;
				case 9:
					ActiveAnimation.Play(placement, "Kitchen8", AnimationOrTween.Direction.Forward);
				break;
				case 10:
					ActiveAnimation.Play(placement, "Kitchen2", AnimationOrTween.Direction.Forward);
				break;
				case 11:
					ActiveAnimation.Play(placement, "Kitchen8", AnimationOrTween.Direction.Forward);
				break;
			}
		}
		/// <summary>
		/// Same stage mapping as Living, using the bathroom clips.
		/// </summary>
		public void Bathroom() {
			switch(PlayerPrefs.GetInt("Character_Grow")) {
				case 1:
					ActiveAnimation.Play(placement, "Bathroom1", AnimationOrTween.Direction.Forward);
				break;
				case 2:
					ActiveAnimation.Play(placement, "Bathroom2", AnimationOrTween.Direction.Forward);
				break;
				case 3:
					ActiveAnimation.Play(placement, "Bathroom3", AnimationOrTween.Direction.Forward);
				break;
				case 4:
					ActiveAnimation.Play(placement, "Bathroom4", AnimationOrTween.Direction.Forward);
				break;
				case 5:
					ActiveAnimation.Play(placement, "Bathroom5", AnimationOrTween.Direction.Forward);
				break;
				case 6:
					ActiveAnimation.Play(placement, "Bathroom6", AnimationOrTween.Direction.Forward);
				break;
				case 7:
					ActiveAnimation.Play(placement, "Bathroom7", AnimationOrTween.Direction.Forward);
				break;
				case 8:
					ActiveAnimation.Play(placement, "Bathroom8", AnimationOrTween.Direction.Forward);
				break;
				case 9:
					ActiveAnimation.Play(placement, "Bathroom8", AnimationOrTween.Direction.Forward);
				break;
				case 10:
					ActiveAnimation.Play(placement, "Bathroom2", AnimationOrTween.Direction.Forward);
				break;
				case 11:
					ActiveAnimation.Play(placement, "Bathroom8", AnimationOrTween.Direction.Forward);
				break;
			}
		}
			/// <summary>
			/// Same stage mapping as Living, using the teeth clips.
			/// </summary>
			public void BathTeeth() {
				switch(PlayerPrefs.GetInt("Character_Grow")) {
					case 1:
						ActiveAnimation.Play(placement, "Teeth1", AnimationOrTween.Direction.Forward);
					break;
					case 2:
						ActiveAnimation.Play(placement, "Teeth2", AnimationOrTween.Direction.Forward);
					break;
					case 3:
						ActiveAnimation.Play(placement, "Teeth3", AnimationOrTween.Direction.Forward);
					break;
					case 4:
						ActiveAnimation.Play(placement, "Teeth4", AnimationOrTween.Direction.Forward);
					break;
					case 5:
						ActiveAnimation.Play(placement, "Teeth5", AnimationOrTween.Direction.Forward);
					break;
					case 6:
						ActiveAnimation.Play(placement, "Teeth6", AnimationOrTween.Direction.Forward);
					break;
					case 7:
						ActiveAnimation.Play(placement, "Teeth7", AnimationOrTween.Direction.Forward);
					break;
					case 8:
						ActiveAnimation.Play(placement, "Teeth8", AnimationOrTween.Direction.Forward);
					break;
					case 9:
						ActiveAnimation.Play(placement, "Teeth8", AnimationOrTween.Direction.Forward);
					break;
					case 10:
						ActiveAnimation.Play(placement, "Teeth2", AnimationOrTween.Direction.Forward);
					break;
					case 11:
						ActiveAnimation.Play(placement, "Teeth8", AnimationOrTween.Direction.Forward);
					break;
				}
			}
			/// <summary>
			/// Same stage mapping as Living, using the bathtub clips.
			/// </summary>
			public void BathTub() {
				switch(PlayerPrefs.GetInt("Character_Grow")) {
					case 1:
						ActiveAnimation.Play(placement, "Bathtub1", AnimationOrTween.Direction.Forward);
					break;
					case 2:
						ActiveAnimation.Play(placement, "Bathtub2", AnimationOrTween.Direction.Forward);
					break;
					case 3:
						ActiveAnimation.Play(placement, "Bathtub3", AnimationOrTween.Direction.Forward);
					break;
					case 4:
						ActiveAnimation.Play(placement, "Bathtub4", AnimationOrTween.Direction.Forward);
					break;
					case 5:
						ActiveAnimation.Play(placement, "Bathtub5", AnimationOrTween.Direction.Forward);
					break;
					case 6:
						ActiveAnimation.Play(placement, "Bathtub6", AnimationOrTween.Direction.Forward);
					break;
					case 7:
						ActiveAnimation.Play(placement, "Bathtub7", AnimationOrTween.Direction.Forward);
					break;
					case 8:
						ActiveAnimation.Play(placement, "Bathtub8", AnimationOrTween.Direction.Forward);
					break;
					case 9:
						ActiveAnimation.Play(placement, "Bathtub8", AnimationOrTween.Direction.Forward);
					break;
					case 10:
						ActiveAnimation.Play(placement, "Bathtub2", AnimationOrTween.Direction.Forward);
					break;
					case 11:
						ActiveAnimation.Play(placement, "Bathtub8", AnimationOrTween.Direction.Forward);
					break;
				}
			}
		/// <summary>
		/// Same stage mapping as Living, using the room clips; CheckRoom calls this when a room is
		/// created but no living area is.
		/// </summary>
		public void Room() {
			switch(PlayerPrefs.GetInt("Character_Grow")) {
				case 1:
					ActiveAnimation.Play(placement, "Room1", AnimationOrTween.Direction.Forward);
				break;
				case 2:
					ActiveAnimation.Play(placement, "Room2", AnimationOrTween.Direction.Forward);
				break;
				case 3:
					ActiveAnimation.Play(placement, "Room3", AnimationOrTween.Direction.Forward);
				break;
				case 4:
					ActiveAnimation.Play(placement, "Room4", AnimationOrTween.Direction.Forward);
				break;
				case 5:
					ActiveAnimation.Play(placement, "Room5", AnimationOrTween.Direction.Forward);
				break;
				case 6:
					ActiveAnimation.Play(placement, "Room6", AnimationOrTween.Direction.Forward);
				break;
				case 7:
					ActiveAnimation.Play(placement, "Room7", AnimationOrTween.Direction.Forward);
				break;
				case 8:
					ActiveAnimation.Play(placement, "Room8", AnimationOrTween.Direction.Forward);
				break;
				case 9:
					ActiveAnimation.Play(placement, "Room8", AnimationOrTween.Direction.Forward);
				break;
				case 10:
					ActiveAnimation.Play(placement, "Room2", AnimationOrTween.Direction.Forward);
				break;
				case 11:
					ActiveAnimation.Play(placement, "Room8", AnimationOrTween.Direction.Forward);
				break;
			}
		}
}
