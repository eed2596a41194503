/*
 * Sells homes for the saved "Money" int, one method per home, all with the same steps. Each method
 * reloads the balance and requires at least the price and a saved "House" different from this one.
 * It then subtracts the price, moves the current headline from News to News2, and saves the new
 * "House" and "Money". Buying replaces whatever house was stored. SurvivalGame reads "House" to
 * label the player's home and, during rain, to decide whether a Cardboard house or a Wood Shack
 * loses its contents.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Homes : MonoBehaviour
{
    public object House;

    /// <summary>
    /// Reloaded from PlayerPrefs at the start of every purchase, so it holds the balance of the
    /// latest attempt.
    /// </summary>
    public int Money;

    public Text News;

    public Text News2;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Homes1()
    {
        Money = PlayerPrefs.GetInt("Money");
        // Money > 9 is a price test of at least 10: a balance of 10 buys the house and leaves 0.
        // Each later method uses price minus one the same way.
        if (Money > 9 && PlayerPrefs.GetString("House") != "Cardboard")
        {
            Money = Money - 10;
            // News2 takes the old headline before News is overwritten, so the last two messages
            // stay visible.
            News2.text = News.text;
            News.text = "You just bought a Cardboard House!";
            // SurvivalGame's rain event compares against "Cardboard"; changing this string changes
            // which homes rain can ruin.
            PlayerPrefs.SetString("House", "Cardboard");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Homes2()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 199 && PlayerPrefs.GetString("House") != "Wood Shack")
        {
            Money = Money - 200;
            News2.text = News.text;
            News.text = "You just bought a Wood Shack!";
            PlayerPrefs.SetString("House", "Wood Shack");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Homes3()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 999 && PlayerPrefs.GetString("House") != "Sketchy Apartment")
        {
            Money = Money - 1000;
            News2.text = News.text;
            News.text = "You just bought a Sketchy Apartment!";
            PlayerPrefs.SetString("House", "Sketchy Apartment");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Homes4()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 3499 && PlayerPrefs.GetString("House") != "Decent Apartment")
        {
            Money = Money - 3500;
            News2.text = News.text;
            News.text = "You just bought a Decent Apartment!";
            PlayerPrefs.SetString("House", "Decent Apartment");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Homes5()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 49999 && PlayerPrefs.GetString("House") != "RV")
        {
            Money = Money - 50000;
            News2.text = News.text;
            News.text = "You just bought a RV!";
            PlayerPrefs.SetString("House", "RV");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Homes6()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 59999 && PlayerPrefs.GetString("House") != "Sketchy House")
        {
            Money = Money - 60000;
            News2.text = News.text;
            News.text = "You just bought a Sketchy House!";
            PlayerPrefs.SetString("House", "Sketchy House");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Homes7()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 99999 && PlayerPrefs.GetString("House") != "Average House")
        {
            Money = Money - 100000;
            News2.text = News.text;
            News.text = "You just bought a Average House!";
            PlayerPrefs.SetString("House", "Average House");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Homes8()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 1999999 && PlayerPrefs.GetString("House") != "Mansion")
        {
            Money = Money - 2000000;
            News2.text = News.text;
            News.text = "You just bought a Mansion!";
            PlayerPrefs.SetString("House", "Mansion");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Homes9()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 9999999 && PlayerPrefs.GetString("House") != "Castle")
        {
            Money = Money - 10000000;
            News2.text = News.text;
            News.text = "You just bought a Castle!";
            PlayerPrefs.SetString("House", "Castle");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Homes10()
    {
        Money = PlayerPrefs.GetInt("Money");
        // The largest price, 100000000, still fits in an int; a balance of exactly that amount
        // passes the test and drops to 0.
        if (Money > 99999999 && PlayerPrefs.GetString("House") != "Island")
        {
            Money = Money - 100000000;
            News2.text = News.text;
            News.text = "You just bought a Small Island!";
            // The stored value "Island" is what the status label shows, not the "Small Island"
            // wording of the headline.
            PlayerPrefs.SetString("House", "Island");
            PlayerPrefs.SetInt("Money", Money);
        }
    }
}
