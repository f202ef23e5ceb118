/*
 * Coin shop page for six dessert entries. Dessert1 and Dessert2 only store a name in
 * IDManager.marketName. Dessert3 to Dessert6 each charge a label price in coins, add one to their
 * own PlayerPrefs counter and to the shared "buyer" counter, and call Init again so the warnings
 * track the balance.
 */
using UnityEngine;

public class MarketDessert : MonoBehaviour {
    public UILabel price2;
    public UILabel price3;

    /// <summary>
    /// Clears every warning and sets the coin flag of each price out of reach: noCoin2 for price2,
    /// noCoin3 for price3.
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

        // A price exactly equal to the coins held counts as affordable. With 120 coins, a price of
        // 120 keeps the flag off and 121 turns it on. A label that is not an integer makes
        // int.Parse throw.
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
    /// No coins or PlayerPrefs are touched here.
    /// </summary>
    public void Dessert1()
    {
        IDManager.marketName = "Dessert1";
    }

    public void Dessert2()
    {
        IDManager.marketName = "Dessert2";
    }

    public void Dessert3()
    {
            // Dessert3 and Dessert4 both charge price2. Dessert5 and Dessert6 both charge price3.
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Dessert3", PlayerPrefs.GetInt("Dessert3") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        // Called after the charge so the warnings reflect the updated Loader.coins.
        Init();
    }

    public void Dessert4()
    {
            Loader.coinsSubstract = int.Parse(price2.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Dessert4", PlayerPrefs.GetInt("Dessert4") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }

    public void Dessert5()
    {
     
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Dessert5", PlayerPrefs.GetInt("Dessert5") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }

    public void Dessert6()
    {
     
            Loader.coinsSubstract = int.Parse(price3.text);
            Loader.CoinsImmediate();
            PlayerPrefs.SetInt("Dessert6", PlayerPrefs.GetInt("Dessert6") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
        Init();
    }
}
