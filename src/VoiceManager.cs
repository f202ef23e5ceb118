/*
 * Plays the pet's voice lines through a single AudioSource reached by other scripts via the static
 * voice field. Each event method takes a caller-chosen number and maps it to a clip slot, or plays
 * its single clip. Every method does nothing while the source is inactive or disabled. The
 * source's pitch is set once at Start from the saved grow stage.
 */
using UnityEngine;
using DG.Tweening;

public class VoiceManager : MonoBehaviour {

	public VoiceManager voiceGO;
	public static VoiceManager voice;
	public AudioSource character;
	public static string idleNameCharacter;
	public AudioClip[] sleepClip;
    public AudioClip[] hungryClip;
	public AudioClip[] awakeClip;
	public AudioClip[] eatClip;
	public AudioClip[] bodyClip;
    public AudioClip[] headClip;
    public AudioClip[] fullClip;
	public AudioClip[] showerEndClip;
	public AudioClip[] koClip;
    public AudioClip[] dressingClip;
    public AudioClip[] roomClip;
    public AudioClip potionClip;
    public AudioClip footClip;
    public AudioClip babyOrGrowClip;
    public AudioClip teethClip;
    public AudioClip earClip;
    public AudioClip giftClip;



	void Awake () {
		
		// Set in Awake so VoiceManager.voice is usable by other scripts' Start code.
		voice = voiceGO;
	}

	void Start () {
		Pitch();
	}

	/// <summary>
	/// Only values 1 to 3 play a clip; index 0 of koClip is never used, so the array needs at least
	/// four entries, and any other value plays nothing. Room, Dressing, Eat, Full, ShowerEnd, Head
	/// and Hip follow the same 1-to-3 pattern.
	/// </summary>
	public void Ko (int random) {
		if (character.isActiveAndEnabled) {
			// Assigning clip and calling Play restarts the source, cutting off whatever line was
			// still playing.
			switch (random) {
				case 1 :
					character.clip = koClip[1];
					character.Play();
					break;
				case 2 :
					character.clip = koClip[2];
					character.Play();
					break;
				case 3 :
					character.clip = koClip[3];
					character.Play();
					break;
			}
		}
		
		
	}

	/// <summary>
	/// Reads the Character_Grow preference. Stages 1 to 9 step the pitch down by 0.025 each, from
	/// 1.1 to 0.9, with stage 5 at normal pitch. Any value outside 1 to 11, including the default 0
	/// for an unset key, leaves the current pitch unchanged.
	/// </summary>
	public void Pitch(){
		
		switch (PlayerPrefs.GetInt("Character_Grow")) {
			case 1 :
				character.pitch = 1.1f;
				break;
			case 2 :
				character.pitch = 1.075f;
				break;
			case 3 :
				character.pitch = 1.05f;
				break;
			case 4 :
				character.pitch = 1.025f;
				break;
			case 5 :
				character.pitch = 1;
				break;
			case 6 :
				character.pitch = 0.975f;
				break;
			case 7 :
				character.pitch = 0.95f;
				break;
			case 8 :
				character.pitch = 0.925f;
				break;
			case 9 :
				character.pitch = 0.9f;
				break;
			// Stages 10 and 11 reuse the extreme pitches of stages 1 and 9.
			case 10 :
				character.pitch = 1.1f;
				break;
			case 11 :
				character.pitch = 0.9f;
				break;
		}
	}

	
	public void Room (int random) {
		if (character.isActiveAndEnabled) {
			switch (random) {
				case 1 :
					character.clip = roomClip[1];
					character.Play();
					break;
				case 2 :
					character.clip = roomClip[2];
					character.Play();
					break;
				case 3 :
					character.clip = roomClip[3];
					character.Play();
					break;
			}
		}
	}
	
	public void Dressing (int random) {
		if (character.isActiveAndEnabled) {
			switch (random) {
				case 1 :
					character.clip = dressingClip[1];
					character.Play();
					break;
				case 2 :
					character.clip = dressingClip[2];
					character.Play();
					break;
				case 3 :
					character.clip = dressingClip[3];
					character.Play();
					break;
			}
		}
	}

