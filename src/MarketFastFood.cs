/*
 * Coin shop page for six fast-food entries. FastFood1 and FastFood2 set IDManager.marketName
 * without charging. The four others charge price2 or price3 in coins, raise their own PlayerPrefs
 * counter and the shared "buyer" counter, and call Init to rebuild the warnings from the balance
 * after the charge.
 */
using UnityEngine;

public class MarketFastFood : MonoBehaviour {
    public UILabel price2;
    public UILabel price3;

    /// <summary>
    /// All warnings are cleared first. Each price is checked on its own, so both coin flags show
    /// when neither price is covered.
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

        // Equal amounts pass: with 75 coins, a price of 75 leaves noCoin2 hidden and 76 shows it.
        // int.Parse throws if the label is not an integer.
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
    /// Sets the name only. Coins and PlayerPrefs are untouched.
    /// </summary>
    public void FastFood1()
    {
        IDManager.marketName = "FastFood1";
    }

    public void FastFood2()
    {
        IDManager.marketName = "FastFood2";
    }

    public void FastFood3()
    {
            // The amount goes into Loader.coinsSubstract first, and Loader.CoinsImmediate is
            // called after it.
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            // PlayerPrefs.GetInt yields 0 for a missing key, so the first purchase stores 1.
            PlayerPrefs.SetInt("FastFood3", PlayerPrefs.GetInt("FastFood3") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        // Called last so the warnings read the balance after the charge.
        Init();
    }

    public void FastFood4()
    {
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("FastFood4", PlayerPrefs.GetInt("FastFood4") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }

    public void FastFood5()
    {
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("FastFood5", PlayerPrefs.GetInt("FastFood5") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }

    public void FastFood6()
    {
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("FastFood6", PlayerPrefs.GetInt("FastFood6") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }
}
