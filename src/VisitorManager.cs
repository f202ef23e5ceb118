/*
 * Builds a random visitor scene. In Awake it rolls an index for each character dressing slot and
 * each room decoration piece, writes the chosen indices into static fields on the matching
 * Visitor* classes, and then calls Create on each dressing object of the character manager. In
 * Start it loads the visitor atlas, picks a flag sprite and computes a starting like count from
 * the player's level and boost. Most rolls pass the same gate: an item whose levelRequired entry
 * is above VisitorLevelManager.currentLevel is still used one time in ten. Like and Reward are
 * public handlers that update labels and PlayerPrefs counters, and Quit resets shared static state
 * before it returns to the main scene.
 */
using System.IO;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

/// <summary>
/// Awake reads VisitorCharacterManager.characterManager.custom straight away, so that reference
/// must already be set when this component's Awake runs, or the first levelRequired access throws.
/// </summary>
public class VisitorManager : MonoBehaviour {

	/// <summary>
	/// Shows the amount granted by Reward: always 5 on the sticker outcome, or 1 to 4 on the
	/// diamond outcome.
	/// </summary>
	public UILabel rewardLabel;
	/// <summary>
	/// Reward activates exactly one of diamonds and sticker on each call, chosen by a coin flip,
	/// and nothing here turns either of them off again.
	/// </summary>
	public GameObject diamonds;
	public GameObject sticker;
	/// <summary>
	/// Hidden as the first step of Reward, before the prize is chosen.
	/// </summary>
	public GameObject coffer;

	/// <summary>
	/// Last diamond amount rolled by Reward. It is set only on the diamond outcome; the sticker
	/// outcome writes a fixed 5 to the label instead.
	/// </summary>
	private int reward;

	/// <summary>
	/// Given its sprite name once in Start, one of Flag1 to Flag28.
	/// </summary>
	public UISprite flag;
	/// <summary>
	/// Shows randomLike. RandomLikeAlgorythm writes it in Start, and Like rewrites it after each
	/// increment.
	/// </summary>
	public UILabel like;

	/// <summary>
	/// Like count shown to the player. It starts from the level-based roll in RandomLikeAlgorythm
	/// and grows by one on each Like call.
	/// </summary>
	private int randomLike;
	/// <summary>
	/// Rolled indices for the character slots, written by CharacterRandom. A field keeps its raw
	/// roll even when the lock gate stops that roll from reaching the static randomCharacter, and
	/// randomOutfits is read again by the shoe slot further down.
	/// </summary>
	private int randomHats;
	private int randomOutfits;
	private int randomSkins;
	private int randomEyes;
	private int randomGlasses;
	private int randomHairs;
	private int randomCollars;
	private int randomEars;
	private int randomPaintings;
	private int randomShoes;
	private int randomCostumes;
	/// <summary>
	/// Rolled indices for the twenty decoration pieces, written by the Living, Room, Bathroom and
	/// Kitchen helpers. In the Same helpers, the sky or wall index of a room may be copied into its
	/// other pieces. AllSame writes only randomLivingSky among these fields.
	/// </summary>
	private int randomLivingSky;
	private int randomLivingGround;
	private int randomLivingCarpet;
	private int randomLivingLeft;
	private int randomLivingRight;
	private int randomRoomWall;
	private int randomRoomLamp;
	private int randomRoomPillow;
	private int randomRoomBed;
	private int randomRoomShelf;
	private int randomBathroomWall;
	private int randomBathroomGround;
	private int randomBathroomCarpet;
	private int randomBathroomSink;
	private int randomBathroomBathtub;
	private int randomKitchenWall;
	private int randomKitchenFridge;
	private int randomKitchenCooker;
	private int randomKitchenWindow;
	private int randomKitchenTable;

	/// <summary>
	/// Kept from Start until Quit, so that Quit can clear the atlas sprite material before it asks
	/// Unity to unload unused assets.
	/// </summary>
	private UIAtlas visitorAtlas;

	/// <summary>
	/// Runs before Start. The character rolls and Create calls happen first, then the decoration
	/// rolls. Both draw from Unity's shared Random sequence, so swapping the two calls changes
	/// which results a given sequence produces.
	/// </summary>
	void Awake() {

		RandomCharacterAlgorythm ();
		RandomDecoAlgorythm ();
	}

	// Use this for initialization
	void Start () {

		// Resources.Load returns null when nothing of that type is at the path, and the as cast
		// keeps it null. A missing atlas therefore makes the replacement assignment two lines
		// below throw.
		visitorAtlas = Resources.Load ("Atlas/Visitor/Visitor", typeof(UIAtlas)) as UIAtlas;
		print (visitorAtlas);
		// The replacement is set to the same asset loaded on the line above. The material is
		// loaded from the same path as a Material, and Quit later sets it back to null.
		visitorAtlas.replacement = Resources.Load ("Atlas/Visitor/Visitor", typeof(UIAtlas)) as UIAtlas;
		visitorAtlas.spriteMaterial =  Resources.Load ("Atlas/Visitor/Visitor", typeof(Material)) as Material;

		// With int arguments Random.Range excludes the upper bound, so the suffix runs from 1 to
		// 28.
		flag.spriteName = "Flag" + Random.Range (1, 29);

		// Called last in Start, so it runs after all the Awake rolls. It also writes the like
		// label.
		RandomLikeAlgorythm ();
	}

