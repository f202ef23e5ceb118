/*
 * Coin shop page for six special entries. Special1 and Special2 only record a name in
 * IDManager.marketName. Special3 to Special6 charge price2 or price3 in coins, bump a per-item
 * PlayerPrefs counter and the shared "buyer" counter, and then rerun Init so the coin warnings
 * follow the balance.
 */
using UnityEngine;

public class MarketSpecial : MonoBehaviour {

    public UILabel price2;
    public UILabel price3;

    /// <summary>
    /// Hides all warnings and shows the coin flag of each price that the coins do not cover:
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

        // Holding exactly the price is enough: with 200 coins, a price of 200 shows no flag and
        // 201 shows it. int.Parse throws if the label is not a plain integer.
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
    /// Only the name is recorded. There is no charge and no PlayerPrefs write.
    /// </summary>
    public void Special1()
    {
        IDManager.marketName = "Special1";
    }

    public void Special2()
    {
        IDManager.marketName = "Special2";
    }

    public void Special3()
    {
            // The amount is written to Loader.coinsSubstract before Loader.CoinsImmediate is
            // called.
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            // PlayerPrefs.GetInt gives 0 for a missing key, so the first purchase stores 1.
            PlayerPrefs.SetInt("Special3", PlayerPrefs.GetInt("Special3") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        // Called after the charge so the warnings use the updated Loader.coins.
        Init();
    }

    public void Special4()
    {
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Special4", PlayerPrefs.GetInt("Special4") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }

    public void Special5()
    {
     
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Special5", PlayerPrefs.GetInt("Special5") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }

    public void Special6()
    {
     
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Special6", PlayerPrefs.GetInt("Special6") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }
}
