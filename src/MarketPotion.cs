/*
 * Diamond shop page for five potions, each with its own price label from price1 to price5. Init
 * hides every coin and diamond warning, then shows one diamond warning for each price the diamonds
 * do not cover. Each Buy method charges its price in diamonds, adds one to its potion counter and
 * to the shared "buyer" counter in PlayerPrefs, and calls Init again to refresh the warnings.
 */
using UnityEngine;

public class MarketPotion : MonoBehaviour {

    public UILabel price1;
    public UILabel price2;
    public UILabel price3;
    public UILabel price4;
    public UILabel price5;

    public void Init()
    {
        // Coin warnings are hidden too, because this page never turns them on and a coin page's
        // Init may have left noCoin2 or noCoin3 showing.
        NGUITools.SetActive(Market.noCoin1, false);
        NGUITools.SetActive(Market.noCoin2, false);
        NGUITools.SetActive(Market.noCoin3, false);

        NGUITools.SetActive(Market.noDiamonds1, false);
        NGUITools.SetActive(Market.noDiamonds2, false);
        NGUITools.SetActive(Market.noDiamonds3, false);
        NGUITools.SetActive(Market.noDiamonds4, false);
        NGUITools.SetActive(Market.noDiamonds5, false);

        // Each potion is tested on its own, so any number of diamond warnings can show at once.
        if (Loader.diamonds < int.Parse(price1.text))
        {
            // Reached only when diamonds fall strictly below the price. With 20 diamonds, a price
            // of 20 keeps this hidden and 21 shows it. int.Parse throws on a label that is not an
            // integer.
            NGUITools.SetActive(Market.noDiamonds1, true);
        }
        if (Loader.diamonds < int.Parse(price2.text))
        {
            NGUITools.SetActive(Market.noDiamonds2, true);
        }
        if (Loader.diamonds < int.Parse(price3.text))
        {
            NGUITools.SetActive(Market.noDiamonds3, true);
        }
        if (Loader.diamonds < int.Parse(price4.text))
        {
            NGUITools.SetActive(Market.noDiamonds4, true);
        }
        if (Loader.diamonds < int.Parse(price5.text))
        {
            NGUITools.SetActive(Market.noDiamonds5, true);
        }
    }

    public void BuyPotionEnergy()
    {

            // The label is parsed when the button fires. A label that is not an integer throws
            // before any diamonds or PlayerPrefs change.
            Loader.diamondsSubstract = int.Parse(price1.text);
            Loader.DiamondsImmediate();
            // PlayerPrefs.GetInt returns 0 for a key never written, so the first purchase stores
            // 1.
            PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        // Init runs after Loader.DiamondsImmediate, so the warnings reflect the balance after the
        // charge.
        Init();
    }

    public void BuyPotionFood()
    {

            Loader.diamondsSubstract = int.Parse(price2.text);
            Loader.DiamondsImmediate();
            PlayerPrefs.SetInt("PotionFood", PlayerPrefs.GetInt("PotionFood") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }

    public void BuyPotionAll()
    {
      
            Loader.diamondsSubstract = int.Parse(price3.text);
            Loader.DiamondsImmediate();
            PlayerPrefs.SetInt("PotionAll", PlayerPrefs.GetInt("PotionAll") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }

    public void BuyPotionBaby()
    {
       
            Loader.diamondsSubstract = int.Parse(price4.text);
            Loader.DiamondsImmediate();
            PlayerPrefs.SetInt("PotionBaby", PlayerPrefs.GetInt("PotionBaby") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }

    public void BuyPotionAdult()
    {
        
            Loader.diamondsSubstract = int.Parse(price5.text);
            Loader.DiamondsImmediate();
            PlayerPrefs.SetInt("PotionAdult", PlayerPrefs.GetInt("PotionAdult") + 1);
            PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);

        Init();
    }
}
