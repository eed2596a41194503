using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the scene's objects and joins them as the scene does, runs
/// SurvivalGame.Start as a coroutine and Update every frame, and names each button's handler.
/// </summary>
public class Scene
{
    public readonly SurvivalGame Game = new SurvivalGame();

    public readonly Dictionary<string, Action> Buttons = new Dictionary<string, Action>();

    private readonly IEnumerator start;

    // Counted in decimal, so frames of 0.1 s add up to whole seconds without drift.
    private decimal untilResume;

    public Scene()
    {
        Text news = new Text();
        Text news2 = new Text();
        Game.News = news;
        Game.News2 = news2;
        Game.Home = new Text();
        Game.Bed = new Text();
        Game.Job = new Text();
        Game.Monies = new Text();
        Game.SkillPoints = new Text();
        Game.time = new Text();
        Game.Hunger = new Image();
        Game.Sleep = new Image();
        Game.Store = new GameObject();
        Buttons["Money"] = Game.Money;
        Buttons["Rest"] = Game.Rest;
        Buttons["Feed"] = Game.Feed;
        Buttons["Shop"] = Game.Shop;
        Beds beds = new Beds { News = news, News2 = news2 };
        Homes homes = new Homes { News = news, News2 = news2 };
        Jobs jobs = new Jobs { News = news, News2 = news2 };
        FoodUp foodUp = new FoodUp { News = news, News2 = news2 };
        foreach (MonoBehaviour shop in new MonoBehaviour[] { beds, homes, jobs, foodUp })
        {
            // The shop's buttons are its handlers named after its class: Beds1 to Beds6 and so on.
            foreach (var handler in shop.GetType().GetMethods())
            {
                if (handler.Name.StartsWith(shop.GetType().Name))
                {
                    Buttons[handler.Name] = handler.CreateDelegate<Action>(shop);
                }
            }
        }

        start = Game.Start();
        Resume();
    }

    /// <summary>
    /// One frame of the given length: Update, then the coroutine resumes if its wait is over.
    /// </summary>
    public void Frame(float seconds)
    {
        Time.deltaTime = seconds;
        Game.Update();
        untilResume = untilResume - (decimal)seconds;
        if (untilResume <= 0) Resume();
    }

    private void Resume()
    {
        if (start.MoveNext()) untilResume = (decimal)((WaitForSeconds)start.Current).Seconds;
    }
}
