/*
 * Takes a screenshot without the menus, previews it and shares it through EasyMobile. Sharing pays
 * a one-time diamond reward, tracked by the Facebook_Share key.
 */
using UnityEngine;
using System.Collections; using EasyMobile;

public class PhotoManager : MonoBehaviour 
{
    public static Texture2D tex;
    public UITexture photo;
    public GameObject[] menu;
    public GameObject menuPhoto;
    public static Transform container;
    public GameObject reward;
 
    void Awake()

    {
        // A missing key reads 0, so the reward badge shows until ShareReward stores 1.
        if (PlayerPrefs.GetInt("Facebook_Share") == 0)
        {
            NGUITools.SetActive(reward, true);
        }
        else
        {
            NGUITools.SetActive(reward, false);
        }
    }
    public void Screehshot()
    {

        for (int i = 0; i < menu.Length; i++)
        {
            NGUITools.SetActive(menu[i], false);
        }
        StartCoroutine(PostScreenshot());
    }

    IEnumerator PostScreenshot()
    {
        // Waiting for the end of the frame lets the menus hidden in Screehshot drop out of the
        // rendered image before capture.
        yield return new WaitForEndOfFrame();
        int width = Screen.width;
        int height = Screen.height;
        // A shot still kept from before (its preview not closed) is freed first.
        NGUITools.Destroy(tex);
        tex = Sharing.CaptureScreenshot();   
        // For example, 1920 by 1080 gives about 1.78, so the preview keeps the screen's shape.
        photo.aspectRatio = (float)width / (float)height;
        photo.mainTexture = tex;
        for (int i = 0; i < menu.Length; i++)
        {
            NGUITools.SetActive(menu[i], true);
        }
        NGUITools.SetActive(menuPhoto, true); 
    }
    
    public void Share()
    {
        Sharing.ShareTexture2D(tex, "My Panda", string.Empty, string.Empty);
    }

    public void ShareReward()
    {
        PlayerPrefs.SetInt("photographer", 1);
        Sound.sound.Bonus();
        // The five diamonds are placed in Loader.diamondsAdd before the immediate diamond update
        // is called.
        Loader.diamondsAdd = 5;
        Loader.DiamondsImmediate();
        
        PlayerPrefs.SetInt("Facebook_Share", 1);
    }
}