	/// <summary>
	/// Adds one to the shown like count and one to the persistent Travel_Like_Give counter. Nothing
	/// here limits the number of calls, so every call counts again in both places.
	/// </summary>
	public void Like () {
		randomLike++;
		like.text = randomLike.ToString ();
		// PlayerPrefs.GetInt returns 0 for a key that has never been set, so the first like ever
		// given stores 1.
		PlayerPrefs.SetInt ("Travel_Like_Give", PlayerPrefs.GetInt ("Travel_Like_Give") + 1);
	}

	/// <summary>
	/// Grants one random prize per call: half the time 5 stickers, otherwise 1 to 4 diamonds. The
	/// amount is added to the matching PlayerPrefs total and shown in rewardLabel.
	/// </summary>
	public void Reward () {
		NGUITools.SetActive (coffer, false);

		// Random.Range(0, 2) yields only 0 or 1, so each branch has an even chance.
		if (Random.Range (0, 2) == 1) {
			NGUITools.SetActive (sticker, true);
			rewardLabel.text = "5";
			PlayerPrefs.SetInt ("Stickers_Won", PlayerPrefs.GetInt ("Stickers_Won") + 5);
		}
		else {
			NGUITools.SetActive (diamonds, true);
			// The upper bound is exclusive, so the player gets 1, 2, 3 or 4 diamonds, each equally
			// likely.
			reward = Random.Range (1, 5);
			rewardLabel.text = reward.ToString ();
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") + reward);
		}
	}

	/// <summary>
	/// Computes the starting like count as a level term plus a boost term plus a bonus that depends
	/// on the level band. Example: at level 15 with boost 2, rolls of 3 and 2 give 3*15 + 2*2 = 49.
	/// The 11 to 20 band then adds 100 to 249; a roll of 150 gives 199.
	/// </summary>
	void RandomLikeAlgorythm () {

		// Called before boost is read in the formula below.
		VisitorLevelManager.GetBoostValue ();
		// The first roll is 1 to 9 and the second 0 to 4, because both upper bounds are exclusive.
		// At level 1 with boost 0, the level term is therefore 1 to 9.
		randomLike = (Random.Range (1, 10) * VisitorLevelManager.currentLevel) + (Random.Range (0, 5) * VisitorLevelManager.boost);

		// Bands are tested from the lowest up, and the first bound that holds wins. A level of 0
		// or below falls into this first band. A level above 99 matches no band and gets no bonus
		// at all.
		if (VisitorLevelManager.currentLevel <= 10) {
			randomLike = randomLike + Random.Range (0, 10);
		}
		else if (VisitorLevelManager.currentLevel <= 20) {
			// Levels 11 to 20 add 100 to 249, far more than the 0 to 9 of the first band.
			randomLike = randomLike + Random.Range (100, 250);
		}
		else if (VisitorLevelManager.currentLevel <= 30) {
			randomLike = randomLike + Random.Range (100, 500);
		}
		else if (VisitorLevelManager.currentLevel <= 40) {
			randomLike = randomLike + Random.Range (100, 750);
		}
		else if (VisitorLevelManager.currentLevel <= 50) {
			randomLike = randomLike + Random.Range (100, 1000);
		}
		else if (VisitorLevelManager.currentLevel <= 60) {
			// From level 51 the lower bound of the bonus rises as well as the upper one.
			randomLike = randomLike + Random.Range (350, 2000);
		}
		else if (VisitorLevelManager.currentLevel <= 70) {
			randomLike = randomLike + Random.Range (350, 4000);
		}
		else if (VisitorLevelManager.currentLevel <= 80) {
			randomLike = randomLike + Random.Range (500, 6000);
		}
		else if (VisitorLevelManager.currentLevel <= 90) {
			randomLike = randomLike + Random.Range (750, 8000);
		}
		else if (VisitorLevelManager.currentLevel <= 99) {
			// Levels 91 to 99 add 1000 to 9999, the widest range.
			randomLike = randomLike + Random.Range (1000, 10000);
		}
		// The label is set here once; after this only Like changes it.
		like.text = randomLike.ToString ();
	}

	/// <summary>
	/// Rolls every character slot, then calls Create on each dressing in a fixed order. The hair
	/// blend shapes come last, after all the Create calls.
	/// </summary>
	void RandomCharacterAlgorythm () {

		// Runs first, so every static randomCharacter and isCostumes value is already written when
		// the Create calls below run.
		CharacterRandom ();
		VisitorCharacterManager.characterManager.custom.dressingEyes.Create ();
		VisitorCharacterManager.characterManager.custom.dressingSkins.Create ();
		VisitorCharacterManager.characterManager.custom.dressingHats.Create ();
		VisitorCharacterManager.characterManager.custom.dressingGlasses.Create ();
		VisitorCharacterManager.characterManager.custom.dressingOutfits.Create ();
		VisitorCharacterManager.characterManager.custom.dressingHairs.Create ();
		VisitorCharacterManager.characterManager.custom.dressingCollars.Create ();
		VisitorCharacterManager.characterManager.custom.dressingEars.Create ();
		VisitorCharacterManager.characterManager.custom.dressingPaintings.Create ();
		VisitorCharacterManager.characterManager.custom.dressingShoes.Create ();
		VisitorCharacterManager.characterManager.custom.dressingCostumes.Create ();

		// Called only after dressingHairs.Create and all the other Create calls have run.
		VisitorCharacterManager.characterManager.custom.dressingHairs.BlendShapes ();
	}

