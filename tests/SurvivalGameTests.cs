/*
 * Tests SurvivalGame through Scene, its button table and PlayerPrefs. Saved keys are set before a
 * Scene is built, because its constructor already runs Start's first step. Frames or handlers then
 * run, and the bars, texts and keys are checked. Random outcomes are met in two ways: RollUntil
 * repeats a roll until the wanted result appears, or an assert takes either branch by whether the
 * news text changed.
 */
using System;
using System.Collections;
using UnityEngine;
using Xunit;

// The tests share the static PlayerPrefs, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SurvivalGameTests
{
    public SurvivalGameTests()
    {
        // Each test begins with no saved keys, so anything unset reads as its default.
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// Repeats a random roll a bounded number of times until what it may bring has come.
    /// </summary>
    private static void RollUntil(Func<bool> came, Action roll)
    {
        // The cap of 300000 rolls stops a result that never comes from looping forever; the assert
        // below then fails instead.
        for (int i = 0; i < 300000 && !came(); i++)
        {
            roll();
        }

        Assert.True(came());
    }

    [Fact]
    public void StartGreetsRestoresBothBarsAndHidesTheStore()
    {
        // These are saved before the Scene exists, because its constructor resumes Start at once.
        PlayerPrefs.SetFloat("HUNGER", 0.5f);
        PlayerPrefs.SetFloat("ENERGY", 0.25f);
        Scene scene = new Scene();
        // The first step may already bring rain over the greeting.
        RollUntil(() => scene.Game.News.text == "Hello!", () => scene = new Scene());

        // Only reached once the greeting stands, so this News2 comes from the same step.
        Assert.Equal("Press the Make Cash button to start!", scene.Game.News2.text);
        Assert.Equal(0.5f, scene.Game.Hunger.fillAmount);
        Assert.Equal(0.25f, scene.Game.Sleep.fillAmount);
        Assert.False(scene.Game.Store.activeSelf);
    }

    [Theory]
    [InlineData("Cardboard", "Cardboard", "", "")]
    [InlineData("Cardboard", "Camp Mattress", "Cardboard", "Camp Mattress")]
    [InlineData("Wood Shack", "Cardboard", "Wood Shack", "")]
    [InlineData("RV", "Cardboard", "RV", "Cardboard")]
    public void RainWrecksOnlyACardboardBedUnderACardboardHouseOrWoodShack(string house, string bed, string houseLeft, string bedLeft)
    {
        PlayerPrefs.SetString("House", house);
        PlayerPrefs.SetString("Bed", bed);
        SurvivalGame game = new Scene().Game;
        // A second Start enumerator is stepped by hand, so each roll is one MoveNext with no
        // 60-second frames in between.
        IEnumerator rain = game.Start();
        // Steps past the opening step, so the loop below rolls only later steps.
        rain.MoveNext();

        // Rain may be written to either news line, so both are checked.
        RollUntil(() => game.News.text == "It is raining" || game.News2.text == "It is raining", () => rain.MoveNext());

        // The step that brought rain is expected to yield a 60-second wait.
        Assert.Equal(60f, ((WaitForSeconds)rain.Current).Seconds);
        // By the rows, a Cardboard bed under a Cardboard house loses both. Under a Wood Shack only
        // the bed is lost, and under an RV nothing is. A Camp Mattress keeps both.
        Assert.Equal(houseLeft, PlayerPrefs.GetString("House"));
        Assert.Equal(bedLeft, PlayerPrefs.GetString("Bed"));
    }

    [Fact]
    public void UpdateDrainsBothBarsSavesThemAndShowsTheHud()
    {
        PlayerPrefs.SetFloat("HUNGER", 1);
        PlayerPrefs.SetFloat("ENERGY", 1);
        PlayerPrefs.SetInt("Money", 12);
        PlayerPrefs.SetInt("sp", 3);
        PlayerPrefs.SetString("House", "RV");
        PlayerPrefs.SetString("Bed", "Cardboard");
        PlayerPrefs.SetString("Job", "Thief");
        Scene scene = new Scene();
        SurvivalGame game = scene.Game;

        // One one-second frame is expected to take 0.01 from hunger and 0.2/30 from energy, and to
        // save both new fills.
        scene.Frame(1);

        Assert.Equal(0.99f, game.Hunger.fillAmount, 4);
        Assert.Equal(1 - 0.2f / 30, game.Sleep.fillAmount, 4);
        Assert.Equal(game.Hunger.fillAmount, PlayerPrefs.GetFloat("HUNGER"));
        Assert.Equal(game.Sleep.fillAmount, PlayerPrefs.GetFloat("ENERGY"));
        // Each HUD line pairs its label with the saved key: Money, sp, House, Bed and Job.
        Assert.Equal(
            new[] { "Cash: 12", "SP: 3", "House: RV", "Bed: Cardboard", "Job: Thief", "Time: 0 : 0 : 0" },
            new[] { game.Monies.text, game.SkillPoints.text, game.Home.text, game.Bed.text, game.Job.text, game.time.text });
    }

    [Theory]
    [InlineData(0f, 1f, "")]
    [InlineData(1f, 0f, "")]
    [InlineData(1f, 1f, "true")]
    public void AnEmptyBarOrTheDeathFlagWipesEveryKeyAndRefillsBothBars(float hunger, float energy, string death)
    {
        // The rows cover an empty hunger bar, an empty energy bar, and full bars with Death set to
        // "true".
        PlayerPrefs.SetFloat("HUNGER", hunger);
        PlayerPrefs.SetFloat("ENERGY", energy);
        PlayerPrefs.SetString("Death", death);
        PlayerPrefs.SetInt("Money", 5);
        PlayerPrefs.SetString("Job", "Cop");
        Scene scene = new Scene();

        // A zero-length frame drains nothing, so the wipe comes from the saved values alone.
        scene.Frame(0);

        Assert.Equal("You died and all your stats have restarted", scene.Game.News.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Money"));
        Assert.Equal("", PlayerPrefs.GetString("Job"));
        Assert.Equal("", PlayerPrefs.GetString("Death"));
        // HUNGER reads 1 after the wipe, so the refill is saved, not only shown.
        Assert.Equal(1f, PlayerPrefs.GetFloat("HUNGER"));
        Assert.Equal(1f, scene.Game.Sleep.fillAmount);
    }

    [Theory]
    [InlineData("", 1, 1, 0.015f, 0.02f)]
    [InlineData("Beggar", 1, 1, 0.015f, 0.02f)]
    [InlineData("Scam Artist", 3, 1, 0.025f, 0.02f)]
    [InlineData("Thief", 10, 2, 0.035f, 0.03f)]
    [InlineData("Paper Salesman", 25, 2, 0.015f, 0.03f)]
    [InlineData("Human Lab Rat", 50, 1, 0.035f, 0.03f)]
    [InlineData("Cop", 75, 3, 0.030f, 0.025f)]
    [InlineData("Programmer", 125, 5, 0.025f, 0.02f)]
    [InlineData("Hacker", 1000, 10, 0.010f, 0.005f)]
    [InlineData("Rapper", 10000, 100, 0.005f, 0.005f)]
    public void MakeCashPaysCashAndSkillPointsByJob(string job, int cash, int sp, float hungerCost, float energyCost)
    {
        PlayerPrefs.SetFloat("HUNGER", 1);
        PlayerPrefs.SetFloat("ENERGY", 1);
        PlayerPrefs.SetInt("Money", 100);
        PlayerPrefs.SetInt("sp", 7);
        PlayerPrefs.SetString("Job", job);
        Scene scene = new Scene();
        // The news before the click tells plain pay from a mishap, since a mishap rewrites it.
        string news = scene.Game.News.text;

        scene.Buttons["Money"]();

        // A rare mishap zeroes the cash and tells of it; the mishaps have a test of their own.
        Assert.Equal(scene.Game.News.text == news ? 100 + cash : 0, PlayerPrefs.GetInt("Money"));
        // Skill points are expected even when a mishap has zeroed the cash.
        Assert.Equal(7 + sp, PlayerPrefs.GetInt("sp"));
        // Costs per row come from full bars: Thief, for example, takes 0.035 hunger and 0.03
        // energy.
        Assert.Equal(1 - hungerCost, scene.Game.Hunger.fillAmount, 4);
        Assert.Equal(1 - energyCost, scene.Game.Sleep.fillAmount, 4);
    }

    [Theory]
    [InlineData("Money", "Scam Artist", "You get scammed!", "")]
    [InlineData("Money", "Thief", "You get caught and have to pay all your cash!", "")]
    [InlineData("Money", "Human Lab Rat", "You die from the experiment!", "true")]
    [InlineData("Money", "Cop", "You get shot and die on the job!", "true")]
    [InlineData("Money", "Programmer", "You get hacked and lose all cash!", "")]
    [InlineData("Money", "Hacker", "You get caught by the FBI and lose all cash!", "")]
    [InlineData("Feed", "", "You die from food poisoning!", "true")]
    public void AMishapZeroesTheCashAndMayFlagDeath(string button, string job, string message, string death)
    {
        // A large balance shows the zeroing whatever earlier rolls paid or charged.
        PlayerPrefs.SetInt("Money", 1000000);
        PlayerPrefs.SetString("Job", job);
        Scene scene = new Scene();

        // Clicks repeat until the mishap text shows; any cash added on the way is lost with it.
        RollUntil(() => scene.Game.News.text == message, scene.Buttons[button]);

        Assert.Equal(0, PlayerPrefs.GetInt("Money"));
        // No frame runs here, so the Death flag is still saved for a later Update to act on.
        Assert.Equal(death, PlayerPrefs.GetString("Death"));
    }

    [Theory]
    [InlineData("", 0.1f, 0.06f)]
    [InlineData("Cardboard", 0.2f, 0.06f)]
    [InlineData("Trash Mattress", 0.3f, 0.06f)]
    [InlineData("Camp Mattress", 0.4f, 0.06f)]
    [InlineData("Decent Mattress", 0.5f, 0.06f)]
    [InlineData("Great Mattress", 0.7f, 0.04f)]
    [InlineData("WaterBed 9000", 1f, 0.01f)]
    public void RestRestoresEnergyByTheBedOwned(string bed, float energy, float hungerCost)
    {
        // ENERGY is unset and reads 0, so the bar ends at exactly what Rest gave: a Great Mattress
        // gives 0.7 and takes 0.04 hunger.
        PlayerPrefs.SetFloat("HUNGER", 1);
        PlayerPrefs.SetString("Bed", bed);
        Scene scene = new Scene();

        scene.Buttons["Rest"]();

        Assert.Equal(energy, scene.Game.Sleep.fillAmount, 4);
        Assert.Equal(1 - hungerCost, scene.Game.Hunger.fillAmount, 4);
    }

    [Theory]
    [InlineData("", "", 0.15f)]
    [InlineData("true", "", 0.2f)]
    [InlineData("", "true", 0.3f)]
    [InlineData("true", "true", 0.5f)]
    public void FeedCostsTwoAndRestoresHungerByTheKitchenUpgradesOwned(string smoothie, string refrigerator, float hunger)
    {
        // HUNGER is unset and reads 0, so the fill is the meal's gain: 0.15 with no upgrade and
        // 0.5 with both.
        PlayerPrefs.SetFloat("ENERGY", 1);
        PlayerPrefs.SetInt("Money", 10);
        PlayerPrefs.SetString("smoothie", smoothie);
        PlayerPrefs.SetString("refrigerator", refrigerator);
        Scene scene = new Scene();
        string news = scene.Game.News.text;

        scene.Buttons["Feed"]();

        // A meal with neither upgrade may rarely poison and zero the cash.
        Assert.Equal(scene.Game.News.text == news ? 8 : 0, PlayerPrefs.GetInt("Money"));
        Assert.Equal(hunger, scene.Game.Hunger.fillAmount, 4);
        // Each meal costs 0.06 energy whatever the upgrades.
        Assert.Equal(0.94f, scene.Game.Sleep.fillAmount, 4);
    }

    [Fact]
    public void FeedWithUnderTwoCashDoesNothing()
    {
        PlayerPrefs.SetFloat("ENERGY", 1);
        PlayerPrefs.SetInt("Money", 1);
        Scene scene = new Scene();

        scene.Buttons["Feed"]();

        // Below the cost of 2, neither the cash nor the bars move.
        Assert.Equal(1, PlayerPrefs.GetInt("Money"));
        Assert.Equal(0f, scene.Game.Hunger.fillAmount);
        Assert.Equal(1f, scene.Game.Sleep.fillAmount);
    }

    [Fact]
    public void ShopShowsAndHidesTheStore()
    {
        Scene scene = new Scene();

        // Start hid the store, so the first click shows it and the second hides it again.
        scene.Buttons["Shop"]();
        Assert.True(scene.Game.Store.activeSelf);

        scene.Buttons["Shop"]();
        Assert.False(scene.Game.Store.activeSelf);
    }
}
