/*
 * Seeds Unity's PlayerPrefs store with a complete set of starting values the first time this
 * component wakes on a device, and does nothing on later runs. Awake reads the integer under
 * FirstLaunch. Unity returns 0 for a key that was never written, so only a fresh store enters the
 * block. The block writes several hundred keys: flags, timers, scores, missions, currency,
 * character stats, room and character customization series with their notification flags, food and
 * potion counts, and twenty sticker albums. Every value is shared with the rest of the game only
 * through these key strings and their stored types.
 */
using UnityEngine;
using System;

/// <summary>
/// Declares no fields and no other Unity messages, so its whole effect is the PlayerPrefs writes
/// made from Awake. A second instance waking later in the same session reads FirstLaunch as 1 from
/// the in-memory store and writes nothing.
/// </summary>
public class PlayerPrefsInit : MonoBehaviour {

	/// <summary>
	/// Unity calls Awake once per component instance as its GameObject initializes, before any
	/// Start call. Scripts that read these keys in Start therefore see the seeded values. Scripts
	/// that read them in their own Awake depend on script execution order.
	/// </summary>
	void Awake () {
		// On a fresh store GetInt finds no FirstLaunch key and returns 0, so the block runs. After
		// the block has run once, the stored 1 makes the test false on every later launch.
		// Clearing the store, for example with PlayerPrefs.DeleteAll, brings the 0 back and makes
		// the next Awake reseed everything.
		if (PlayerPrefs.GetInt ("FirstLaunch") == 0) 
		{	
			// The guard flag is written before everything else. Any key added further down is
			// seeded only on stores where FirstLaunch is still 0. A store that already holds 1
			// never gets that key from here, and a reader then gets Unity's getter default for it.
			PlayerPrefs.SetInt ("FirstLaunch", 1);
			// PlayerPrefs has only int, float and string setters, so on/off flags are stored as 1
			// or 0 ints. A reader must compare with GetInt rather than expect a bool. Unity's
			// typed getters do not convert between int, float and string entries.
			PlayerPrefs.SetInt ("Policy", 1); 			// For Policy
			PlayerPrefs.SetInt ("IsCoppa", 0); 			// For Coppa Age/Child
			PlayerPrefs.SetInt ("IsGender", 0); 		// For Coppa gender
			PlayerPrefs.SetInt ("Tuto", 1);				// For Tutorial
			PlayerPrefs.SetInt ("StarterPack", 0);		// For Starter Pack
			PlayerPrefs.SetInt ("IsPromo", 0);			// For promo code
			PlayerPrefs.SetInt ("Rate", 1);				// For Rate & No Ads        
			PlayerPrefs.SetInt ("IsConnected", 0);			// For Connection

			// Timers
			PlayerPrefs.SetInt ("Special_Offer_Timer", 1800); 	// For Special_Offer_Timer
			// The timer keys are plain ints, and nothing in this block fixes their unit; the
			// counting code that reads them decides it. Their starting values differ:
			// Special_Offer_Timer 1800, Travel_Timer and Stickers_Timer both 18000,
			// Challenge_Timer 36000, and Wheel_Timer 86400. Each must fit SetInt's 32-bit signed
			// range.
			PlayerPrefs.SetInt ("Travel_Timer", 18000); 		// For Travel_Timer
			PlayerPrefs.SetInt ("Wheel_Timer", 86400); 			// For Wheel_Timer
			PlayerPrefs.SetInt ("Stickers_Timer", 18000); 			// For Stickers_Timer
			// The three Travel_Like counters sit among the timers but are counts starting at 0,
			// not timer values.
			PlayerPrefs.SetInt ("Travel_Like_Bonus", 0); 		// For Travel_Like_Bonus
			PlayerPrefs.SetInt ("Travel_Like_Get", 0); 		// For Travel_Like_Get
			PlayerPrefs.SetInt ("Travel_Like_Give", 0); 		// For Travel_Like_Give
			PlayerPrefs.SetInt ("Challenge_Timer", 36000); 		// For Challenge_Timer
			// Challenge_Index and Challenge_Done start at 0 next to Challenge_Timer. All three
			// challenge keys therefore exist before any challenge logic reads them.
			PlayerPrefs.SetInt ("Challenge_Index", 0); 			// For Challenge_Index
			PlayerPrefs.SetInt ("Challenge_Done", 0); 			// For Challenge_Done



			// Games
			PlayerPrefs.SetInt ("Game_School_BestScore", 0);
			// Each of the four games gets three keys, BestScore, Score and Challenge, for twelve
			// keys in all. Key strings are case-sensitive: a reader asking for
			// Game_Ninjastick_BestScore instead of Game_NinjaStick_BestScore gets the getter's
			// default, not this entry.
			PlayerPrefs.SetInt ("Game_NinjaStick_BestScore", 0);
			PlayerPrefs.SetInt ("Game_CarrotHop_BestScore", 0);
			PlayerPrefs.SetInt ("Game_Memory_BestScore", 0);

			// The Score and Challenge groups list CarrotHop before NinjaStick, while BestScore
			// lists them the other way. Each SetInt is independent, so this order has no effect.
			PlayerPrefs.SetInt ("Game_School_Score", 0);
			PlayerPrefs.SetInt ("Game_CarrotHop_Score", 0);
			PlayerPrefs.SetInt ("Game_NinjaStick_Score", 0);
			PlayerPrefs.SetInt ("Game_Memory_Score", 0);

			PlayerPrefs.SetInt ("Game_School_Challenge", 0);
			PlayerPrefs.SetInt ("Game_CarrotHop_Challenge", 0);
			PlayerPrefs.SetInt ("Game_NinjaStick_Challenge", 0);
			PlayerPrefs.SetInt ("Game_Memory_Challenge", 0);

			// Challenges
			PlayerPrefs.SetInt ("Mission1", 0);
			// Missions form one 1-based series of 32 keys, Mission1 through Mission32, all
			// starting at 0. A reader looping over them needs that exact range, because no
			// Mission0 key is written.
			PlayerPrefs.SetInt ("Mission2", 0);
			PlayerPrefs.SetInt ("Mission3", 0);
			PlayerPrefs.SetInt ("Mission4", 0);
			PlayerPrefs.SetInt ("Mission5", 0);
			PlayerPrefs.SetInt ("Mission6", 0);
			PlayerPrefs.SetInt ("Mission7", 0);
			PlayerPrefs.SetInt ("Mission8", 0);
			PlayerPrefs.SetInt ("Mission9", 0);
			PlayerPrefs.SetInt ("Mission10", 0);
			PlayerPrefs.SetInt ("Mission11", 0);
			PlayerPrefs.SetInt ("Mission12", 0);
			PlayerPrefs.SetInt ("Mission13", 0);
			PlayerPrefs.SetInt ("Mission14", 0);
			PlayerPrefs.SetInt ("Mission15", 0);
			PlayerPrefs.SetInt ("Mission16", 0);
			PlayerPrefs.SetInt ("Mission17", 0);
			PlayerPrefs.SetInt ("Mission18", 0);
			PlayerPrefs.SetInt ("Mission19", 0);
			PlayerPrefs.SetInt ("Mission20", 0);
			PlayerPrefs.SetInt ("Mission21", 0);
			PlayerPrefs.SetInt ("Mission22", 0);
			PlayerPrefs.SetInt ("Mission23", 0);
			PlayerPrefs.SetInt ("Mission24", 0);
			PlayerPrefs.SetInt ("Mission25", 0);
			PlayerPrefs.SetInt ("Mission26", 0);
			PlayerPrefs.SetInt ("Mission27", 0);
			PlayerPrefs.SetInt ("Mission28", 0);
			PlayerPrefs.SetInt ("Mission29", 0);
			PlayerPrefs.SetInt ("Mission30", 0);
			PlayerPrefs.SetInt ("Mission31", 0);
			PlayerPrefs.SetInt ("Mission32", 0);

			// Options
			PlayerPrefs.SetInt ("Mute", 0); 		// For Options
			// Mute starts at 0 and Notifications at 1, so a fresh store begins with sound on the 0
			// side of the Mute flag and the Notifications flag set.
			PlayerPrefs.SetInt ("Notifications", 1); 		// For Options

			// Achievements
			PlayerPrefs.SetInt ("Long_Time_Connection_Bonus", 0); 			// For Achievements
			// Special_Offer and Offer_Was_Shown are two separate int flags, both starting at 0.
			// Setting one does not touch the other.
			PlayerPrefs.SetInt ("Special_Offer", 0);				// For Special Offer
			PlayerPrefs.SetInt ("Offer_Was_Shown", 0);				// For Special Offer
			// Facebook_Share and Facebook_Like each start at 0 as their own key, so either can be
			// set without affecting the other.
			PlayerPrefs.SetInt("Facebook_Share", 0);				// For unique claim
			PlayerPrefs.SetInt("Facebook_Like", 0);					// For unique claim

			// Ads / IAP
			PlayerPrefs.SetInt("Game_CoinX2", 0);					// For Ads Coinx2 bonus
			// Ads starts at 1, unlike the surrounding Game_CoinX2, Bonus and TutoBonus keys, which
			// start at 0.
			PlayerPrefs.SetInt("Ads", 1);							// For Ads
			PlayerPrefs.SetInt ("Bonus", 0); 						// For unlock all
			PlayerPrefs.SetInt ("TutoBonus", 0);  					// For tuto

			// Date & Time
			PlayerPrefs.SetInt("Today", DateTime.Today.Day);	// For the wheel 
			// Coins and Diamonds are starting balances of 200 and 5. Both are stored through
			// SetInt, so any balance later written to these keys has to stay within the 32-bit
			// signed int range.
			PlayerPrefs.SetInt("Coins", 200);
			PlayerPrefs.SetInt("Diamonds", 5);
			// Character_TimeDiff is a float. Code reading it must use GetFloat, since GetInt on
			// this key does not return the stored value.
			PlayerPrefs.SetFloat ("Character_TimeDiff", 0.0f);
			// DateTime.ToBinary packs the current local time's ticks and its DateTimeKind into one
			// 64-bit long. The long is turned into a decimal string because PlayerPrefs has no
			// 64-bit integer setter. It can be restored with
			// DateTime.FromBinary(long.Parse(value)).
			PlayerPrefs.SetString ("sysString", DateTime.Now.ToBinary ().ToString ());
			PlayerPrefs.SetInt("Today", 0);
			// WheelCount and TravelCount start at 0, separate from the Wheel_Timer and
			// Travel_Timer values above.
			PlayerPrefs.SetInt("WheelCount", 0);
			PlayerPrefs.SetInt("TravelCount", 0); 
			// BarLevel starts at 99 while Level starts at 1, not 0. Code that derives a level from
			// these keys begins from those two values on a fresh store.
			PlayerPrefs.SetInt("BarLevel", 99 ); 		// For the levelBar
			PlayerPrefs.SetInt("Level", 1 ); 			// For the levelText
			PlayerPrefs.SetInt("Level_Diamonds_Bonus", 0);
			// Level_Boost is stored as a float starting at 0.0, while Level_Diamonds_Bonus just
			// above is an int. Each key must be read with its matching getter.
			PlayerPrefs.SetFloat("Level_Boost", 0.0f); 					// For the boost of going to the next level

			// Achievements
			PlayerPrefs.SetInt("fashion", 0);
			// The fifteen achievement keys use lower camel case, unlike most keys in this block.
			// Lookups must copy this spelling and case exactly, or they read a different, unset
			// key.
			PlayerPrefs.SetInt("homeDesigner", 0);
			PlayerPrefs.SetInt("feeder", 0);
			PlayerPrefs.SetInt("washBunny", 0);
			PlayerPrefs.SetInt("sleeper", 0);
			PlayerPrefs.SetInt("gamer", 0);
			PlayerPrefs.SetInt("traveler", 0);
			PlayerPrefs.SetInt("challenger", 0);
			PlayerPrefs.SetInt("diamondsCollector", 0);
			PlayerPrefs.SetInt("coinsCollector", 0);
			PlayerPrefs.SetInt("photographer", 0);
			PlayerPrefs.SetInt("like", 0);
			PlayerPrefs.SetInt("wheelOfFortune", 0);
			PlayerPrefs.SetInt("teethWash", 0);
			PlayerPrefs.SetInt("buyer", 0);

			// Character
			PlayerPrefs.SetString("UserName", string.Empty);
			// UserName is the only string key in the character group. It is written explicitly as
			// string.Empty, so the key exists on a fresh store instead of being absent.
			PlayerPrefs.SetInt ("Character_Grow", 1);
			// The four character bars are floats. Joy starts at 1.0, while Food, Energy and Life
			// each start at 0.8, and all four are read back with GetFloat.
			PlayerPrefs.SetFloat ("Character_BarJoy", 1.0f);
			PlayerPrefs.SetFloat ("Character_BarFood", 0.8f);
			PlayerPrefs.SetFloat ("Character_BarEnergy", 0.8f);
			PlayerPrefs.SetFloat ("Character_BarLife", 0.8f);
			// Character_EnergyDiff and Character_JoyDiff start at 0.0 as floats, matching the
			// float type of Character_TimeDiff written earlier.
			PlayerPrefs.SetFloat ("Character_EnergyDiff", 0.0f);
			PlayerPrefs.SetFloat ("Character_JoyDiff", 0.0f);
			// Character_IsSleeping and Character_IsPlaying are int flags that both start at 0.
			PlayerPrefs.SetInt ("Character_IsSleeping", 0);
			PlayerPrefs.SetInt ("Character_IsPlaying", 0);

			// Dirt 
			PlayerPrefs.SetFloat ("Dirt_Time", 0.0f);

			// Dent
			PlayerPrefs.SetFloat ("TeethLaserDirt_Time", 20000.0f);
			// The three teeth dirt keys share the float start value 20000.0, while Dirt_Time
			// starts at 0.0. All four are floats and must be read with GetFloat.
			PlayerPrefs.SetFloat ("UpperTeethDirt_Time", 20000.0f);
			PlayerPrefs.SetFloat ("LowerTeethDirt_Time", 20000.0f);

			// Food
			PlayerPrefs.SetInt ("NoFood", 1);

			// Notifications
			PlayerPrefs.SetInt ("Achievement_Notifs", 0);

			// The Market notification series runs from 1 to 7. Only Market1_Notifs and
			// Market7_Notifs start at 1, and the five between start at 0.
			PlayerPrefs.SetInt ("Market1_Notifs", 1);
			PlayerPrefs.SetInt ("Market2_Notifs", 0);
			PlayerPrefs.SetInt ("Market3_Notifs", 0);
			PlayerPrefs.SetInt ("Market4_Notifs", 0);
			PlayerPrefs.SetInt ("Market5_Notifs", 0);
			PlayerPrefs.SetInt ("Market6_Notifs", 0);
			PlayerPrefs.SetInt ("Market7_Notifs", 1);

			// Market Potion
			PlayerPrefs.SetInt ("PotionEnergy", 0); // For potion
			// Five potion counts, Energy, Food, All, Baby and Adult, all start at 0 as ints.
			PlayerPrefs.SetInt ("PotionFood", 0); // For potion
			PlayerPrefs.SetInt ("PotionAll", 0); // For potion
			PlayerPrefs.SetInt ("PotionBaby", 0); // For potion
			PlayerPrefs.SetInt ("PotionAdult", 0); // For potion

			// Food
			PlayerPrefs.SetInt ("Vegetable1", 0);
			// Food is seven parallel series, Vegetable, Candy, Dessert, Drink, Fruit, FastFood and
			// Special, each numbered 1 to 6, for 42 keys, all starting at 0. A reader building
			// these names by index must use 1 to 6, not 0 to 5.
			PlayerPrefs.SetInt ("Vegetable2", 0);
			PlayerPrefs.SetInt ("Vegetable3", 0);
			PlayerPrefs.SetInt ("Vegetable4", 0);
			PlayerPrefs.SetInt ("Vegetable5", 0);
			PlayerPrefs.SetInt ("Vegetable6", 0);

			PlayerPrefs.SetInt ("Candy1", 0);
			PlayerPrefs.SetInt ("Candy2", 0);
			PlayerPrefs.SetInt ("Candy3", 0);
			PlayerPrefs.SetInt ("Candy4", 0);
			PlayerPrefs.SetInt ("Candy5", 0);
			PlayerPrefs.SetInt ("Candy6", 0);

			PlayerPrefs.SetInt ("Dessert1", 0);
			PlayerPrefs.SetInt ("Dessert2", 0);
			PlayerPrefs.SetInt ("Dessert3", 0);
			PlayerPrefs.SetInt ("Dessert4", 0);
			PlayerPrefs.SetInt ("Dessert5", 0);
			PlayerPrefs.SetInt ("Dessert6", 0);

			PlayerPrefs.SetInt ("Drink1", 0);
			PlayerPrefs.SetInt ("Drink2", 0);
			PlayerPrefs.SetInt ("Drink3", 0);
			PlayerPrefs.SetInt ("Drink4", 0);
			PlayerPrefs.SetInt ("Drink5", 0);
			PlayerPrefs.SetInt ("Drink6", 0);

			PlayerPrefs.SetInt ("Fruit1", 0);
			PlayerPrefs.SetInt ("Fruit2", 0);
			PlayerPrefs.SetInt ("Fruit3", 0);
			PlayerPrefs.SetInt ("Fruit4", 0);
			PlayerPrefs.SetInt ("Fruit5", 0);
			PlayerPrefs.SetInt ("Fruit6", 0);

			PlayerPrefs.SetInt ("FastFood1", 0);
			PlayerPrefs.SetInt ("FastFood2", 0);
			PlayerPrefs.SetInt ("FastFood3", 0);
			PlayerPrefs.SetInt ("FastFood4", 0);
			PlayerPrefs.SetInt ("FastFood5", 0);
			PlayerPrefs.SetInt ("FastFood6", 0);

			// Special is the last of the seven food series and follows the same 1-to-6 numbering
			// as the six before it.
			PlayerPrefs.SetInt ("Special1", 0);
			PlayerPrefs.SetInt ("Special2", 0);
			PlayerPrefs.SetInt ("Special3", 0);
			PlayerPrefs.SetInt ("Special4", 0);
			PlayerPrefs.SetInt ("Special5", 0);
			PlayerPrefs.SetInt ("Special6", 0);

			// Custom
			PlayerPrefs.SetInt ("Bathroom_Custom_WallInit", 1);
			// Each room customization series has an Init key and numbered entries starting at 1.
			// Init is 1 and entry 1 is the only entry set to 1. Across every numbered series in
			// this block, including the character ones further down, the Init value equals the
			// index of the single entry set to 1. Changing one without the other breaks that
			// pairing.
			PlayerPrefs.SetInt ("Bathroom_Custom_Wall1", 1);
			PlayerPrefs.SetInt ("Bathroom_Custom_Wall2", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Wall3", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Wall4", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Wall5", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Wall6", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Wall7", 0);

			// Series lengths differ, and code that walks them needs each exact count. Bathroom
			// Wall runs 1 to 7, Ground 1 to 8 and Carpet 1 to 6, while Sink and Bathtub below run
			// 1 to 5.
			PlayerPrefs.SetInt ("Bathroom_Custom_GroundInit", 1);
			PlayerPrefs.SetInt ("Bathroom_Custom_Ground1", 1);
			PlayerPrefs.SetInt ("Bathroom_Custom_Ground2", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Ground3", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Ground4", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Ground5", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Ground6", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Ground7", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Ground8", 0);

			PlayerPrefs.SetInt ("Bathroom_Custom_CarpetInit", 1);
			PlayerPrefs.SetInt ("Bathroom_Custom_Carpet1", 1);
			PlayerPrefs.SetInt ("Bathroom_Custom_Carpet2", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Carpet3", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Carpet4", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Carpet5", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Carpet6", 0);

			// Sink and Bathtub both have five entries, with Init 1 and entry 1 set to 1, like
			// every other room series.
			PlayerPrefs.SetInt ("Bathroom_Custom_SinkInit", 1);
			PlayerPrefs.SetInt ("Bathroom_Custom_Sink1", 1);
			PlayerPrefs.SetInt ("Bathroom_Custom_Sink2", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Sink3", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Sink4", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Sink5", 0);

			PlayerPrefs.SetInt ("Bathroom_Custom_BathtubInit", 1);
			PlayerPrefs.SetInt ("Bathroom_Custom_Bathtub1", 1);
			PlayerPrefs.SetInt ("Bathroom_Custom_Bathtub2", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Bathtub3", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Bathtub4", 0);
			PlayerPrefs.SetInt ("Bathroom_Custom_Bathtub5", 0);

			// Kitchen series follow the same 1-based layout. Wall has 7 entries, Fridge, Cooker
			// and Window have 5, and Table has 6.
			PlayerPrefs.SetInt ("Kitchen_Custom_WallInit", 1);
			PlayerPrefs.SetInt ("Kitchen_Custom_Wall1", 1);
			PlayerPrefs.SetInt ("Kitchen_Custom_Wall2", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Wall3", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Wall4", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Wall5", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Wall6", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Wall7", 0);

			PlayerPrefs.SetInt ("Kitchen_Custom_FridgeInit", 1);
			PlayerPrefs.SetInt ("Kitchen_Custom_Fridge1", 1);
			PlayerPrefs.SetInt ("Kitchen_Custom_Fridge2", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Fridge3", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Fridge4", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Fridge5", 0);

			PlayerPrefs.SetInt ("Kitchen_Custom_CookerInit", 1);
			PlayerPrefs.SetInt ("Kitchen_Custom_Cooker1", 1);
			PlayerPrefs.SetInt ("Kitchen_Custom_Cooker2", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Cooker3", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Cooker4", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Cooker5", 0);

			PlayerPrefs.SetInt ("Kitchen_Custom_TableInit", 1);
			PlayerPrefs.SetInt ("Kitchen_Custom_Table1", 1);
			PlayerPrefs.SetInt ("Kitchen_Custom_Table2", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Table3", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Table4", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Table5", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Table6", 0);

			PlayerPrefs.SetInt ("Kitchen_Custom_WindowInit", 1);
			PlayerPrefs.SetInt ("Kitchen_Custom_Window1", 1);
			PlayerPrefs.SetInt ("Kitchen_Custom_Window2", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Window3", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Window4", 0);
			PlayerPrefs.SetInt ("Kitchen_Custom_Window5", 0);

			// Room series also start at 1. Wall and Pillow have 7 entries, while Bedside, Bed and
			// Lamp have 5 each.
			PlayerPrefs.SetInt ("Room_Custom_WallInit", 1);
			PlayerPrefs.SetInt ("Room_Custom_Wall1", 1);
			PlayerPrefs.SetInt ("Room_Custom_Wall2", 0);
			PlayerPrefs.SetInt ("Room_Custom_Wall3", 0);
			PlayerPrefs.SetInt ("Room_Custom_Wall4", 0);
			PlayerPrefs.SetInt ("Room_Custom_Wall5", 0);
			PlayerPrefs.SetInt ("Room_Custom_Wall6", 0);
			PlayerPrefs.SetInt ("Room_Custom_Wall7", 0);

			PlayerPrefs.SetInt ("Room_Custom_BedsideInit", 1);
			PlayerPrefs.SetInt ("Room_Custom_Bedside1", 1);
			PlayerPrefs.SetInt ("Room_Custom_Bedside2", 0);
			PlayerPrefs.SetInt ("Room_Custom_Bedside3", 0);
			PlayerPrefs.SetInt ("Room_Custom_Bedside4", 0);
			PlayerPrefs.SetInt ("Room_Custom_Bedside5", 0);

			PlayerPrefs.SetInt ("Room_Custom_BedInit", 1);
			PlayerPrefs.SetInt ("Room_Custom_Bed1", 1);
			PlayerPrefs.SetInt ("Room_Custom_Bed2", 0);
			PlayerPrefs.SetInt ("Room_Custom_Bed3", 0);
			PlayerPrefs.SetInt ("Room_Custom_Bed4", 0);
			PlayerPrefs.SetInt ("Room_Custom_Bed5", 0);

			PlayerPrefs.SetInt ("Room_Custom_PillowInit", 1);
			PlayerPrefs.SetInt ("Room_Custom_Pillow1", 1);
			PlayerPrefs.SetInt ("Room_Custom_Pillow2", 0);
			PlayerPrefs.SetInt ("Room_Custom_Pillow3", 0);
			PlayerPrefs.SetInt ("Room_Custom_Pillow4", 0);
			PlayerPrefs.SetInt ("Room_Custom_Pillow5", 0);
			PlayerPrefs.SetInt ("Room_Custom_Pillow6", 0);
			PlayerPrefs.SetInt ("Room_Custom_Pillow7", 0);

			PlayerPrefs.SetInt ("Room_Custom_LampInit", 1);
			PlayerPrefs.SetInt ("Room_Custom_Lamp1", 1);
			PlayerPrefs.SetInt ("Room_Custom_Lamp2", 0);
			PlayerPrefs.SetInt ("Room_Custom_Lamp3", 0);
			PlayerPrefs.SetInt ("Room_Custom_Lamp4", 0);
			PlayerPrefs.SetInt ("Room_Custom_Lamp5", 0);

			// Living Sky has five custom entries, 1 to 5, with Init and entry 1 set to 1.
			PlayerPrefs.SetInt ("Living_Custom_SkyInit", 1);
			PlayerPrefs.SetInt ("Living_Custom_Sky1", 1);
			PlayerPrefs.SetInt ("Living_Custom_Sky2", 0);
			PlayerPrefs.SetInt ("Living_Custom_Sky3", 0);
			PlayerPrefs.SetInt ("Living_Custom_Sky4", 0);
			PlayerPrefs.SetInt ("Living_Custom_Sky5", 0);
			// The Living Sky notification series runs from 0 to 5, one index lower than the custom
			// series that starts at 1. Entries 0 through 3 are set to 1 and entries 4 and 5 to 0.
			PlayerPrefs.SetInt ("Living_Notifs_Sky0", 1);
			PlayerPrefs.SetInt ("Living_Notifs_Sky1", 1);
			PlayerPrefs.SetInt ("Living_Notifs_Sky2", 1);
			PlayerPrefs.SetInt ("Living_Notifs_Sky3", 1);
			PlayerPrefs.SetInt ("Living_Notifs_Sky4", 0);
			PlayerPrefs.SetInt ("Living_Notifs_Sky5", 0);

			PlayerPrefs.SetInt ("Living_Custom_RightInit", 1);
			PlayerPrefs.SetInt ("Living_Custom_Right1", 1);
			PlayerPrefs.SetInt ("Living_Custom_Right2", 0);
			PlayerPrefs.SetInt ("Living_Custom_Right3", 0);
			PlayerPrefs.SetInt ("Living_Custom_Right4", 0);
			PlayerPrefs.SetInt ("Living_Custom_Right5", 0);

			PlayerPrefs.SetInt ("Living_Custom_LeftInit", 1);
			PlayerPrefs.SetInt ("Living_Custom_Left1", 1);
			PlayerPrefs.SetInt ("Living_Custom_Left2", 0);
			PlayerPrefs.SetInt ("Living_Custom_Left3", 0);
			PlayerPrefs.SetInt ("Living_Custom_Left4", 0);
			PlayerPrefs.SetInt ("Living_Custom_Left5", 0);

			// Living Ground has eight entries like Bathroom Ground, while Living Right and Left
			// above have five each and Living Carpet below has six.
			PlayerPrefs.SetInt ("Living_Custom_GroundInit", 1);
			PlayerPrefs.SetInt ("Living_Custom_Ground1", 1);
			PlayerPrefs.SetInt ("Living_Custom_Ground2", 0);
			PlayerPrefs.SetInt ("Living_Custom_Ground3", 0);
			PlayerPrefs.SetInt ("Living_Custom_Ground4", 0);
			PlayerPrefs.SetInt ("Living_Custom_Ground5", 0);
			PlayerPrefs.SetInt ("Living_Custom_Ground6", 0);
			PlayerPrefs.SetInt ("Living_Custom_Ground7", 0);
			PlayerPrefs.SetInt ("Living_Custom_Ground8", 0);

			PlayerPrefs.SetInt ("Living_Custom_CarpetInit", 1);
			PlayerPrefs.SetInt ("Living_Custom_Carpet1", 1);
			PlayerPrefs.SetInt ("Living_Custom_Carpet2", 0);
			PlayerPrefs.SetInt ("Living_Custom_Carpet3", 0);
			PlayerPrefs.SetInt ("Living_Custom_Carpet4", 0);
			PlayerPrefs.SetInt ("Living_Custom_Carpet5", 0);
			PlayerPrefs.SetInt ("Living_Custom_Carpet6", 0);

			// Character customization switches to 0-based series for most categories. OutfitsInit
			// is 0 and Outfits0 is the one entry set to 1, keeping the Init-equals-index pairing.
			// Outfits run from 0 to 33, which is 34 keys.
			PlayerPrefs.SetInt ("Character_Custom_OutfitsInit", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits0", 1);
			PlayerPrefs.SetInt ("Character_Custom_Outfits1", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits2", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits3", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits4", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits5", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits6", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits7", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits8", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits9", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits10", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits11", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits12", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits13", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits14", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits15", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits16", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits17", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits18", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits19", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits20", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits21", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits22", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits23", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits24", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits25", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits26", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits27", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits28", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits29", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits30", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits31", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits32", 0);
			PlayerPrefs.SetInt ("Character_Custom_Outfits33", 0);

			// Notifs
			PlayerPrefs.SetInt ("Notifs_Outfits0", 1);
			// Notifs_Outfits covers the same 0-to-33 range as the outfits themselves. Entries 0
			// through 8 start at 1 and entries 9 through 33 at 0.
			PlayerPrefs.SetInt ("Notifs_Outfits1", 1);
			PlayerPrefs.SetInt ("Notifs_Outfits2", 1);
			PlayerPrefs.SetInt ("Notifs_Outfits3", 1);
			PlayerPrefs.SetInt ("Notifs_Outfits4", 1);
			PlayerPrefs.SetInt ("Notifs_Outfits5", 1);
			PlayerPrefs.SetInt ("Notifs_Outfits6", 1);
			PlayerPrefs.SetInt ("Notifs_Outfits7", 1);
			PlayerPrefs.SetInt ("Notifs_Outfits8", 1);
			PlayerPrefs.SetInt ("Notifs_Outfits9", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits10", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits11", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits12", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits13", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits14", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits15", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits16", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits17", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits18", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits19", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits20", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits21", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits22", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits23", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits24", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits25", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits26", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits27", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits28", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits29", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits30", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits31", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits32", 0);
			PlayerPrefs.SetInt ("Notifs_Outfits33", 0);

			// Hats are 0-based from 0 to 10, with HatsInit 0 and Hats0 set to 1.
			PlayerPrefs.SetInt ("Character_Custom_HatsInit", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hats0", 1);
			PlayerPrefs.SetInt ("Character_Custom_Hats1", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hats2", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hats3", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hats4", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hats5", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hats6", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hats7", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hats8", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hats9", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hats10", 0);

			// Notifs
			PlayerPrefs.SetInt ("Notifs_Hats0", 1);
			// Only Notifs_Hats0 starts at 1; the other ten hat notification flags start at 0.
			PlayerPrefs.SetInt ("Notifs_Hats1", 0);
			PlayerPrefs.SetInt ("Notifs_Hats2", 0);
			PlayerPrefs.SetInt ("Notifs_Hats3", 0);
			PlayerPrefs.SetInt ("Notifs_Hats4", 0);
			PlayerPrefs.SetInt ("Notifs_Hats5", 0);
			PlayerPrefs.SetInt ("Notifs_Hats6", 0);
			PlayerPrefs.SetInt ("Notifs_Hats7", 0);
			PlayerPrefs.SetInt ("Notifs_Hats8", 0);
			PlayerPrefs.SetInt ("Notifs_Hats9", 0);
			PlayerPrefs.SetInt ("Notifs_Hats10", 0);

			// Skins
			PlayerPrefs.SetInt ("Character_Custom_SkinsInit", 1);// default value
			// Skins return to 1-based numbering. SkinsInit is 1 and Skins1 is set to 1, across
			// eleven entries from 1 to 11. A reader looping from 0 would ask for Skins0, which is
			// never written.
			PlayerPrefs.SetInt ("Character_Custom_Skins1", 1);// default value
			PlayerPrefs.SetInt ("Character_Custom_Skins2", 0);
			PlayerPrefs.SetInt ("Character_Custom_Skins3", 0);
			PlayerPrefs.SetInt ("Character_Custom_Skins4", 0);
			PlayerPrefs.SetInt ("Character_Custom_Skins5", 0);
			PlayerPrefs.SetInt ("Character_Custom_Skins6", 0);
			PlayerPrefs.SetInt ("Character_Custom_Skins7", 0);
			PlayerPrefs.SetInt ("Character_Custom_Skins8", 0);
			PlayerPrefs.SetInt ("Character_Custom_Skins9", 0);
			PlayerPrefs.SetInt ("Character_Custom_Skins10", 0);
			PlayerPrefs.SetInt ("Character_Custom_Skins11", 0);

			// Notifs
			PlayerPrefs.SetInt ("Notifs_Skins0", 1);
			// The skin notification series runs from 0 to 11, twelve keys, all set to 1. It starts
			// one index lower than the skin series it sits beside.
			PlayerPrefs.SetInt ("Notifs_Skins1", 1);
			PlayerPrefs.SetInt ("Notifs_Skins2", 1);
			PlayerPrefs.SetInt ("Notifs_Skins3", 1);
			PlayerPrefs.SetInt ("Notifs_Skins4", 1);
			PlayerPrefs.SetInt ("Notifs_Skins5", 1);
			PlayerPrefs.SetInt ("Notifs_Skins6", 1);
			PlayerPrefs.SetInt ("Notifs_Skins7", 1);
			PlayerPrefs.SetInt ("Notifs_Skins8", 1);
			PlayerPrefs.SetInt ("Notifs_Skins9", 1);
			PlayerPrefs.SetInt ("Notifs_Skins10", 1);
			PlayerPrefs.SetInt ("Notifs_Skins11", 1);

			// Eyes
			PlayerPrefs.SetInt ("Character_Custom_EyesInit", 1);
			// Eyes are 1-based from 1 to 13, with EyesInit 1 and Eyes1 set to 1.
			PlayerPrefs.SetInt ("Character_Custom_Eyes1", 1);
			PlayerPrefs.SetInt ("Character_Custom_Eyes2", 0);
			PlayerPrefs.SetInt ("Character_Custom_Eyes3", 0);
			PlayerPrefs.SetInt ("Character_Custom_Eyes4", 0);
			PlayerPrefs.SetInt ("Character_Custom_Eyes5", 0);
			PlayerPrefs.SetInt ("Character_Custom_Eyes6", 0);
			PlayerPrefs.SetInt ("Character_Custom_Eyes7", 0);
			PlayerPrefs.SetInt ("Character_Custom_Eyes8", 0);
			PlayerPrefs.SetInt ("Character_Custom_Eyes9", 0);
			PlayerPrefs.SetInt ("Character_Custom_Eyes10", 0);
			PlayerPrefs.SetInt ("Character_Custom_Eyes11", 0);
			PlayerPrefs.SetInt ("Character_Custom_Eyes12", 0);
			PlayerPrefs.SetInt ("Character_Custom_Eyes13", 0);

			// The eye notification series runs from 0 to 13. Entries 0 through 3 start at 1 and
			// the rest at 0.
			PlayerPrefs.SetInt ("Notifs_Eyes0", 1);
			PlayerPrefs.SetInt ("Notifs_Eyes1", 1);
			PlayerPrefs.SetInt ("Notifs_Eyes2", 1);
			PlayerPrefs.SetInt ("Notifs_Eyes3", 1);
			PlayerPrefs.SetInt ("Notifs_Eyes4", 0);
			PlayerPrefs.SetInt ("Notifs_Eyes5", 0);
			PlayerPrefs.SetInt ("Notifs_Eyes6", 0);
			PlayerPrefs.SetInt ("Notifs_Eyes7", 0);
			PlayerPrefs.SetInt ("Notifs_Eyes8", 0);
			PlayerPrefs.SetInt ("Notifs_Eyes9", 0);
			PlayerPrefs.SetInt ("Notifs_Eyes10", 0);
			PlayerPrefs.SetInt ("Notifs_Eyes11", 0);
			PlayerPrefs.SetInt ("Notifs_Eyes12", 0);
			PlayerPrefs.SetInt ("Notifs_Eyes13", 0);

			// Glasses
			PlayerPrefs.SetInt ("Character_Custom_GlassesInit", 0);
			// Glasses are 0-based from 0 to 11, with GlassesInit 0 and Glasses0 set to 1.
			PlayerPrefs.SetInt ("Character_Custom_Glasses0", 1);
			PlayerPrefs.SetInt ("Character_Custom_Glasses1", 0);
			PlayerPrefs.SetInt ("Character_Custom_Glasses2", 0);
			PlayerPrefs.SetInt ("Character_Custom_Glasses3", 0);
			PlayerPrefs.SetInt ("Character_Custom_Glasses4", 0);
			PlayerPrefs.SetInt ("Character_Custom_Glasses5", 0);
			PlayerPrefs.SetInt ("Character_Custom_Glasses6", 0);
			PlayerPrefs.SetInt ("Character_Custom_Glasses7", 0);
			PlayerPrefs.SetInt ("Character_Custom_Glasses8", 0);
			PlayerPrefs.SetInt ("Character_Custom_Glasses9", 0);
			PlayerPrefs.SetInt ("Character_Custom_Glasses10", 0);
			PlayerPrefs.SetInt ("Character_Custom_Glasses11", 0);

			// Notifs
			PlayerPrefs.SetInt ("Notifs_Glasses0", 1);
			// Notifs_Glasses0 and Notifs_Glasses1 start at 1, and entries 2 through 11 start at 0.
			PlayerPrefs.SetInt ("Notifs_Glasses1", 1);
			PlayerPrefs.SetInt ("Notifs_Glasses2", 0);
			PlayerPrefs.SetInt ("Notifs_Glasses3", 0);
			PlayerPrefs.SetInt ("Notifs_Glasses4", 0);
			PlayerPrefs.SetInt ("Notifs_Glasses5", 0);
			PlayerPrefs.SetInt ("Notifs_Glasses6", 0);
			PlayerPrefs.SetInt ("Notifs_Glasses7", 0);
			PlayerPrefs.SetInt ("Notifs_Glasses8", 0);
			PlayerPrefs.SetInt ("Notifs_Glasses9", 0);
			PlayerPrefs.SetInt ("Notifs_Glasses10", 0);
			PlayerPrefs.SetInt ("Notifs_Glasses11", 0);

			// Shoes
			PlayerPrefs.SetInt ("Character_Custom_ShoesInit", 0);
			// Shoes are 0-based from 0 to 15, sixteen entries, with ShoesInit 0 and Shoes0 set to
			// 1.
			PlayerPrefs.SetInt ("Character_Custom_Shoes0", 1);
			PlayerPrefs.SetInt ("Character_Custom_Shoes1", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes2", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes3", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes4", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes5", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes6", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes7", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes8", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes9", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes10", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes11", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes12", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes13", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes14", 0);
			PlayerPrefs.SetInt ("Character_Custom_Shoes15", 0);

			// Notifs
			PlayerPrefs.SetInt ("Notifs_Shoes0", 1);
			// As with glasses, the first two shoe notification flags start at 1 and entries 2
			// through 15 start at 0.
			PlayerPrefs.SetInt ("Notifs_Shoes1", 1);
			PlayerPrefs.SetInt ("Notifs_Shoes2", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes3", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes4", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes5", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes6", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes7", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes8", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes9", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes10", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes11", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes12", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes13", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes14", 0);
			PlayerPrefs.SetInt ("Notifs_Shoes15", 0);

			// Paintings
			PlayerPrefs.SetInt ("Character_Custom_PaintingsInit", 0);
			// Paintings use the Character_Custom prefix like the wearable series. They run from 0
			// to 10, with PaintingsInit 0 and Paintings0 set to 1.
			PlayerPrefs.SetInt ("Character_Custom_Paintings0", 1);
			PlayerPrefs.SetInt ("Character_Custom_Paintings1", 0);
			PlayerPrefs.SetInt ("Character_Custom_Paintings2", 0);
			PlayerPrefs.SetInt ("Character_Custom_Paintings3", 0);
			PlayerPrefs.SetInt ("Character_Custom_Paintings4", 0);
			PlayerPrefs.SetInt ("Character_Custom_Paintings5", 0);
			PlayerPrefs.SetInt ("Character_Custom_Paintings6", 0);
			PlayerPrefs.SetInt ("Character_Custom_Paintings7", 0);
			PlayerPrefs.SetInt ("Character_Custom_Paintings8", 0);
			PlayerPrefs.SetInt ("Character_Custom_Paintings9", 0);
			PlayerPrefs.SetInt ("Character_Custom_Paintings10", 0);

			// Notifs
			PlayerPrefs.SetInt ("Notifs_Paintings0", 1);
			// Painting notification entries 0 through 2 start at 1, and 3 through 10 at 0.
			PlayerPrefs.SetInt ("Notifs_Paintings1", 1);
			PlayerPrefs.SetInt ("Notifs_Paintings2", 1);
			PlayerPrefs.SetInt ("Notifs_Paintings3", 0);
			PlayerPrefs.SetInt ("Notifs_Paintings4", 0);
			PlayerPrefs.SetInt ("Notifs_Paintings5", 0);
			PlayerPrefs.SetInt ("Notifs_Paintings6", 0);
			PlayerPrefs.SetInt ("Notifs_Paintings7", 0);
			PlayerPrefs.SetInt ("Notifs_Paintings8", 0);
			PlayerPrefs.SetInt ("Notifs_Paintings9", 0);
			PlayerPrefs.SetInt ("Notifs_Paintings10", 0);

			// Ears
			PlayerPrefs.SetInt ("Character_Custom_EarsInit", 0);
			// Ears are 0-based from 0 to 11, with EarsInit 0 and Ears0 set to 1.
			PlayerPrefs.SetInt ("Character_Custom_Ears0", 1);
			PlayerPrefs.SetInt ("Character_Custom_Ears1", 0);
			PlayerPrefs.SetInt ("Character_Custom_Ears2", 0);
			PlayerPrefs.SetInt ("Character_Custom_Ears3", 0);
			PlayerPrefs.SetInt ("Character_Custom_Ears4", 0);
			PlayerPrefs.SetInt ("Character_Custom_Ears5", 0);
			PlayerPrefs.SetInt ("Character_Custom_Ears6", 0);
			PlayerPrefs.SetInt ("Character_Custom_Ears7", 0);
			PlayerPrefs.SetInt ("Character_Custom_Ears8", 0);
			PlayerPrefs.SetInt ("Character_Custom_Ears9", 0);
			PlayerPrefs.SetInt ("Character_Custom_Ears10", 0);
			PlayerPrefs.SetInt ("Character_Custom_Ears11", 0);

			// Notifs
			PlayerPrefs.SetInt ("Notifs_Ears0", 1);
			// Ear notification flags set to 1 are not one contiguous run: entries 0, 1, 9, 10 and
			// 11 start at 1, while 2 through 8 start at 0.
			PlayerPrefs.SetInt ("Notifs_Ears1", 1);
			PlayerPrefs.SetInt ("Notifs_Ears2", 0);
			PlayerPrefs.SetInt ("Notifs_Ears3", 0);
			PlayerPrefs.SetInt ("Notifs_Ears4", 0);
			PlayerPrefs.SetInt ("Notifs_Ears5", 0);
			PlayerPrefs.SetInt ("Notifs_Ears6", 0);
			PlayerPrefs.SetInt ("Notifs_Ears7", 0);
			PlayerPrefs.SetInt ("Notifs_Ears8", 0);
			PlayerPrefs.SetInt ("Notifs_Ears9", 1);
			PlayerPrefs.SetInt ("Notifs_Ears10", 1);
			PlayerPrefs.SetInt ("Notifs_Ears11", 1);

			// Collars
			PlayerPrefs.SetInt ("Character_Custom_CollarsInit", 0);
			// Collars mirror the ears layout, 0-based from 0 to 11, with CollarsInit 0 and
			// Collars0 set to 1.
			PlayerPrefs.SetInt ("Character_Custom_Collars0", 1);
			PlayerPrefs.SetInt ("Character_Custom_Collars1", 0);
			PlayerPrefs.SetInt ("Character_Custom_Collars2", 0);
			PlayerPrefs.SetInt ("Character_Custom_Collars3", 0);
			PlayerPrefs.SetInt ("Character_Custom_Collars4", 0);
			PlayerPrefs.SetInt ("Character_Custom_Collars5", 0);
			PlayerPrefs.SetInt ("Character_Custom_Collars6", 0);
			PlayerPrefs.SetInt ("Character_Custom_Collars7", 0);
			PlayerPrefs.SetInt ("Character_Custom_Collars8", 0);
			PlayerPrefs.SetInt ("Character_Custom_Collars9", 0);
			PlayerPrefs.SetInt ("Character_Custom_Collars10", 0);
			PlayerPrefs.SetInt ("Character_Custom_Collars11", 0);

			// Notifs
			PlayerPrefs.SetInt ("Notifs_Collars0", 1);
			// Collar notification flags repeat the ear pattern exactly: entries 0, 1, 9, 10 and 11
			// start at 1, and 2 through 8 at 0.
			PlayerPrefs.SetInt ("Notifs_Collars1", 1);
			PlayerPrefs.SetInt ("Notifs_Collars2", 0);
			PlayerPrefs.SetInt ("Notifs_Collars3", 0);
			PlayerPrefs.SetInt ("Notifs_Collars4", 0);
			PlayerPrefs.SetInt ("Notifs_Collars5", 0);
			PlayerPrefs.SetInt ("Notifs_Collars6", 0);
			PlayerPrefs.SetInt ("Notifs_Collars7", 0);
			PlayerPrefs.SetInt ("Notifs_Collars8", 0);
			PlayerPrefs.SetInt ("Notifs_Collars9", 1);
			PlayerPrefs.SetInt ("Notifs_Collars10", 1);
			PlayerPrefs.SetInt ("Notifs_Collars11", 1);

			// Costumes
			PlayerPrefs.SetInt ("Character_Custom_IsCostumesCollarsInit", 0);
			// Six IsCostumes…Init flags, one each for collars, glasses, hairs, hats, outfits and
			// shoes, start at 0. They are separate keys from the numbered costume series and from
			// each category's own Init key.
			PlayerPrefs.SetInt ("Character_Custom_IsCostumesGlassesInit", 0);
			PlayerPrefs.SetInt ("Character_Custom_IsCostumesHairsInit", 0);
			PlayerPrefs.SetInt ("Character_Custom_IsCostumesHatsInit", 0);
			PlayerPrefs.SetInt ("Character_Custom_IsCostumesOutfitsInit", 0);
			PlayerPrefs.SetInt ("Character_Custom_IsCostumesShoesInit", 0);
			PlayerPrefs.SetInt ("Character_Custom_CostumesInit", 0);
			// Costumes are 0-based from 0 to 24, 25 entries, with CostumesInit 0 and Costumes0 set
			// to 1.
			PlayerPrefs.SetInt ("Character_Custom_Costumes0", 1);
			PlayerPrefs.SetInt ("Character_Custom_Costumes1", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes2", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes3", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes4", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes5", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes6", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes7", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes8", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes9", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes10", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes11", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes12", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes13", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes14", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes15", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes16", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes17", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes18", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes19", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes20", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes21", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes22", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes23", 0);
			PlayerPrefs.SetInt ("Character_Custom_Costumes24", 0);

			// Costume notification entries 0 through 4 start at 1, and 5 through 24 at 0.
			PlayerPrefs.SetInt ("Notifs_Costumes0", 1);
			PlayerPrefs.SetInt ("Notifs_Costumes1", 1);
			PlayerPrefs.SetInt ("Notifs_Costumes2", 1);
			PlayerPrefs.SetInt ("Notifs_Costumes3", 1);
			PlayerPrefs.SetInt ("Notifs_Costumes4", 1);
			PlayerPrefs.SetInt ("Notifs_Costumes5", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes6", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes7", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes8", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes9", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes10", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes11", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes12", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes13", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes14", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes15", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes16", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes17", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes18", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes19", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes20", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes21", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes22", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes23", 0);
			PlayerPrefs.SetInt ("Notifs_Costumes24", 0);

			// Hairs 
			PlayerPrefs.SetInt ("Character_Custom_HairsColorInit", 0); // Default value
			// HairsColorInit starts at 0 and has no numbered series of its own in this block.
			// Hairs run 0-based from 0 to 10, with HairsInit 0 and Hairs0 set to 1.
			PlayerPrefs.SetInt ("Character_Custom_HairsInit", 0); // Default value
			PlayerPrefs.SetInt ("Character_Custom_Hairs0", 1); // Default value
			PlayerPrefs.SetInt ("Character_Custom_Hairs1", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hairs2", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hairs3", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hairs4", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hairs5", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hairs6", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hairs7", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hairs8", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hairs9", 0);
			PlayerPrefs.SetInt ("Character_Custom_Hairs10", 0);

			// Notifs
			PlayerPrefs.SetInt ("Notifs_Hairs0", 1); // Default value
			// Hair notification entries 0 through 3 start at 1, and 4 through 10 at 0.
			PlayerPrefs.SetInt ("Notifs_Hairs1", 1);
			PlayerPrefs.SetInt ("Notifs_Hairs2", 1);
			PlayerPrefs.SetInt ("Notifs_Hairs3", 1);
			PlayerPrefs.SetInt ("Notifs_Hairs4", 0);
			PlayerPrefs.SetInt ("Notifs_Hairs5", 0);
			PlayerPrefs.SetInt ("Notifs_Hairs6", 0);
			PlayerPrefs.SetInt ("Notifs_Hairs7", 0);
			PlayerPrefs.SetInt ("Notifs_Hairs8", 0);
			PlayerPrefs.SetInt ("Notifs_Hairs9", 0);
			PlayerPrefs.SetInt ("Notifs_Hairs10", 0);

			// Stickers
			PlayerPrefs.SetInt ("Stickers_Won", 0); 
			// Stickers_Won and StickersChanged_IsInit are single int keys starting at 0, separate
			// from the per-album keys that follow.
			PlayerPrefs.SetInt ("StickersChanged_IsInit", 0); // Default value

			// Album 1
			PlayerPrefs.SetInt ("Album1_Bonus", 0);
			// Each album N gets an AlbumN_Bonus key plus three parallel 1-based series,
			// AlbumN_StickerK, AlbumN_Notifs_StickerK and AlbumN_Change_StickerK. All three cover
			// the same K range within one album, and every value starts at 0.
			PlayerPrefs.SetInt ("Album1_Sticker1", 0);
			PlayerPrefs.SetInt ("Album1_Sticker2", 0);
			PlayerPrefs.SetInt ("Album1_Sticker3", 0);

			// The notification series for album 1 covers the same stickers 1 to 3 as the sticker
			// series just above.
			PlayerPrefs.SetInt ("Album1_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album1_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album1_Notifs_Sticker3", 0);

			// The Change series for album 1 also runs 1 to 3, completing the three parallel series
			// for this album.
			PlayerPrefs.SetInt ("Album1_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album1_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album1_Change_Sticker3", 0);


			// Album 2
			PlayerPrefs.SetInt ("Album2_Bonus", 0);
			// Album 2 has three stickers, the same size as album 1.
			PlayerPrefs.SetInt ("Album2_Sticker1", 0);
			PlayerPrefs.SetInt ("Album2_Sticker2", 0);
			PlayerPrefs.SetInt ("Album2_Sticker3", 0);

			PlayerPrefs.SetInt ("Album2_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album2_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album2_Notifs_Sticker3", 0);

			PlayerPrefs.SetInt ("Album2_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album2_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album2_Change_Sticker3", 0);


			// Album 3
			PlayerPrefs.SetInt ("Album3_Bonus", 0);
			// Album 3 has four stickers, which is the most common album size here.
			PlayerPrefs.SetInt ("Album3_Sticker1", 0);
			PlayerPrefs.SetInt ("Album3_Sticker2", 0);
			PlayerPrefs.SetInt ("Album3_Sticker3", 0);
			PlayerPrefs.SetInt ("Album3_Sticker4", 0);

			PlayerPrefs.SetInt ("Album3_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album3_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album3_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album3_Notifs_Sticker4", 0);

			PlayerPrefs.SetInt ("Album3_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album3_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album3_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album3_Change_Sticker4", 0);

			// Album 4
			PlayerPrefs.SetInt ("Album4_Bonus", 0);
			PlayerPrefs.SetInt ("Album4_Sticker1", 0);
			PlayerPrefs.SetInt ("Album4_Sticker2", 0);
			PlayerPrefs.SetInt ("Album4_Sticker3", 0);
			PlayerPrefs.SetInt ("Album4_Sticker4", 0);

			PlayerPrefs.SetInt ("Album4_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album4_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album4_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album4_Notifs_Sticker4", 0);

			PlayerPrefs.SetInt ("Album4_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album4_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album4_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album4_Change_Sticker4", 0);

			// Album 5
			PlayerPrefs.SetInt ("Album5_Bonus", 0);
			PlayerPrefs.SetInt ("Album5_Sticker1", 0);
			PlayerPrefs.SetInt ("Album5_Sticker2", 0);
			PlayerPrefs.SetInt ("Album5_Sticker3", 0);
			PlayerPrefs.SetInt ("Album5_Sticker4", 0);

			PlayerPrefs.SetInt ("Album5_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album5_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album5_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album5_Notifs_Sticker4", 0);

			PlayerPrefs.SetInt ("Album5_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album5_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album5_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album5_Change_Sticker4", 0);

			// Album 6
			PlayerPrefs.SetInt ("Album6_Bonus", 0);
			PlayerPrefs.SetInt ("Album6_Sticker1", 0);
			PlayerPrefs.SetInt ("Album6_Sticker2", 0);
			PlayerPrefs.SetInt ("Album6_Sticker3", 0);
			PlayerPrefs.SetInt ("Album6_Sticker4", 0);

			PlayerPrefs.SetInt ("Album6_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album6_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album6_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album6_Notifs_Sticker4", 0);

			PlayerPrefs.SetInt ("Album6_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album6_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album6_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album6_Change_Sticker4", 0);

			// Album 7
			PlayerPrefs.SetInt ("Album7_Bonus", 0);
			PlayerPrefs.SetInt ("Album7_Sticker1", 0);
			PlayerPrefs.SetInt ("Album7_Sticker2", 0);
			PlayerPrefs.SetInt ("Album7_Sticker3", 0);
			PlayerPrefs.SetInt ("Album7_Sticker4", 0);

			PlayerPrefs.SetInt ("Album7_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album7_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album7_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album7_Notifs_Sticker4", 0);

			PlayerPrefs.SetInt ("Album7_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album7_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album7_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album7_Change_Sticker4", 0);

			// Album 8
			PlayerPrefs.SetInt ("Album8_Bonus", 0);
			PlayerPrefs.SetInt ("Album8_Sticker1", 0);
			PlayerPrefs.SetInt ("Album8_Sticker2", 0);
			PlayerPrefs.SetInt ("Album8_Sticker3", 0);
			PlayerPrefs.SetInt ("Album8_Sticker4", 0);

			PlayerPrefs.SetInt ("Album8_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album8_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album8_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album8_Notifs_Sticker4", 0);

			PlayerPrefs.SetInt ("Album8_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album8_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album8_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album8_Change_Sticker4", 0);

			// Album 9
			PlayerPrefs.SetInt ("Album9_Bonus", 0);
			// Album 9 is one of three nine-sticker albums, along with albums 19 and 20. Each of
			// its three series runs from 1 to 9.
			PlayerPrefs.SetInt ("Album9_Sticker1", 0);
			PlayerPrefs.SetInt ("Album9_Sticker2", 0);
			PlayerPrefs.SetInt ("Album9_Sticker3", 0);
			PlayerPrefs.SetInt ("Album9_Sticker4", 0);
			PlayerPrefs.SetInt ("Album9_Sticker5", 0);
			PlayerPrefs.SetInt ("Album9_Sticker6", 0);
			PlayerPrefs.SetInt ("Album9_Sticker7", 0);
			PlayerPrefs.SetInt ("Album9_Sticker8", 0);
			PlayerPrefs.SetInt ("Album9_Sticker9", 0);

			PlayerPrefs.SetInt ("Album9_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album9_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album9_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album9_Notifs_Sticker4", 0);
			PlayerPrefs.SetInt ("Album9_Notifs_Sticker5", 0);
			PlayerPrefs.SetInt ("Album9_Notifs_Sticker6", 0);
			PlayerPrefs.SetInt ("Album9_Notifs_Sticker7", 0);
			PlayerPrefs.SetInt ("Album9_Notifs_Sticker8", 0);
			PlayerPrefs.SetInt ("Album9_Notifs_Sticker9", 0);

			PlayerPrefs.SetInt ("Album9_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album9_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album9_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album9_Change_Sticker4", 0);
			PlayerPrefs.SetInt ("Album9_Change_Sticker5", 0);
			PlayerPrefs.SetInt ("Album9_Change_Sticker6", 0);
			PlayerPrefs.SetInt ("Album9_Change_Sticker7", 0);
			PlayerPrefs.SetInt ("Album9_Change_Sticker8", 0);
			PlayerPrefs.SetInt ("Album9_Change_Sticker9", 0);

			// Album 10
			PlayerPrefs.SetInt ("Album10_Bonus", 0);
			// Album 10 returns to four stickers.
			PlayerPrefs.SetInt ("Album10_Sticker1", 0);
			PlayerPrefs.SetInt ("Album10_Sticker2", 0);
			PlayerPrefs.SetInt ("Album10_Sticker3", 0);
			PlayerPrefs.SetInt ("Album10_Sticker4", 0);

			PlayerPrefs.SetInt ("Album10_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album10_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album10_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album10_Notifs_Sticker4", 0);

			PlayerPrefs.SetInt ("Album10_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album10_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album10_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album10_Change_Sticker4", 0);

			// Album 11
			PlayerPrefs.SetInt ("Album11_Bonus", 0);
			// Album 11 has only two stickers, the smallest size, shared with albums 16 and 18.
			PlayerPrefs.SetInt ("Album11_Sticker1", 0);
			PlayerPrefs.SetInt ("Album11_Sticker2", 0);

			PlayerPrefs.SetInt ("Album11_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album11_Notifs_Sticker2", 0);

			PlayerPrefs.SetInt ("Album11_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album11_Change_Sticker2", 0);

			// Album 12
			PlayerPrefs.SetInt ("Album12_Bonus", 0);
			// Album 12 has three stickers in each of its three series.
			PlayerPrefs.SetInt ("Album12_Sticker1", 0);
			PlayerPrefs.SetInt ("Album12_Sticker2", 0);
			PlayerPrefs.SetInt ("Album12_Sticker3", 0);

			PlayerPrefs.SetInt ("Album12_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album12_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album12_Notifs_Sticker3", 0);

			PlayerPrefs.SetInt ("Album12_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album12_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album12_Change_Sticker3", 0);

			// Album 13
			PlayerPrefs.SetInt ("Album13_Bonus", 0);
			PlayerPrefs.SetInt ("Album13_Sticker1", 0);
			PlayerPrefs.SetInt ("Album13_Sticker2", 0);
			PlayerPrefs.SetInt ("Album13_Sticker3", 0);
			PlayerPrefs.SetInt ("Album13_Sticker4", 0);

			// Album 13 writes its Change series before its Notifs series, unlike most albums. The
			// writes are independent, so the order has no effect.
			PlayerPrefs.SetInt ("Album13_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album13_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album13_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album13_Change_Sticker4", 0);

			PlayerPrefs.SetInt ("Album13_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album13_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album13_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album13_Notifs_Sticker4", 0);

			// Album 14
			PlayerPrefs.SetInt ("Album14_Bonus", 0);
			// Album 14 has three stickers and, like album 13, writes Change before Notifs.
			PlayerPrefs.SetInt ("Album14_Sticker1", 0);
			PlayerPrefs.SetInt ("Album14_Sticker2", 0);
			PlayerPrefs.SetInt ("Album14_Sticker3", 0);

			PlayerPrefs.SetInt ("Album14_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album14_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album14_Change_Sticker3", 0);

			PlayerPrefs.SetInt ("Album14_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album14_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album14_Notifs_Sticker3", 0);

			// Album 15
			PlayerPrefs.SetInt ("Album15_Bonus", 0);
			// Album 15 has four stickers, written in the usual Sticker, Notifs, Change order.
			PlayerPrefs.SetInt ("Album15_Sticker1", 0);
			PlayerPrefs.SetInt ("Album15_Sticker2", 0);
			PlayerPrefs.SetInt ("Album15_Sticker3", 0);
			PlayerPrefs.SetInt ("Album15_Sticker4", 0);

			PlayerPrefs.SetInt ("Album15_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album15_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album15_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album15_Notifs_Sticker4", 0);

			PlayerPrefs.SetInt ("Album15_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album15_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album15_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album15_Change_Sticker4", 0);

			// Album 16
			PlayerPrefs.SetInt ("Album16_Bonus", 0);
			// Album 16 has two stickers per series.
			PlayerPrefs.SetInt ("Album16_Sticker1", 0);
			PlayerPrefs.SetInt ("Album16_Sticker2", 0);

			PlayerPrefs.SetInt ("Album16_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album16_Notifs_Sticker2", 0);

			PlayerPrefs.SetInt ("Album16_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album16_Change_Sticker2", 0);

			// Album 17
			PlayerPrefs.SetInt ("Album17_Bonus", 0);
			// Album 17 has three stickers per series.
			PlayerPrefs.SetInt ("Album17_Sticker1", 0);
			PlayerPrefs.SetInt ("Album17_Sticker2", 0);
			PlayerPrefs.SetInt ("Album17_Sticker3", 0);

			PlayerPrefs.SetInt ("Album17_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album17_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album17_Notifs_Sticker3", 0);

			PlayerPrefs.SetInt ("Album17_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album17_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album17_Change_Sticker3", 0);

			// Album 18
			PlayerPrefs.SetInt ("Album18_Bonus", 0);
			// Album 18 has two stickers per series.
			PlayerPrefs.SetInt ("Album18_Sticker1", 0);
			PlayerPrefs.SetInt ("Album18_Sticker2", 0);

			PlayerPrefs.SetInt ("Album18_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album18_Notifs_Sticker2", 0);

			PlayerPrefs.SetInt ("Album18_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album18_Change_Sticker2", 0);

			// Album 19
			PlayerPrefs.SetInt ("Album19_Bonus", 0);
			// Album 19 has nine stickers, numbered 1 to 9 in all three series.
			PlayerPrefs.SetInt ("Album19_Sticker1", 0);
			PlayerPrefs.SetInt ("Album19_Sticker2", 0);
			PlayerPrefs.SetInt ("Album19_Sticker3", 0);
			PlayerPrefs.SetInt ("Album19_Sticker4", 0);
			PlayerPrefs.SetInt ("Album19_Sticker5", 0);
			PlayerPrefs.SetInt ("Album19_Sticker6", 0);
			PlayerPrefs.SetInt ("Album19_Sticker7", 0);
			PlayerPrefs.SetInt ("Album19_Sticker8", 0);
			PlayerPrefs.SetInt ("Album19_Sticker9", 0);

			PlayerPrefs.SetInt ("Album19_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album19_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album19_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album19_Notifs_Sticker4", 0);
			PlayerPrefs.SetInt ("Album19_Notifs_Sticker5", 0);
			PlayerPrefs.SetInt ("Album19_Notifs_Sticker6", 0);
			PlayerPrefs.SetInt ("Album19_Notifs_Sticker7", 0);
			PlayerPrefs.SetInt ("Album19_Notifs_Sticker8", 0);
			PlayerPrefs.SetInt ("Album19_Notifs_Sticker9", 0);

			PlayerPrefs.SetInt ("Album19_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album19_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album19_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album19_Change_Sticker4", 0);
			PlayerPrefs.SetInt ("Album19_Change_Sticker5", 0);
			PlayerPrefs.SetInt ("Album19_Change_Sticker6", 0);
			PlayerPrefs.SetInt ("Album19_Change_Sticker7", 0);
			PlayerPrefs.SetInt ("Album19_Change_Sticker8", 0);
			PlayerPrefs.SetInt ("Album19_Change_Sticker9", 0);

			// Album 20
			PlayerPrefs.SetInt ("Album20_Bonus", 0);
			// Album 20 is the last album and has nine stickers. Across albums 1 to 20 the block
			// seeds 84 stickers, which is 252 per-sticker keys plus 20 Bonus keys.
			PlayerPrefs.SetInt ("Album20_Sticker1", 0);
			PlayerPrefs.SetInt ("Album20_Sticker2", 0);
			PlayerPrefs.SetInt ("Album20_Sticker3", 0);
			PlayerPrefs.SetInt ("Album20_Sticker4", 0);
			PlayerPrefs.SetInt ("Album20_Sticker5", 0);
			PlayerPrefs.SetInt ("Album20_Sticker6", 0);
			PlayerPrefs.SetInt ("Album20_Sticker7", 0);
			PlayerPrefs.SetInt ("Album20_Sticker8", 0);
			PlayerPrefs.SetInt ("Album20_Sticker9", 0);

			PlayerPrefs.SetInt ("Album20_Notifs_Sticker1", 0);
			PlayerPrefs.SetInt ("Album20_Notifs_Sticker2", 0);
			PlayerPrefs.SetInt ("Album20_Notifs_Sticker3", 0);
			PlayerPrefs.SetInt ("Album20_Notifs_Sticker4", 0);
			PlayerPrefs.SetInt ("Album20_Notifs_Sticker5", 0);
			PlayerPrefs.SetInt ("Album20_Notifs_Sticker6", 0);
			PlayerPrefs.SetInt ("Album20_Notifs_Sticker7", 0);
			PlayerPrefs.SetInt ("Album20_Notifs_Sticker8", 0);
			PlayerPrefs.SetInt ("Album20_Notifs_Sticker9", 0);

			PlayerPrefs.SetInt ("Album20_Change_Sticker1", 0);
			PlayerPrefs.SetInt ("Album20_Change_Sticker2", 0);
			PlayerPrefs.SetInt ("Album20_Change_Sticker3", 0);
			PlayerPrefs.SetInt ("Album20_Change_Sticker4", 0);
			PlayerPrefs.SetInt ("Album20_Change_Sticker5", 0);
			PlayerPrefs.SetInt ("Album20_Change_Sticker6", 0);
			PlayerPrefs.SetInt ("Album20_Change_Sticker7", 0);
			PlayerPrefs.SetInt ("Album20_Change_Sticker8", 0);
			// This is the last write inside the FirstLaunch guard. Any key added after it must
			// stay inside the braces to be seeded only once, on a fresh store.
			PlayerPrefs.SetInt ("Album20_Change_Sticker9", 0);

			// End
		}
	}
}
