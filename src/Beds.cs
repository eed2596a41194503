/*
 * Sells beds for in-game money kept in PlayerPrefs. Every purchase method follows one pattern. It
 * reads the saved "Money" int and requires at least the price and a saved "Bed" string other than
 * the bed on offer. It then subtracts the price, moves the previous headline from News into News2,
 * and writes the new "Bed" and "Money" back. Buying a different bed replaces the old one.
 * SurvivalGame.Rest compares these exact "Bed" strings to choose how much sleep a rest restores,
 * so renaming one changes its effect.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Beds : MonoBehaviour
{
    /// <summary>
    /// Working copy of the saved balance; each purchase method reloads it from PlayerPrefs before
    /// testing it.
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

    public virtual void Beds1()
    {
        Money = PlayerPrefs.GetInt("Money");
        // Money > 14 means at least 15: a balance of 15 passes and ends at 0, while 14 fails.
        // Already owning this bed blocks a repeat purchase.
        if (Money > 14 && PlayerPrefs.GetString("Bed") != "Cardboard")
        {
            Money = Money - 15;
            News2.text = News.text;
            News.text = "You just bought a Cardboard Matress!";
            PlayerPrefs.SetString("Bed", "Cardboard");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Beds2()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 49 && PlayerPrefs.GetString("Bed") != "Trash Mattress")
        {
            Money = Money - 50;
            News2.text = News.text;
            News.text = "You just bought a Trash Mattress!";
            PlayerPrefs.SetString("Bed", "Trash Mattress");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Beds3()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 99 && PlayerPrefs.GetString("Bed") != "Camp Mattress")
        {
            Money = Money - 100;
            News2.text = News.text;
            News.text = "You just bought a Camp Mattress!";
            PlayerPrefs.SetString("Bed", "Camp Mattress");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Beds4()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 799 && PlayerPrefs.GetString("Bed") != "Decent Mattress")
        {
            Money = Money - 800;
            News2.text = News.text;
            News.text = "You just bought a Decent Mattress!";
            PlayerPrefs.SetString("Bed", "Decent Mattress");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Beds5()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 3999 && PlayerPrefs.GetString("Bed") != "Great Mattress")
        {
            Money = Money - 4000;
            News2.text = News.text;
            News.text = "You just bought a Great Mattress!";
            PlayerPrefs.SetString("Bed", "Great Mattress");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void Beds6()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 8999 && PlayerPrefs.GetString("Bed") != "WaterBed 9000")
        {
            Money = Money - 9000;
            News2.text = News.text;
            News.text = "You just bought a WaterBed 9000!";
            PlayerPrefs.SetString("Bed", "WaterBed 9000");
            PlayerPrefs.SetInt("Money", Money);
        }
    }
}
