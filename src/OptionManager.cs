/*
 * Binds the options screen's notification and sound toggles to the Notifications and Mute
 * PlayerPrefs keys. Pressing a button flips the key, the toggle and, for sound, the audio
 * together. The class also opens the policy page and the social page. Awake publishes the
 * inspector reference as the static options instance.
 */
using UnityEngine;

public class OptionManager : MonoBehaviour {

    public static int addTime;
    public UIToggle notificationButton;
    public UIToggle soundButton;

    public OptionManager optionsGO;
    public static OptionManager options;
    
    void Awake()
    {
        options = optionsGO;
    }

	void Start () 
    {
        Init();
    }

    public void Init()
    {
        // A missing Notifications key reads 0, so notifications start off. Mute is stored
        // inverted, so a missing Mute key leaves the sound toggle on.
        if (PlayerPrefs.GetInt("Notifications") == 1)
        {
            notificationButton.value = true;
        }
        else
        {
            notificationButton.value = false;
        }

        if (PlayerPrefs.GetInt("Mute") == 1)
        {
            soundButton.value = false;
        }
        else
        {
            soundButton.value = true;
        }
    }
    
    
    /// <summary>
    /// Re-reads only the notification key and leaves the sound toggle untouched.
    /// </summary>
    public void NotificationValue()
    {
        if (PlayerPrefs.GetInt("Notifications") == 1)
        {
            notificationButton.value = true;
        }
        else
        {
            notificationButton.value = false;
        }
    }

    public void Notification()
    {
        if(PlayerPrefs.GetInt("Notifications") == 1)
        {
            PlayerPrefs.SetInt("Notifications", 0);
            notificationButton.value = false;
        }
        else
        {
            notificationButton.value = true;
            PlayerPrefs.SetInt("Notifications", 1);
        }
    }

    public void MuteSound()
    {
        // AudioListener.pause silences all game audio, so muting also stops sounds already
        // playing, not just new ones.
        if (PlayerPrefs.GetInt("Mute") == 1)
        {
            PlayerPrefs.SetInt("Mute", 0);
            soundButton.value = true;
            AudioListener.pause = false;
        }
        else
        {
            PlayerPrefs.SetInt("Mute", 1);
            soundButton.value = false;
            AudioListener.pause = true;
        }
    }

    public void Policy()
    {
        Application.OpenURL("https://www.petgame.example/Policy_EN.html");
    }
    
    
    public void Facebook()
    {
        Application.OpenURL("fb://page/000000000000000");
        // The web page opens a second later unless the social app took the screen, which pauses
        // the game and cancels it.
        Invoke("FacebookWeb", 1);

        // The like flag is saved at once, whether or not either page actually opens.
        PlayerPrefs.SetInt("like", 1);
    }

    void FacebookWeb()
    {
        Application.OpenURL("http://www.facebook.com/ExamplePetGamePage");
    }

    void OnApplicationPause(bool paused)
    {
        if (paused)
            CancelInvoke("FacebookWeb");
    }
}