	/// <summary>
	/// Accepts 1 to 4, so sleepClip needs at least five entries. Hungry has the same range.
	/// </summary>
	public void Sleep (int random) {
		if (character.isActiveAndEnabled) {
			switch (random) {
				case 1 :
					character.clip = sleepClip[1];
					character.Play();
					break;
				case 2 :
					character.clip = sleepClip[2];
					character.Play();
					break;
				case 3 :
					character.clip = sleepClip[3];
					character.Play();
					break;
				case 4 :
					character.clip = sleepClip[4];
					character.Play();
					break;
			}
		}
	}

	public void Hungry (int random) {
		if (character.isActiveAndEnabled) {
			
			switch (random) {
				case 1 :
					character.clip = hungryClip[1];
					character.Play();
					break;
				case 2 :
					character.clip = hungryClip[2];
					character.Play();
					break;
				case 3 :
					character.clip = hungryClip[3];
					character.Play();
					break;
				case 4 :
					character.clip = hungryClip[4];
					character.Play();
					break;
			}
			
		}
	}

	/// <summary>
	/// Only 1 and 2 are handled, so awakeClip needs at least three entries.
	/// </summary>
	public void WakeUp (int random) {
		if (character.isActiveAndEnabled) {
			
			switch (random) {
				case 1 :
					character.clip = awakeClip[1];
					character.Play();
					break;
				case 2 :
					character.clip = awakeClip[2];
					character.Play();
					break;
			}

			// Cancels any pending Invoke of a method named IsSleeping on this component, even when
			// the number matched no clip, as long as the source is active.
			CancelInvoke("IsSleeping");
		}
	}

	public void Eat (int random) {
		if (character.isActiveAndEnabled) {
			
            switch (random) {
				case 1 :
					character.clip = eatClip[1];
					character.Play();
					break;
				case 2 :
					character.clip = eatClip[2];
					character.Play();
					break;
				case 3 :
					character.clip = eatClip[3];
					character.Play();
					break;
			}
		}
	}

    /// <summary>
    /// Potion, Gift, Foot, Teeth, Ear and BabyOrGrow each play one fixed clip and take no number.
    /// </summary>
    public void Potion () {
        if (character.isActiveAndEnabled) {
            character.clip = potionClip;
            character.Play();
        }
    }

     public void Gift () {
        if (character.isActiveAndEnabled) {
            character.clip = giftClip;
            character.Play();
        }
    }


    public void Full (int random) {
        if (character.isActiveAndEnabled) {
            
            switch (random) {
                case 1 :
                    character.clip = fullClip[1];
                    character.Play();
                    break;
                case 2 :
                    character.clip = fullClip[2];
                    character.Play();
                    break;
                case 3 :
                    character.clip = fullClip[3];
                    character.Play();
                    break;
            }
        }
    }


    public void ShowerEnd (int random) {
        if (character.isActiveAndEnabled) {
            switch (random) {
                case 1 :
                    character.clip = showerEndClip[1];
                    character.Play();
                    break;
                case 2 :
                    character.clip = showerEndClip[2];
                    character.Play();
                    break;
                case 3 :
                    character.clip = showerEndClip[3];
                    character.Play();
                    break;
            }
        }
    }

    public void Head (int random) {
        if (character.isActiveAndEnabled) {
            switch (random) {
                case 1 :
                    character.clip = headClip[1];
                    character.Play();
                    break;
                case 2 :
                    character.clip = headClip[2];
                    character.Play();
                    break;
                case 3 :
                    character.clip = headClip[3];
                    character.Play();
                    break;
            }
        }
    }


	/// <summary>
	/// Hip plays from bodyClip, not from a clip array named after the method.
	/// </summary>
	public void Hip (int random) {
        if (character.isActiveAndEnabled) {
            switch (random) {
                case 1 :
                    character.clip = bodyClip[1];
                    character.Play();
                    break;
                case 2 :
                    character.clip = bodyClip[2];
                    character.Play();
                    break;
                case 3 :
                    character.clip = bodyClip[3];
                    character.Play();
                    break;
            }
        }
    }

    public void Foot () {
        if (character.isActiveAndEnabled) {
            character.clip = footClip;
            character.Play();
        }
    }

    public void Teeth () {
        if (character.isActiveAndEnabled) {
            character.clip = teethClip;
            character.Play();
        }
    }

     public void Ear () {
        if (character.isActiveAndEnabled) {
            character.clip = earClip;
            character.Play();
        }
    }

    public void BabyOrGrow () {
        if (character.isActiveAndEnabled) {
            character.clip = babyOrGrowClip;
            character.Play();
        }
    }
}
