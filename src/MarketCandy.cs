/*
 * Coin shop page for six candy entries. The first two only record a name in IDManager.marketName.
 * The other four charge price2 or price3 in coins, add one to their own PlayerPrefs counter and to
 * the shared "buyer" counter, then rerun Init so the coin warnings follow the new balance.
 */
using UnityEngine;

public class MarketCandy : MonoBehaviour {

    public UILabel price2;
    public UILabel price3;

    /// <summary>
    /// Hides every warning, then shows the coin warning of each price that the coins do not cover:
    /// noCoin2 for price2, noCoin3 for price3.
    /// </summary>
    public void Init()
    {
        NGUITools.SetActive(Market.noDiamonds1, false);
        NGUITools.SetActive(Market.noDiamonds2, false);
        NGUITools.SetActive(Market.noDiamonds3, false);
        NGUITools.SetActive(Market.noDiamonds4, false);
        NGUITools.SetActive(Market.noDiamonds5, false);
        NGUITools.SetActive(Market.noCoin1, false);
        NGUITools.SetActive(Market.noCoin2, false);
        NGUITools.SetActive(Market.noCoin3, false);

        // The test is strict, so holding exactly the price counts as enough. With a price of 50,
        // 50 coins shows no warning and 49 coins shows it. int.Parse throws if the label is not an
        // integer.
        if (Loader.coins < int.Parse(price2.text))
        {
            NGUITools.SetActive(Market.noCoin2, true);
        }
        if (Loader.coins < int.Parse(price3.text))
        {
            NGUITools.SetActive(Market.noCoin3, true);
        }
    }

    /// <summary>
    /// Charges nothing and writes no PlayerPrefs. It only records the chosen name.
    /// </summary>
    public void Candy1()
    {
        IDManager.marketName = "Candy1";
    }

    public void Candy2()
    {
        IDManager.marketName = "Candy2";
    }

    public void Candy3()
    {
      
            // The amount is written to Loader.coinsSubstract before Loader.CoinsImmediate is
            // called.
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Candy3", PlayerPrefs.GetInt("Candy3") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
            // Init runs last, so its checks read Loader.coins as it stands after the charge.
            Init();
    }

    public void Candy4()
    {
      
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Candy4", PlayerPrefs.GetInt("Candy4") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }

    public void Candy5()
    {
     
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Candy5", PlayerPrefs.GetInt("Candy5") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }

    public void Candy6()
    {
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Candy6", PlayerPrefs.GetInt("Candy6") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }
}
