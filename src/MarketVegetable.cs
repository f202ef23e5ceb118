/*
 * Coin shop page for six vegetables. Vegetable1 and Vegetable2 only set IDManager.marketName.
 * Vegetable3 to Vegetable6 charge price2 or price3 in coins, add one to their own PlayerPrefs
 * counter and to the shared "buyer" counter, then call Init so the warnings reflect the balance
 * left after the charge.
 */
using UnityEngine;

public class MarketVegetable : MonoBehaviour {

    public UILabel price2;
    public UILabel price3;

    /// <summary>
    /// Clears every warning. noCoin2 shows when price2 exceeds the coins held, noCoin3 when price3
    /// does, so both show when neither is covered.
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

        // Strict test: 60 coins against a price of 60 keeps noCoin2 hidden, and 59 coins shows it.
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
    /// Stores the name only, with no charge and no PlayerPrefs change.
    /// </summary>
    public void Vegetable1()
    {
        IDManager.marketName = "Vegetable1";
    }

    public void Vegetable2()
    {
        IDManager.marketName = "Vegetable2";
    }

    public void Vegetable3()
    {
            // Vegetable3 and Vegetable4 charge price2. Vegetable5 and Vegetable6 charge price3.
            // The amount is set on Loader.coinsSubstract before Loader.CoinsImmediate is called.
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            // The first purchase stores 1, since PlayerPrefs.GetInt returns 0 for an unwritten
            // key.
            PlayerPrefs.SetInt("Vegetable3", PlayerPrefs.GetInt("Vegetable3") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        // Called last so the warnings read the post-charge balance.
        Init();
    }

    public void Vegetable4()
    {
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Vegetable4", PlayerPrefs.GetInt("Vegetable4") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }

    public void Vegetable5()
    {
     
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Vegetable5", PlayerPrefs.GetInt("Vegetable5") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
       Init();
    }

    public void Vegetable6()
    {
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Vegetable6", PlayerPrefs.GetInt("Vegetable6") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }
}
