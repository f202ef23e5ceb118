/*
 * Coin shop page for six drinks. Drink1 and Drink2 just set IDManager.marketName. Drink3 to Drink6
 * charge price2 or price3 in coins, increment a per-drink PlayerPrefs count and the shared "buyer"
 * count, and finish by calling Init, which redraws the warnings from the current balance.
 */
using UnityEngine;

public class MarketDrink : MonoBehaviour {

    public UILabel price2;
    public UILabel price3;

    /// <summary>
    /// Resets all warnings. noCoin2 shows when price2 is unaffordable, and noCoin3 when price3 is
    /// too high.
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

        // Strict comparison: with 30 coins, a price of 30 shows no warning while 31 does.
        // int.Parse throws on a label that is not a plain integer.
        if(Loader.coins < int.Parse(price2.text))
        {
            NGUITools.SetActive(Market.noCoin2, true);
        }
        if(Loader.coins < int.Parse(price3.text))
        {
            NGUITools.SetActive(Market.noCoin3, true);
        }
    }

    /// <summary>
    /// Only records the name. There is no charge and no saved counter.
    /// </summary>
    public void Drink1()
    {
        IDManager.marketName = "Drink1";
    }

    public void Drink2()
    {
        IDManager.marketName = "Drink2";
    }

    public void Drink3()
    {
            // The price is read from the label when the button fires, so the amount charged is
            // whatever price2 shows at that moment.
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            // PlayerPrefs.GetInt returns 0 for a key never written, so the first purchase stores
            // 1.
            PlayerPrefs.SetInt("Drink3", PlayerPrefs.GetInt("Drink3") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }

    public void Drink4()
    {
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Drink4", PlayerPrefs.GetInt("Drink4") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }

    public void Drink5()
    {
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Drink5", PlayerPrefs.GetInt("Drink5") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }

    public void Drink6()
    {
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Drink6", PlayerPrefs.GetInt("Drink6") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }
}
