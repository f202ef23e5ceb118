/*
 * Fills a growth progress bar and a localized label from the saved Character_Grow stage. The stage
 * is used directly as an index into growBarValue and growName. Stages 1 to 9 are handled; any
 * other value, including 0 when nothing is saved, leaves the bar and label unchanged. Both arrays
 * therefore need at least ten entries.
 */
using UnityEngine;

public class LevelUpGrowDisplay : MonoBehaviour {

	public UIProgressBar growBar;
	public float[] growBarValue;
	public string[] growName;
	public UILabel growLabel;

	// Use this for initialization
	void Start () {
		// The LevelBonus grow methods save stages 2 to 9 at levels 5 to 40, so level 10 saves
		// stage 3 and selects index 3.
		switch (PlayerPrefs.GetInt ("Character_Grow")){
		case 1:
			growBar.value = growBarValue[1];
			growLabel.text = Localization.Get (growName[1]);
			break;
		case 2:
			growBar.value = growBarValue[2];
			growLabel.text = Localization.Get (growName[2]);
			break;
		case 3:
			growBar.value = growBarValue[3];
			growLabel.text = Localization.Get (growName[3]);
			break;
		case 4:
			growBar.value = growBarValue[4];
			growLabel.text = Localization.Get (growName[4]);
			break;
		case 5:
			growBar.value = growBarValue[5];
			growLabel.text = Localization.Get (growName[5]);
			break;
		case 6:
			growBar.value = growBarValue[6];
			growLabel.text = Localization.Get (growName[6]);
			break;
		case 7:
			growBar.value = growBarValue[7];
			growLabel.text = Localization.Get (growName[7]);
			break;
		case 8:
			growBar.value = growBarValue[8];
			growLabel.text = Localization.Get (growName[8]);
			break;
		case 9:
			growBar.value = growBarValue[9];
			growLabel.text = Localization.Get (growName[9]);
			break;
		}
	}
}
