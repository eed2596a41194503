/*
 * Sells two one-time kitchen upgrades, each paid from the saved "Money" int and recorded as "true"
 * under its own PlayerPrefs key. SurvivalGame.Feed reads those keys to decide how much hunger a
 * meal restores.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class FoodUp : MonoBehaviour
{
    public int Money;

    public Text News;

    public Text News2;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void FoodUp1()
    {
        Money = PlayerPrefs.GetInt("Money");
        // GetString returns an empty string for a missing key, so the item sells only until
        // recorded. A death wipes all prefs and reopens it.
        if (Money > 99 && PlayerPrefs.GetString("smoothie") == string.Empty)
        {
            Money = Money - 100;
            News2.text = News.text;
            News.text = "You just bought a Smoothie Machine!";
            PlayerPrefs.SetString("smoothie", "true");
            PlayerPrefs.SetInt("Money", Money);
        }
    }

    public virtual void FoodUp2()
    {
        Money = PlayerPrefs.GetInt("Money");
        if (Money > 999 && PlayerPrefs.GetString("refrigerator") == string.Empty)
        {
            Money = Money - 1000;
            News2.text = News.text;
            News.text = "You just bought a refrigerator!";
            PlayerPrefs.SetString("refrigerator", "true");
            PlayerPrefs.SetInt("Money", Money);
        }
    }
}