	/// <summary>
	/// Picks one of 14 equally likely layouts for the four rooms. In a Same helper a room's other
	/// pieces may copy its sky or wall index. In a Random helper each piece rolls on its own. Case
	/// 13 forces one index onto every piece of every room.
	/// </summary>
	void RandomDecoAlgorythm () {
		
		// Random.Range(0, 14) yields 0 to 13, so each case has a 1 in 14 chance.
		switch(Random.Range (0, 14)) {
		// Case 0 uses the Same helper for all four rooms, unlike case 13, which calls AllSame.
		case 0:
			LivingSame ();
			RoomSame ();
			BathroomSame ();
			KitchenSame ();
			break;
		// In cases 1 to 4, exactly one room uses its Same helper.
		case 1:
			LivingSame ();
			RoomRandom ();
			BathroomRandom ();
			KitchenRandom ();
			break;
		case 2:
			LivingRandom ();
			RoomSame ();
			BathroomRandom ();
			KitchenRandom ();
			break;
		case 3:
			LivingRandom ();
			RoomRandom ();
			BathroomSame ();
			KitchenRandom ();
			break;
		case 4:
			LivingRandom ();
			RoomRandom ();
			BathroomRandom ();
			KitchenSame ();
			break;
		// In cases 5 to 7, exactly two rooms use their Same helper.
		case 5:
			LivingSame ();
			RoomSame ();
			BathroomRandom ();
			KitchenRandom ();
			break;
		case 6:
			LivingRandom ();
			RoomSame ();
			BathroomSame ();
			KitchenRandom ();
			break;
		case 7:
			LivingSame ();
			RoomRandom ();
			BathroomRandom ();
			KitchenSame ();
			break;
		// In cases 8 to 11, exactly three rooms use their Same helper.
		case 8:
			LivingSame ();
			RoomSame ();
			BathroomSame ();
			KitchenRandom ();
			break;
		case 9:
			LivingRandom ();
			RoomSame ();
			BathroomSame ();
			KitchenSame ();
			break;
		case 10:
			LivingSame ();
			RoomRandom ();
			BathroomSame ();
			KitchenSame ();
			break;
		case 11:
			LivingSame ();
			RoomSame ();
			BathroomRandom ();
			KitchenSame ();
			break;
		// Every piece of every room rolls independently.
		case 12:
			LivingRandom ();
			RoomRandom ();
			BathroomRandom ();
			KitchenRandom ();
			break;
		case 13:
			AllSame ();
			break;
		}

	}

	/// <summary>
	/// Sets the static selection for each character slot. Most slots follow one pattern: a one in
	/// three roll decides whether the slot is used at all, then an index is rolled, and an index
	/// whose levelRequired is above the current level is still kept one time in ten. Eyes and skins
	/// skip the use roll and are always rolled. Outfits and shoes add their own extra conditions.
	/// </summary>
	void CharacterRandom () {

		// One visitor in three gets a costume roll; the others get static costume 0.
		if (Random.Range (0, 3) == 1) {
			// If the locked-index roll fails here, randomCostumes goes back to 0. The isCostumes
			// checks below read this field, not the static value.
			randomCostumes = Random.Range (0, VisitorCharacterManager.characterManager.custom.dressingCostumes.levelRequired.Length);
			// An index whose levelRequired is at or below the current level is always accepted.
			if (VisitorCharacterManager.characterManager.custom.dressingCostumes.levelRequired [randomCostumes] <= VisitorLevelManager.currentLevel) {
				VisitorDressingCostumes.randomCharacter = randomCostumes;
			}
			else {
				// A locked costume is kept one time in ten.
				if (Random.Range (0, 10) == 1) {
					VisitorDressingCostumes.randomCharacter = randomCostumes;
				}
				else {
					randomCostumes = 0;
				}
			}
		}
		else {
			// With no costume roll, randomCostumes keeps its default 0, so in the used-slot
			// branches below every randomCostumes check makes isCostumes false.
			VisitorDressingCostumes.randomCharacter = 0;
		}

		// Eyes roll from index 1, so index 0 is never picked. A locked roll that loses the one in
		// ten chance falls back to index 1.
		randomEyes = Random.Range (1, VisitorCharacterManager.characterManager.custom.dressingEyes.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.dressingEyes.levelRequired [randomEyes] <= VisitorLevelManager.currentLevel) {
			VisitorDressingEyes.randomCharacter = randomEyes;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorDressingEyes.randomCharacter = randomEyes;
				}
			else {
				VisitorDressingEyes.randomCharacter = 1;
			}
			}

