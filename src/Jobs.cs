/*
 * Lets the player change jobs by paying skill points stored under the PlayerPrefs int "sp". Each
 * paid method reloads "sp" and requires at least the cost and a saved "Job" other than the one
 * offered. It then deducts the cost, moves the current headline from News to News2, and saves
 * "Job" and "sp". The saved "Job" string selects the branch in SurvivalGame.Money, which sets pay,
 * skill gain, hunger and sleep cost and random mishaps. These strings must match those branches
 * exactly.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Jobs : MonoBehaviour
{
    public object Job;

    /// <summary>
    /// Working copy of the saved skill points; the paid methods overwrite it from PlayerPrefs
    /// before testing it.
    /// </summary>
    public int sp;

    public Text News;

    public Text News2;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Jobs1()
    {
        // Jobs1 neither reloads nor deducts points. It tests the field as left by earlier calls,
        // and switching needs only a different saved job.
        if (sp > -1 && PlayerPrefs.GetString("Job") != "Beggar")
        {
            News2.text = News.text;
            News.text = "You are now a Beggar!";
            PlayerPrefs.SetString("Job", "Beggar");
        }
    }

    public virtual void Jobs2()
    {
        sp = PlayerPrefs.GetInt("sp");
        // sp > 9 means at least 10; with 10 points the switch succeeds and leaves 0.
        if (sp > 9 && PlayerPrefs.GetString("Job") != "Scam Artist")
        {
            sp = sp - 10;
            News2.text = News.text;
            News.text = "You are now a Scam Artist!";
            PlayerPrefs.SetString("Job", "Scam Artist");
            PlayerPrefs.SetInt("sp", sp);
        }
    }

    public virtual void Jobs3()
    {
        sp = PlayerPrefs.GetInt("sp");
        if (sp > 49 && PlayerPrefs.GetString("Job") != "Thief")
        {
            sp = sp - 50;
            News2.text = News.text;
            News.text = "You are now a Thief!";
            PlayerPrefs.SetString("Job", "Thief");
            PlayerPrefs.SetInt("sp", sp);
        }
    }

    public virtual void Jobs4()
    {
        sp = PlayerPrefs.GetInt("sp");
        if (sp > 99 && PlayerPrefs.GetString("Job") != "Paper Salesman")
        {
            sp = sp - 100;
            News2.text = News.text;
            News.text = "You are now a Paper Salesman!";
            PlayerPrefs.SetString("Job", "Paper Salesman");
            PlayerPrefs.SetInt("sp", sp);
        }
    }

    public virtual void Jobs5()
    {
        sp = PlayerPrefs.GetInt("sp");
        if (sp > 999 && PlayerPrefs.GetString("Job") != "Human Lab Rat")
        {
            sp = sp - 1000;
            News2.text = News.text;
            News.text = "You are now a Human Lab Rat!";
            PlayerPrefs.SetString("Job", "Human Lab Rat");
            PlayerPrefs.SetInt("sp", sp);
        }
    }

    public virtual void Jobs6()
    {
        sp = PlayerPrefs.GetInt("sp");
        if (sp > 1999 && PlayerPrefs.GetString("Job") != "Cop")
        {
            sp = sp - 2000;
            News2.text = News.text;
            News.text = "You are now a Cop!";
            PlayerPrefs.SetString("Job", "Cop");
            PlayerPrefs.SetInt("sp", sp);
        }
    }

    public virtual void Jobs7()
    {
        sp = PlayerPrefs.GetInt("sp");
        if (sp > 9999 && PlayerPrefs.GetString("Job") != "Programmer")
        {
            sp = sp - 10000;
            News2.text = News.text;
            News.text = "You are now a Programmer!";
            PlayerPrefs.SetString("Job", "Programmer");
            PlayerPrefs.SetInt("sp", sp);
        }
    }

    public virtual void Jobs8()
    {
        sp = PlayerPrefs.GetInt("sp");
        if (sp > 49999 && PlayerPrefs.GetString("Job") != "Hacker")
        {
            sp = sp - 50000;
            News2.text = News.text;
            News.text = "You are now a 1337 Haxor!";
            // "Hacker" is what SurvivalGame.Money matches and what the status label shows; the
            // headline wording is only display text.
            PlayerPrefs.SetString("Job", "Hacker");
            PlayerPrefs.SetInt("sp", sp);
        }
    }

    public virtual void Jobs9()
    {
        sp = PlayerPrefs.GetInt("sp");
        if (sp > 99999 && PlayerPrefs.GetString("Job") != "Rapper")
        {
            sp = sp - 100000;
            News2.text = News.text;
            News.text = "You are now a Rapper!";
            PlayerPrefs.SetString("Job", "Rapper");
            PlayerPrefs.SetInt("sp", sp);
        }
    }
}
