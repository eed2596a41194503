/*
 * Runs the survival loop: hunger and sleep bars drain every frame, UI actions call Money, Rest,
 * Feed and Shop, and a coroutine rolls for rain once a minute. Progress lives in PlayerPrefs under
 * the keys the shop scripts write. The bars are saved as "HUNGER" and "ENERGY" at the end of each
 * Update. Money, Feed or an empty bar can set "Death" to "true". Update then wipes every saved key
 * and refills both bars.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SurvivalGame : MonoBehaviour
{
    public Image Hunger;

    public Image Sleep;

    /// <summary>
    /// Time scale for the drain rate. With 30, hunger falls 0.3/30 = 0.01 per second (full to empty
    /// in 100 s) and sleep falls about 0.0067 per second (150 s). A value serialized in the
    /// inspector replaces this default.
    /// </summary>
    public float waitTime;

    public Text News;

    public Text News2;

    public Text Home;

    public Text Bed;

    public Text Job;

    public Text Monies;

    public int Cash;

    public int SkillPointCount;

    public Text SkillPoints;

    public GameObject Store;

    public Text time;

    public int timem;

    public int timeh;

    public int timed;

    public int number;

    public SurvivalGame()
    {
        waitTime = 30f;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        News.text = "Hello!";
        News2.text = "Press the Make Cash button to start!";
        // GetFloat yields 0 for a missing key, so on a fresh save both bars start empty. The first
        // Update then takes the death branch and resets them to 1.
        Hunger.fillAmount = PlayerPrefs.GetFloat("HUNGER");
        Sleep.fillAmount = PlayerPrefs.GetFloat("ENERGY");
        Store.SetActive(false);
        for (; ; )
        {
            // Range with int arguments excludes the upper bound, so number is 1 to 9 and rain has
            // a 1 in 9 chance each minute.
            number = UnityEngine.Random.Range(1, 10);
            if (number == 1)
            {
                News2.text = News.text;
                News.text = "It is raining";
                // Rain damage depends on the pair. A Cardboard house with a Cardboard bed loses
                // both, a Wood Shack with a Cardboard bed loses the bed, and any other pair is
                // untouched. Clearing a key lets the shop sell that item again.
                if (PlayerPrefs.GetString("House") == "Cardboard")
                {
                    if (PlayerPrefs.GetString("Bed") == "Cardboard")
                    {
                        News2.text = News.text;
                        News.text = "Your Bed and House are destroyed from the rain";
                        PlayerPrefs.SetString("House", string.Empty);
                        PlayerPrefs.SetString("Bed", string.Empty);
                    }
                }
                else if (PlayerPrefs.GetString("House") == "Wood Shack" && PlayerPrefs.GetString("Bed") == "Cardboard")
                {
                    News2.text = News.text;
                    News.text = "Your Bed is destroyed from the rain";
                    PlayerPrefs.SetString("Bed", string.Empty);
                }
            }

            // The loop has no exit; the one-minute wait between rolls is what keeps it from
            // blocking.
            yield return new WaitForSeconds(60);
        }
    }

    public virtual void Update()
    {
        // Time.deltaTime makes the drain follow elapsed seconds rather than frame count. Image
        // clamps fillAmount to 0..1, which is what lets the tests below reach exactly 0.
        Hunger.fillAmount = Hunger.fillAmount - 0.3f / waitTime * Time.deltaTime;
        Sleep.fillAmount = Sleep.fillAmount - 0.2f / waitTime * Time.deltaTime;
        Monies.text = "Cash: " + PlayerPrefs.GetInt("Money");
        SkillPoints.text = "SP: " + PlayerPrefs.GetInt("sp");
        Home.text = "House: " + PlayerPrefs.GetString("House");
        Bed.text = "Bed: " + PlayerPrefs.GetString("Bed");
        Job.text = "Job: " + PlayerPrefs.GetString("Job");
        time.text = "Time: " + timed + " : " + timeh + " : " + timem;
        // Either bar reaching 0 sets the same flag that Money and Feed can set; this Update is
        // where every death is handled.
        if (Hunger.fillAmount == 0) PlayerPrefs.SetString("Death", "true");
        if (Sleep.fillAmount == 0) PlayerPrefs.SetString("Death", "true");
        if (PlayerPrefs.GetString("Death") == "true")
        {
            News2.text = News.text;
            News.text = "You died and all your stats have restarted";
            Debug.Log("User Died");
            // DeleteAll erases money, skill points, home, bed, job, appliances and the Death flag
            // itself, so the reset runs once. The bars are refilled afterwards.
            PlayerPrefs.DeleteAll();
            Hunger.fillAmount = 1;
            Sleep.fillAmount = 1;
        }

        // Saving after the death check persists a reset with full bars and gives Start the values
        // to restore on the next launch.
        PlayerPrefs.SetFloat("HUNGER", Hunger.fillAmount);
        PlayerPrefs.SetFloat("ENERGY", Sleep.fillAmount);
    }

    /// <summary>
    /// Each work action reloads cash and skill points and applies the saved job's pay, skill gain
    /// and hunger and sleep cost. It then rolls any job-specific mishap and saves both totals. For
    /// example, a Thief with 40 cash and 5 sp ends at 50 and 7.
    /// </summary>
    public virtual void Money()
    {
        Cash = PlayerPrefs.GetInt("Money");
        SkillPointCount = PlayerPrefs.GetInt("sp");
        if (PlayerPrefs.GetString("Job") == "Beggar")
        {
            Cash = Cash + 1;
            SkillPointCount = SkillPointCount + 1;
            Hunger.fillAmount = Hunger.fillAmount - 0.015f;
            Sleep.fillAmount = Sleep.fillAmount - 0.02f;
        }
        else if (PlayerPrefs.GetString("Job") == "Scam Artist")
        {
            Cash = Cash + 3;
            SkillPointCount = SkillPointCount + 1;
            Hunger.fillAmount = Hunger.fillAmount - 0.025f;
            Sleep.fillAmount = Sleep.fillAmount - 0.02f;
            // Range(1, 10000) gives 1 to 9999, so a scam hits with chance 1 in 9999; the later
            // Range(1, 1000) rolls are 1 in 999.
            number = UnityEngine.Random.Range(1, 10000);

            if (number == 1)
            {
                News2.text = News.text;
                News.text = "You get scammed!";
                Cash = 0;
            }
        }
        else if (PlayerPrefs.GetString("Job") == "Thief")
        {
            Cash = Cash + 10;
            SkillPointCount = SkillPointCount + 2;
            Hunger.fillAmount = Hunger.fillAmount - 0.035f;
            Sleep.fillAmount = Sleep.fillAmount - 0.03f;
            number = UnityEngine.Random.Range(1, 1000);

            if (number == 1)
            {
                News2.text = News.text;
                News.text = "You get caught and have to pay all your cash!";
                Cash = 0;
            }
        }
        else if (PlayerPrefs.GetString("Job") == "Paper Salesman")
        {
            Cash = Cash + 25;
            SkillPointCount = SkillPointCount + 2;
            Hunger.fillAmount = Hunger.fillAmount - 0.015f;
            Sleep.fillAmount = Sleep.fillAmount - 0.03f;
        }
        else if (PlayerPrefs.GetString("Job") == "Human Lab Rat")
        {
            Cash = Cash + 50;
            SkillPointCount = SkillPointCount + 1;
            Hunger.fillAmount = Hunger.fillAmount - 0.035f;
            Sleep.fillAmount = Sleep.fillAmount - 0.03f;
            number = UnityEngine.Random.Range(1, 1000);

            if (number == 1)
            {
                News2.text = News.text;
                News.text = "You die from the experiment!";
                Cash = 0;
                // Only the flag is set here; Update performs the wipe, which also erases the cash
                // and points written below.
                PlayerPrefs.SetString("Death", "true");
            }
        }
        else if (PlayerPrefs.GetString("Job") == "Cop")
        {
            Cash = Cash + 75;
            SkillPointCount = SkillPointCount + 3;
            Hunger.fillAmount = Hunger.fillAmount - 0.030f;
            Sleep.fillAmount = Sleep.fillAmount - 0.025f;
            number = UnityEngine.Random.Range(1, 1000);

            if (number == 1)
            {
                News2.text = News.text;
                News.text = "You get shot and die on the job!";
                Cash = 0;
                PlayerPrefs.SetString("Death", "true");
            }
        }
        else if (PlayerPrefs.GetString("Job") == "Programmer")
        {
            Cash = Cash + 125;
            SkillPointCount = SkillPointCount + 5;
            Hunger.fillAmount = Hunger.fillAmount - 0.025f;
            Sleep.fillAmount = Sleep.fillAmount - 0.02f;
            number = UnityEngine.Random.Range(1, 1000);

            if (number == 1)
            {
                News2.text = News.text;
                News.text = "You get hacked and lose all cash!";
                Cash = 0;
            }
        }
        else if (PlayerPrefs.GetString("Job") == "Hacker")
        {
            Cash = Cash + 1000;
            SkillPointCount = SkillPointCount + 10;
            Hunger.fillAmount = Hunger.fillAmount - 0.010f;
            Sleep.fillAmount = Sleep.fillAmount - 0.005f;
            number = UnityEngine.Random.Range(1, 1000);

            if (number == 1)
            {
                News2.text = News.text;
                News.text = "You get caught by the FBI and lose all cash!";
                Cash = 0;
            }
        }
        else if (PlayerPrefs.GetString("Job") == "Rapper")
        {
            Cash = Cash + 10000;
            SkillPointCount = SkillPointCount + 100;
            Hunger.fillAmount = Hunger.fillAmount - 0.005f;
            Sleep.fillAmount = Sleep.fillAmount - 0.005f;
        }
        else
        {
            // An empty or unrecognised job, as after a death reset, earns the same as a Beggar.
            Cash = Cash + 1;
            SkillPointCount = SkillPointCount + 1;
            Hunger.fillAmount = Hunger.fillAmount - 0.015f;
            Sleep.fillAmount = Sleep.fillAmount - 0.02f;
        }

        PlayerPrefs.SetInt("sp", SkillPointCount);
        PlayerPrefs.SetInt("Money", Cash);
    }

    /// <summary>
    /// Trades hunger for sleep according to the saved bed. Only the bars change here, and Update
    /// saves them. Image caps sleep at 1, so a WaterBed 9000 refills it fully from any level.
    /// </summary>
    public virtual void Rest()
    {
        if (PlayerPrefs.GetString("Bed") == "Cardboard")
        {
            Sleep.fillAmount = Sleep.fillAmount + 0.2f;
            Hunger.fillAmount = Hunger.fillAmount - 0.06f;
        }
        else if (PlayerPrefs.GetString("Bed") == "Trash Mattress")
        {
            Sleep.fillAmount = Sleep.fillAmount + 0.3f;
            Hunger.fillAmount = Hunger.fillAmount - 0.06f;
        }
        else if (PlayerPrefs.GetString("Bed") == "Camp Mattress")
        {
            Sleep.fillAmount = Sleep.fillAmount + 0.4f;
            Hunger.fillAmount = Hunger.fillAmount - 0.06f;
        }
        else if (PlayerPrefs.GetString("Bed") == "Decent Mattress")
        {
            Sleep.fillAmount = Sleep.fillAmount + 0.5f;
            Hunger.fillAmount = Hunger.fillAmount - 0.06f;
        }
        else if (PlayerPrefs.GetString("Bed") == "Great Mattress")
        {
            Sleep.fillAmount = Sleep.fillAmount + 0.7f;
            Hunger.fillAmount = Hunger.fillAmount - 0.04f;
        }
        else if (PlayerPrefs.GetString("Bed") == "WaterBed 9000")
        {
            Sleep.fillAmount = Sleep.fillAmount + 1;
            Hunger.fillAmount = Hunger.fillAmount - 0.01f;
        }
        else
        {
            // Having no bed, including after rain destroys it, gives the smallest recovery of 0.1.
            Sleep.fillAmount = Sleep.fillAmount + 0.1f;
            Hunger.fillAmount = Hunger.fillAmount - 0.06f;
        }
    }

    public virtual void Feed()
    {
        Cash = PlayerPrefs.GetInt("Money");
        // Cash > 1 requires at least 2, the price of a meal; with less, nothing happens.
        if (Cash > 1)
        {
            Cash = Cash - 2;
            Monies.text = "Cash: " + PlayerPrefs.GetInt("Money");
            // Both appliances together give the biggest gain of 0.5. Each alone gives 0.2 or 0.3,
            // and with neither a meal gives 0.15 plus a 1 in 999 poisoning roll.
            if (PlayerPrefs.GetString("smoothie") == "true" && PlayerPrefs.GetString("refrigerator") == "true")
            {
                Hunger.fillAmount = Hunger.fillAmount + 0.5f;
                Sleep.fillAmount = Sleep.fillAmount - 0.06f;
            }
            else if (PlayerPrefs.GetString("smoothie") == "true")
            {
                Hunger.fillAmount = Hunger.fillAmount + 0.2f;
                Sleep.fillAmount = Sleep.fillAmount - 0.06f;
            }
            else if (PlayerPrefs.GetString("refrigerator") == "true")
            {
                Hunger.fillAmount = Hunger.fillAmount + 0.3f;
                Sleep.fillAmount = Sleep.fillAmount - 0.06f;
            }
            else
            {
                Hunger.fillAmount = Hunger.fillAmount + 0.15f;
                Sleep.fillAmount = Sleep.fillAmount - 0.06f;
                number = UnityEngine.Random.Range(1, 1000);

                if (number == 1)
                {
                    News2.text = News.text;
                    News.text = "You die from food poisoning!";
                    Cash = 0;
                    PlayerPrefs.SetString("Death", "true");
                }
            }

            // Saving inside the if leaves the balance untouched when the meal was not affordable.
            PlayerPrefs.SetInt("Money", Cash);
        }
    }

    public virtual void Shop()
    {
        if (Store.activeSelf) Store.SetActive(false);
        else Store.SetActive(true);
    }
}