		// Skins follow the same rule as eyes: the range starts at 1 and the fallback is 1.
		randomSkins = Random.Range (1, VisitorCharacterManager.characterManager.custom.dressingSkins.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.dressingSkins.levelRequired [randomSkins] <= VisitorLevelManager.currentLevel) {
			VisitorDressingSkins.randomCharacter = randomSkins;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorDressingSkins.randomCharacter = randomSkins;
			}
			else {
				VisitorDressingSkins.randomCharacter = 1;
			}
		}

		// The hat slot is used one time in three. Otherwise it gets index 0 with isCostumes set to
		// true.
		if (Random.Range (0, 3) == 1) {
			// With a costume kept, isCostumes is true nine times in ten. Without a costume, it is
			// always false.
			if (Random.Range (0, 10) != 1 && randomCostumes != 0) {
				VisitorDressingHats.isCostumes = true;
			}
			else {
				VisitorDressingHats.isCostumes = false;
			}
			// Hats can roll index 0. A locked hat that loses the one in ten roll leaves
			// VisitorDressingHats.randomCharacter at whatever value it already held.
			randomHats = Random.Range (0, VisitorCharacterManager.characterManager.custom.dressingHats.levelRequired.Length);
			if (VisitorCharacterManager.characterManager.custom.dressingHats.levelRequired [randomHats] <= VisitorLevelManager.currentLevel) {
				VisitorDressingHats.randomCharacter = randomHats;
			}
			else {
				if (Random.Range (0, 10) == 1) {
					VisitorDressingHats.randomCharacter = randomHats;
				}
			}
		}
		else {
			VisitorDressingHats.isCostumes = true;
			VisitorDressingHats.randomCharacter = 0;
		}

		// Glasses follow the hat pattern exactly, including index 0 and an unchanged static when a
		// locked roll is rejected.
		if (Random.Range (0, 3) == 1) {
			if (Random.Range (0, 10) != 1 && randomCostumes != 0) {
				VisitorDressingGlasses.isCostumes = true;
			}
			else {
				VisitorDressingGlasses.isCostumes = false;
			}
			randomGlasses = Random.Range (0, VisitorCharacterManager.characterManager.custom.dressingGlasses.levelRequired.Length);
			if (VisitorCharacterManager.characterManager.custom.dressingGlasses.levelRequired [randomGlasses] <= VisitorLevelManager.currentLevel) {
				VisitorDressingGlasses.randomCharacter = randomGlasses;
			}
			else {
				if (Random.Range (0, 10) == 1) {
					VisitorDressingGlasses.randomCharacter = randomGlasses;
				}
			}
		}
		else {
			VisitorDressingGlasses.isCostumes = true;
			VisitorDressingGlasses.randomCharacter = 0;
		}

		// From level 15 the outfit slot is always used, and a locked outfit is kept without any
		// one in ten roll. Below 15 the slot is used one time in three, and a locked outfit is
		// never applied.
		if (Random.Range (0, 3) == 1 || VisitorLevelManager.currentLevel >= 15) {
			if (Random.Range (0, 10) != 1 && randomCostumes != 0) {
				VisitorDressingOutfits.isCostumes = true;
			}
			else {
				VisitorDressingOutfits.isCostumes = false;
			}
			// randomOutfits keeps this roll even when the static is not updated, and the shoe slot
			// reads it.
			randomOutfits = Random.Range (0, VisitorCharacterManager.characterManager.custom.dressingOutfits.levelRequired.Length);
			if (VisitorCharacterManager.characterManager.custom.dressingOutfits.levelRequired [randomOutfits] <= VisitorLevelManager.currentLevel) {
				VisitorDressingOutfits.randomCharacter = randomOutfits;
			}
			else {
				if (VisitorLevelManager.currentLevel >= 15) {
					VisitorDressingOutfits.randomCharacter = randomOutfits;
				}
			}
		}
		else {
			VisitorDressingOutfits.isCostumes = true;
			VisitorDressingOutfits.randomCharacter = 0;
		}

		// Hairs roll from index 1 when the slot is used and get index 0 when it is not.
		if (Random.Range (0, 3) == 1) {
			// Here the one in ten roll sets isCostumes to true, the reverse of hats, glasses,
			// outfits, collars and shoes. With a costume kept, hair isCostumes is therefore true
			// only one time in ten.
			if (Random.Range (0, 10) == 1 && randomCostumes != 0) {
				VisitorDressingHairs.isCostumes = true;
			}
			else {
				VisitorDressingHairs.isCostumes = false;
			}
			randomHairs = Random.Range (1, VisitorCharacterManager.characterManager.custom.dressingHairs.levelRequired.Length);
			if (VisitorCharacterManager.characterManager.custom.dressingHairs.levelRequired [randomHairs] <= VisitorLevelManager.currentLevel) {
				VisitorDressingHairs.randomCharacter = randomHairs;
			}
			else {
				if (Random.Range (0, 10) == 1) {
					VisitorDressingHairs.randomCharacter = randomHairs;
				}
			}
		}
		else {
			VisitorDressingHairs.isCostumes = true;
			VisitorDressingHairs.randomCharacter = 0;
		}

		// Collars follow the hat pattern, with index 0 included in the roll.
		if (Random.Range (0, 3) == 1) {
			if (Random.Range (0, 10) != 1 && randomCostumes != 0) {
				VisitorDressingCollars.isCostumes = true;
			}
			else {
				VisitorDressingCollars.isCostumes = false;
			}
			randomCollars = Random.Range (0, VisitorCharacterManager.characterManager.custom.dressingCollars.levelRequired.Length);
			if (VisitorCharacterManager.characterManager.custom.dressingCollars.levelRequired [randomCollars] <= VisitorLevelManager.currentLevel) {
				VisitorDressingCollars.randomCharacter = randomCollars;
			}
			else {
				if (Random.Range (0, 10) == 1) {
					VisitorDressingCollars.randomCharacter = randomCollars;
				}
			}
		}
		else {
			VisitorDressingCollars.isCostumes = true;
			VisitorDressingCollars.randomCharacter = 0;
		}

		// Ears and paintings set no isCostumes flag. They get only the one in three use roll, the
		// index roll from 0 and the lock gate.
		if (Random.Range (0, 3) == 1) {
			randomEars = Random.Range (0, VisitorCharacterManager.characterManager.custom.dressingEars.levelRequired.Length);
			if (VisitorCharacterManager.characterManager.custom.dressingEars.levelRequired [randomEars] <= VisitorLevelManager.currentLevel) {
				VisitorDressingEars.randomCharacter = randomEars;
			}
			else {
				if (Random.Range (0, 10) == 1) {
					VisitorDressingEars.randomCharacter = randomEars;
				}
			}
		}
		else {
			VisitorDressingEars.randomCharacter = 0;
		}

		if (Random.Range (0, 3) == 1) {
			randomPaintings = Random.Range (0, VisitorCharacterManager.characterManager.custom.dressingPaintings.levelRequired.Length);
			if (VisitorCharacterManager.characterManager.custom.dressingPaintings.levelRequired [randomPaintings] <= VisitorLevelManager.currentLevel) {
				VisitorDressingPaintings.randomCharacter = randomPaintings;
			}
			else {
				if (Random.Range (0, 10) == 1) {
					VisitorDressingPaintings.randomCharacter = randomPaintings;
				}
			}
		}
		else {
			VisitorDressingPaintings.randomCharacter = 0;
		}

		// Shoes need the one in three use roll and also a nonzero randomOutfits or randomCostumes;
		// otherwise they get index 0 with isCostumes true. randomOutfits is written only inside
		// the used branch of the outfit slot, so a skipped outfit slot leaves it at 0. A locked
		// outfit roll that was not applied still counts as nonzero here.
		if (Random.Range (0, 3) == 1) {
			if (randomOutfits != 0 || randomCostumes !=0) {
				if (Random.Range (0, 10) != 1 && randomCostumes != 0) {
					VisitorDressingShoes.isCostumes = true;
				}
				else {
					VisitorDressingShoes.isCostumes = false;
				}
				randomShoes = Random.Range (0, VisitorCharacterManager.characterManager.custom.dressingShoes.levelRequired.Length);
				if (VisitorCharacterManager.characterManager.custom.dressingShoes.levelRequired [randomShoes] <= VisitorLevelManager.currentLevel) {
					VisitorDressingShoes.randomCharacter = randomShoes;
				}
				else {
					if (Random.Range (0, 10) == 1) {
						VisitorDressingShoes.randomCharacter = randomShoes;
					}

				}
			}
			else {
				VisitorDressingShoes.isCostumes = true;
				VisitorDressingShoes.randomCharacter = 0;
			}
		}
		else {
			VisitorDressingShoes.isCostumes = true;
			VisitorDressingShoes.randomCharacter = 0;
		}
	}

	/// <summary>
	/// Rolls the sky first. For ground, carpet, left and right it then flips a coin: on heads the
	/// piece reuses the sky index if its own array is long enough, and otherwise it rolls from 1.
	/// Each final index then passes the lock gate. Example: with sky index 4 and a carpet array of
	/// length 3, the length test 3 &gt; 4 fails, so the carpet rolls 1 or 2.
	/// </summary>
	void LivingSame () {
		// Every decoration roll starts at 1, so index 0 is never chosen for any piece.
		randomLivingSky = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingSky.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.livingSky.levelRequired [randomLivingSky] <= VisitorLevelManager.currentLevel) {
			VisitorLivingSky.random = randomLivingSky;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorLivingSky.random = randomLivingSky;
			}
		}

		if (Random.Range (0, 2) == 1) {
			// A length greater than the sky index means that index is valid for the ground array.
			if (VisitorCharacterManager.characterManager.custom.livingGround.levelRequired.Length > randomLivingSky) {
				randomLivingGround = randomLivingSky;
			}
			else {
				randomLivingGround = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingGround.levelRequired.Length);
			}
		}
		else {
			randomLivingGround = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingGround.levelRequired.Length);
		}

		// The lock gate runs on the final index, whether it was copied or rolled, so a copied sky
		// index can still be turned down for the ground. A rejected piece leaves its static
		// unchanged.
		if (VisitorCharacterManager.characterManager.custom.livingGround.levelRequired [randomLivingGround] <= VisitorLevelManager.currentLevel) {
			VisitorLivingGround.random = randomLivingGround;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorLivingGround.random = randomLivingGround;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired.Length > randomLivingSky) {
				randomLivingCarpet = randomLivingSky;
			}
			else {
				randomLivingCarpet = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired.Length);
			}
		}
		else {
			randomLivingCarpet = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired.Length);
		}

		if (VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired [randomLivingCarpet] <= VisitorLevelManager.currentLevel) {
			VisitorLivingCarpet.random = randomLivingCarpet;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorLivingCarpet.random = randomLivingCarpet;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired.Length > randomLivingSky) {
				randomLivingLeft = randomLivingSky;
			}
			else {
				randomLivingLeft = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired.Length);
			}
		}
		else {
			randomLivingLeft = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired.Length);
		}

		if (VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired [randomLivingLeft] <= VisitorLevelManager.currentLevel) {
			VisitorLivingLeft.random = randomLivingLeft;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorLivingLeft.random = randomLivingLeft;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.livingRight.levelRequired.Length > randomLivingSky) {
				randomLivingRight = randomLivingSky;
			}
			else {
				randomLivingRight = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingRight.levelRequired.Length);
			}
		}
		else {
			randomLivingRight = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingRight.levelRequired.Length);
		}

		if (VisitorCharacterManager.characterManager.custom.livingRight.levelRequired [randomLivingRight] <= VisitorLevelManager.currentLevel) {
			VisitorLivingRight.random = randomLivingRight;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorLivingRight.random = randomLivingRight;
			}
		}
	}

	/// <summary>
	/// Rolls each living piece from 1 on its own. Each piece passes the same lock gate, and a
	/// locked piece that loses the one in ten roll leaves its static as it was.
	/// </summary>
	void LivingRandom () {
		randomLivingSky = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingSky.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.livingSky.levelRequired [randomLivingSky] <= VisitorLevelManager.currentLevel) {
			VisitorLivingSky.random = randomLivingSky;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorLivingSky.random = randomLivingSky;
			}
		}

		// The ground index here is never tied to the sky index, unlike in LivingSame.
		randomLivingGround = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingGround.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.livingGround.levelRequired [randomLivingGround] <= VisitorLevelManager.currentLevel) {
			VisitorLivingGround.random = randomLivingGround;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorLivingGround.random = randomLivingGround;
			}
		}

		randomLivingCarpet = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.livingCarpet.levelRequired [randomLivingCarpet] <= VisitorLevelManager.currentLevel) {
			VisitorLivingCarpet.random = randomLivingCarpet;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorLivingCarpet.random = randomLivingCarpet;
			}
		}

		randomLivingLeft = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.livingLeft.levelRequired [randomLivingLeft] <= VisitorLevelManager.currentLevel) {
			VisitorLivingLeft.random = randomLivingLeft;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorLivingLeft.random = randomLivingLeft;
			}
		}

		randomLivingRight = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingRight.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.livingRight.levelRequired [randomLivingRight] <= VisitorLevelManager.currentLevel) {
			VisitorLivingRight.random = randomLivingRight;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorLivingRight.random = randomLivingRight;
			}
		}
	}

	/// <summary>
	/// Uses the same scheme as LivingSame, with the room wall as the shared index. The
	/// randomRoomShelf index is bounded by the bedside array, checked against it and stored in
	/// VisitorRoomBedside.
	/// </summary>
	void RoomSame () {
		randomRoomWall = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomWall.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.roomWall.levelRequired [randomRoomWall] <= VisitorLevelManager.currentLevel) {
			VisitorRoomWall.random = randomRoomWall;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorRoomWall.random = randomRoomWall;
			}
		}

		// On heads the wall index is reused only if the bedside array is longer than it; tails, or
		// a short array, means a fresh roll.
		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.roomBedside.levelRequired.Length > randomRoomWall) {
				randomRoomShelf = randomRoomWall;
			}
			else {
				randomRoomShelf = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomBedside.levelRequired.Length);
			}
		}
		else {
			randomRoomShelf = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomBedside.levelRequired.Length);
		}
		if (VisitorCharacterManager.characterManager.custom.roomBedside.levelRequired [randomRoomShelf] <= VisitorLevelManager.currentLevel) {
			VisitorRoomBedside.random = randomRoomShelf;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorRoomBedside.random = randomRoomShelf;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired.Length > randomRoomWall) {
				randomRoomPillow = randomRoomWall;
			}
			else {
				randomRoomPillow = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired.Length);
			}
		}
		else {
			randomRoomPillow = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired.Length);
		}

		if (VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired [randomRoomPillow] <= VisitorLevelManager.currentLevel) {
			VisitorRoomPillow.random = randomRoomPillow;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorRoomPillow.random = randomRoomPillow;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired.Length > randomRoomWall) {
				randomRoomLamp = randomRoomWall;
			}
			else {
				randomRoomLamp = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired.Length);
			}
		}
		else {
			randomRoomLamp = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired.Length);
		}
		if (VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired [randomRoomLamp] <= VisitorLevelManager.currentLevel) {
			VisitorRoomLamp.random = randomRoomLamp;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorRoomLamp.random = randomRoomLamp;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.roomBed.levelRequired.Length > randomRoomWall) {
				randomRoomBed = randomRoomWall;
			}
			else {
				randomRoomBed = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomBed.levelRequired.Length);
			}
		}
		else {
			randomRoomBed = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomBed.levelRequired.Length);
		}
		if (VisitorCharacterManager.characterManager.custom.roomBed.levelRequired [randomRoomBed] <= VisitorLevelManager.currentLevel) {
			VisitorRoomBed.random = randomRoomBed;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorRoomBed.random = randomRoomBed;
			}
		}
	}

	/// <summary>
	/// Rolls wall, pillow, bedside, lamp and bed independently. The draw order differs from
	/// RoomSame, which only changes which random numbers each piece receives.
	/// </summary>
	void RoomRandom () {
		randomRoomWall = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomWall.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.roomWall.levelRequired [randomRoomWall] <= VisitorLevelManager.currentLevel) {
			VisitorRoomWall.random = randomRoomWall;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorRoomWall.random = randomRoomWall;
			}
		}

		randomRoomPillow = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.roomPillow.levelRequired [randomRoomPillow] <= VisitorLevelManager.currentLevel) {
			VisitorRoomPillow.random = randomRoomPillow;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorRoomPillow.random = randomRoomPillow;
			}
		}

		randomRoomShelf = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomBedside.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.roomBedside.levelRequired [randomRoomShelf] <= VisitorLevelManager.currentLevel) {
			VisitorRoomBedside.random = randomRoomShelf;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorRoomBedside.random = randomRoomShelf;
			}
		}

		randomRoomLamp = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.roomLamp.levelRequired [randomRoomLamp] <= VisitorLevelManager.currentLevel) {
			VisitorRoomLamp.random = randomRoomLamp;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorRoomLamp.random = randomRoomLamp;
			}
		}

		randomRoomBed = Random.Range (1, VisitorCharacterManager.characterManager.custom.roomBed.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.roomBed.levelRequired [randomRoomBed] <= VisitorLevelManager.currentLevel) {
			VisitorRoomBed.random = randomRoomBed;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorRoomBed.random = randomRoomBed;
			}
		}
	}

	/// <summary>
	/// Shares the bathroom wall index with ground, carpet, sink and bathtub, using the same coin
	/// flip and length test as LivingSame.
	/// </summary>
	void BathroomSame () {
		randomBathroomWall = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomWall.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.bathroomWall.levelRequired [randomBathroomWall] <= VisitorLevelManager.currentLevel) {
			VisitorBathroomWall.random = randomBathroomWall;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorBathroomWall.random = randomBathroomWall;
			}
		}

		// Example: with wall index 2 and a ground array of length 5, heads gives ground index 2,
		// subject to the lock gate below.
		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired.Length > randomBathroomWall) {
				randomBathroomGround = randomBathroomWall;
			}
			else {
				randomBathroomGround = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired.Length);
			}
		}
		else {
			randomBathroomGround = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired.Length);
		}
		if (VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired [randomBathroomGround] <= VisitorLevelManager.currentLevel) {
			VisitorBathroomGround.random = randomBathroomGround;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorBathroomGround.random = randomBathroomGround;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired.Length > randomBathroomWall) {
				randomBathroomCarpet = randomBathroomWall;
			}
			else {
				randomBathroomCarpet = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired.Length);
			}
		}
		else {
			randomBathroomCarpet = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired.Length);
		}
		if (VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired [randomBathroomCarpet] <= VisitorLevelManager.currentLevel) {
			VisitorBathroomCarpet.random = randomBathroomCarpet;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorBathroomCarpet.random = randomBathroomCarpet;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.bathroomSink.levelRequired.Length > randomBathroomWall) {
				randomBathroomSink = randomBathroomWall;
			}
			else {
				randomBathroomSink = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomSink.levelRequired.Length);
			}
		}
		else {
			randomBathroomSink = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomSink.levelRequired.Length);
		}
		if (VisitorCharacterManager.characterManager.custom.bathroomSink.levelRequired [randomBathroomSink] <= VisitorLevelManager.currentLevel) {
			VisitorBathroomSink.random = randomBathroomSink;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorBathroomSink.random = randomBathroomSink;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.bathroomBathtub.levelRequired.Length > randomBathroomWall) {
				randomBathroomBathtub = randomBathroomWall;
			}
			else {
				randomBathroomBathtub = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomBathtub.levelRequired.Length);
			}
		}
		else {
			randomBathroomBathtub = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomBathtub.levelRequired.Length);
		}
		if (VisitorCharacterManager.characterManager.custom.bathroomBathtub.levelRequired [randomBathroomBathtub] <= VisitorLevelManager.currentLevel) {
			VisitorBathroomBathtub.random = randomBathroomBathtub;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorBathroomBathtub.random = randomBathroomBathtub;
			}
		}
	}

	/// <summary>
	/// Rolls each bathroom piece independently from 1, with the usual lock gate.
	/// </summary>
	void BathroomRandom () {
		randomBathroomWall = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomWall.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.bathroomWall.levelRequired [randomBathroomWall] <= VisitorLevelManager.currentLevel) {
			VisitorBathroomWall.random = randomBathroomWall;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorBathroomWall.random = randomBathroomWall;
			}
		}

		randomBathroomGround = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.bathroomGround.levelRequired [randomBathroomGround] <= VisitorLevelManager.currentLevel) {
			VisitorBathroomGround.random = randomBathroomGround;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorBathroomGround.random = randomBathroomGround;
			}
		}

		randomBathroomCarpet = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.bathroomCarpet.levelRequired [randomBathroomCarpet] <= VisitorLevelManager.currentLevel) {
			VisitorBathroomCarpet.random = randomBathroomCarpet;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorBathroomCarpet.random = randomBathroomCarpet;
			}
		}

		randomBathroomSink = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomSink.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.bathroomSink.levelRequired [randomBathroomSink] <= VisitorLevelManager.currentLevel) {
			VisitorBathroomSink.random = randomBathroomSink;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorBathroomSink.random = randomBathroomSink;
			}
		}

		randomBathroomBathtub = Random.Range (1, VisitorCharacterManager.characterManager.custom.bathroomBathtub.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.bathroomBathtub.levelRequired [randomBathroomBathtub] <= VisitorLevelManager.currentLevel) {
			VisitorBathroomBathtub.random = randomBathroomBathtub;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorBathroomBathtub.random = randomBathroomBathtub;
			}
		}
	}

	/// <summary>
	/// Offers the kitchen wall index to fridge, cooker, window and table, each with its own coin
	/// flip and length test.
	/// </summary>
	void KitchenSame () {
		randomKitchenWall = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenWall.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.kitchenWall.levelRequired [randomKitchenWall] <= VisitorLevelManager.currentLevel) {
			VisitorKitchenWall.random = randomKitchenWall;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorKitchenWall.random = randomKitchenWall;
			}
		}

		// On tails, or when the fridge array is too short for the wall index, the fridge rolls its
		// own index from 1.
		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired.Length > randomKitchenWall) {
				randomKitchenFridge = randomKitchenWall;
			}
			else {
				randomKitchenFridge = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired.Length);
			}
		}
		else {
			randomKitchenFridge = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired.Length);
		}
		if (VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired [randomKitchenFridge] <= VisitorLevelManager.currentLevel) {
			VisitorKitchenFridge.random = randomKitchenFridge;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorKitchenFridge.random = randomKitchenFridge;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.kitchenCooker.levelRequired.Length > randomKitchenWall) {
				randomKitchenCooker = randomKitchenWall;
			}
			else {
				randomKitchenCooker = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenCooker.levelRequired.Length);
			}
		}
		else {
			randomKitchenCooker = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenCooker.levelRequired.Length);
		}
		if (VisitorCharacterManager.characterManager.custom.kitchenCooker.levelRequired [randomKitchenCooker] <= VisitorLevelManager.currentLevel) {
			VisitorKitchenCooker.random = randomKitchenCooker;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorKitchenCooker.random = randomKitchenCooker;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired.Length > randomKitchenWall) {
				randomKitchenWindow = randomKitchenWall;
			}
			else {
				randomKitchenWindow = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired.Length);
			}
		}
		else {
			randomKitchenWindow = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired.Length);
		}
		if (VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired [randomKitchenWindow] <= VisitorLevelManager.currentLevel) {
			VisitorKitchenWindow.random = randomKitchenWindow;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorKitchenWindow.random = randomKitchenWindow;
				VisitorKitchenWindow.random = randomKitchenWindow;
			}
		}

		if (Random.Range (0, 2) == 1) {
			if (VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired.Length > randomKitchenWall) {
				randomKitchenTable = randomKitchenWall;
			}
			else {
				randomKitchenTable = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired.Length);
			}
		}
		else {
			randomKitchenTable = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired.Length);
		}
		if (VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired [randomKitchenTable] <= VisitorLevelManager.currentLevel) {
			VisitorKitchenTable.random = randomKitchenTable;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorKitchenTable.random = randomKitchenTable;
			}
		}
	}

	/// <summary>
	/// Rolls each kitchen piece independently from 1, with the usual lock gate.
	/// </summary>
	void KitchenRandom () {
		randomKitchenWall = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenWall.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.kitchenWall.levelRequired [randomKitchenWall] <= VisitorLevelManager.currentLevel) {
			VisitorKitchenWall.random = randomKitchenWall;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorKitchenWall.random = randomKitchenWall;
			}
		}

		randomKitchenFridge = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.kitchenFridge.levelRequired [randomKitchenFridge] <= VisitorLevelManager.currentLevel) {
			VisitorKitchenFridge.random = randomKitchenFridge;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorKitchenFridge.random = randomKitchenFridge;
			}
		}

		randomKitchenCooker = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenCooker.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.kitchenCooker.levelRequired [randomKitchenCooker] <= VisitorLevelManager.currentLevel) {
			VisitorKitchenCooker.random = randomKitchenCooker;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorKitchenCooker.random = randomKitchenCooker;
			}
		}

		randomKitchenWindow = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.kitchenWindow.levelRequired [randomKitchenWindow] <= VisitorLevelManager.currentLevel) {
			VisitorKitchenWindow.random = randomKitchenWindow;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorKitchenWindow.random = randomKitchenWindow;
			}
		}

		randomKitchenTable = Random.Range (1, VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired.Length);
		if (VisitorCharacterManager.characterManager.custom.kitchenTable.levelRequired [randomKitchenTable] <= VisitorLevelManager.currentLevel) {
			VisitorKitchenTable.random = randomKitchenTable;
		}
		else {
			if (Random.Range (0, 10) == 1) {
				VisitorKitchenTable.random = randomKitchenTable;
			}
		}
	}

	/// <summary>
	/// Draws one index from 1 up to the living sky array's length and writes it to all twenty
	/// decoration statics. Unlike the other helpers there is no levelRequired check here, so a
	/// locked index is always applied.
	/// </summary>
	void AllSame () {
		randomLivingSky = Random.Range (1, VisitorCharacterManager.characterManager.custom.livingSky.levelRequired.Length);
		// Among the fields, only randomLivingSky is written; the other decoration fields are not
		// touched.
		VisitorKitchenWall.random = randomLivingSky;
		VisitorKitchenFridge.random = randomLivingSky;
		VisitorKitchenCooker.random = randomLivingSky;
		VisitorKitchenTable.random = randomLivingSky;
		VisitorKitchenWindow.random = randomLivingSky;
		VisitorBathroomWall.random = randomLivingSky;
		VisitorBathroomBathtub.random = randomLivingSky;
		VisitorBathroomSink.random = randomLivingSky;
		VisitorBathroomGround.random = randomLivingSky;
		VisitorBathroomCarpet.random = randomLivingSky;
		VisitorLivingSky.random = randomLivingSky;
		VisitorLivingGround.random = randomLivingSky;
		VisitorLivingCarpet.random = randomLivingSky;
		VisitorLivingLeft.random = randomLivingSky;
		VisitorLivingRight.random = randomLivingSky;
		VisitorRoomBed.random = randomLivingSky;
		VisitorRoomLamp.random = randomLivingSky;
		VisitorRoomPillow.random = randomLivingSky;
		VisitorRoomBedside.random = randomLivingSky;
		VisitorRoomWall.random = randomLivingSky;
	}

	/// <summary>
	/// Clears the rooms-created flags so the next visit builds them again, and the animator's sleep
	/// flag so that SleepEntry puts the next sleeping visitor to sleep; drops the atlas material so
	/// UnloadUnusedAssets can free it before the main scene loads.
	/// </summary>
	public void Quit () {

		VisitorCustom.isVisitorBathroomCreated = false;
		VisitorCustom.isVisitorKitchenCreated = false;
		VisitorCustom.isVisitorLivingCreated = false;
		VisitorCustom.isVisitorRoomCreated = false;
		VisitorAnimationManager.Quit ();

		// Both references to the material are dropped before the unload call is made.
		visitorAtlas.spriteMaterial = null;
		visitorAtlas = null;
		// UnloadUnusedAssets returns an AsyncOperation that is not awaited here; the scene load is
		// requested straight after it.
		Resources.UnloadUnusedAssets ();
		SceneManager.LoadScene ("_Main");
	}
}
