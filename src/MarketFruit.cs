/*
 * Coin shop page for six fruits, the first page Market opens to. Fruit1 and Fruit2 only store a
 * name in IDManager.marketName. Fruit3 to Fruit6 charge price2 or price3 in coins, add one to
 * their own PlayerPrefs counter and to the shared "buyer" counter, and then call Init so the coin
 * warnings match the new balance.
 */
using UnityEngine;

public class MarketFruit : MonoBehaviour {

    public UILabel price2;
    public UILabel price3;

    /// <summary>
    /// Clears every warning, then flags noCoin2 if price2 is unaffordable and noCoin3 if price3 is.
    /// noCoin1 is never set.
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

        // The comparison is strict: 40 coins against a price of 40 leaves the warning hidden, and
        // 39 coins shows it. A label that is not an integer makes int.Parse throw.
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
    /// No charge and no saved counter, just the name.
    /// </summary>
    public void Fruit1()
    {
        IDManager.marketName = "Fruit1";
    }

    public void Fruit2()
    {
        IDManager.marketName = "Fruit2";
    }

    public void Fruit3()
    {
            // Fruit3 and Fruit4 charge price2. Fruit5 and Fruit6 charge price3. The amount is set
            // on Loader.coinsSubstract before Loader.CoinsImmediate is called.
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Fruit3", PlayerPrefs.GetInt("Fruit3")+1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
       // Rerun after the charge so the warnings follow Loader.coins as it is now.
       Init();
    }

    public void Fruit4()
    {
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Fruit4", PlayerPrefs.GetInt("Fruit4") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
       Init();
    }

    public void Fruit5()
    {
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Fruit5", PlayerPrefs.GetInt("Fruit5") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
       Init();
    }

    public void Fruit6()
    {
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Fruit6", PlayerPrefs.GetInt("Fruit6") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }
}
