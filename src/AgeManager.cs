/*
 * Gates startup on a stored "IsCoppa" flag: if the flag is unset it shows the age menu, and if it
 * is set it applies the flag and starts Controller. The picker's centered item feeds currentAge,
 * which AgeCheck turns into the stored flag before running the same setup.
 */
using UnityEngine;
using UnityEngine.UI;

public class AgeManager : MonoBehaviour
{
    public UICenterOnChild centerChild;

    public GameObject ageMenu;
    public GameObject ageAskMenu;

    public GameObject[] coppa;

    public static int currentAge;
    public static bool isCoppa;

    // Use this for initialization
    void Start()
    {
        centerChild.onCenter = GetCenterIndex;

        // GetInt returns 0 for a missing key, so 0 means no choice is stored yet; AgeCheck stores
        // 1 or 2.
        if (PlayerPrefs.GetInt("IsCoppa") == 0)
        {
            NGUITools.SetActive(ageMenu, true);
        }
        else
        {
            Init();
        }
    }


    private void Init()
    {
        if (PlayerPrefs.GetInt("IsCoppa") == 1)
        {
            isCoppa = true;
            for (int i = 0; i < coppa.Length; i++)
            {
                NGUITools.SetActive(coppa[i], false);
            }
        }
        else
        {
            isCoppa = false;
        }
        Controller.Init();
    }

    public void AgeCheck()
    {
        if (currentAge != 0)
        {
            // For example, a value 16 below this year gives 16 and stores 1, while 17 below stores
            // 2.
            if (System.DateTime.Today.Year - currentAge <= 16)
            {
                PlayerPrefs.SetInt("IsCoppa", 1);
                NGUITools.SetActive(ageAskMenu, false);
                NGUITools.SetActive(ageMenu, false);
            }
            else
            {
                PlayerPrefs.SetInt("IsCoppa", 2);
                NGUITools.SetActive(ageAskMenu, false);
                NGUITools.SetActive(ageMenu, false);
            }
            Init();
            Controller.InitUnityAds();
        }
    }

    void GetCenterIndex(GameObject CenteredItem)
    {

        // A null item or a name containing "-" yields 0, which AgeCheck ignores; any other name
        // must parse as an integer or int.Parse throws.
        if (CenteredItem != null && !CenteredItem.name.Contains("-"))
        {
            currentAge = int.Parse(CenteredItem.name + "");
        }
        else
        {
            currentAge = 0;
        }
    }
}
