/*
 * Reads each console line into a Scene. A button name calls its handler, and "wait N" runs N
 * seconds as frames of 0.1 s. After either, one zero-length frame runs and the state is printed.
 */
using System;
using System.Globalization;
using System.Linq;

// Plays the game from the console: one command a line, then one frame and what the screen shows.
Scene scene = new Scene();
SurvivalGame game = scene.Game;
// A zero-length frame runs Update once, so the HUD texts are filled before the first Show.
scene.Frame(0);
Show();
string line;
while ((line = Console.ReadLine()) != null && line != "quit")
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // The whole line is looked up, so a button name must match exactly.
    if (scene.Buttons.TryGetValue(line, out Action click))
    {
        click();
    }
    else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], CultureInfo.InvariantCulture, out float seconds))
    {
        // Rounded count of 0.1 s frames: "wait 2.5" runs 25 frames, while "wait 0.04" rounds to 0
        // and runs none.
        for (int frames = (int)Math.Round(seconds / 0.1f); frames > 0; frames--)
        {
            scene.Frame(0.1f);
        }
    }
    else
    {
        Console.WriteLine("Commands: " + string.Join(", ", scene.Buttons.Keys) + ", wait N (seconds), quit");
        // Unknown input skips both the frame and the print.
        continue;
    }

    scene.Frame(0);
    Show();
}

void Show()
{
    Console.WriteLine("News: " + game.News.text);
    Console.WriteLine("News2: " + game.News2.text);
    Console.WriteLine(string.Join(" | ", new[] { game.Monies, game.SkillPoints, game.Home, game.Bed, game.Job, game.time }.Select(text => text.text)));
    Console.WriteLine("Hunger: " + Math.Round(game.Hunger.fillAmount * 100) + "% | Energy: " + Math.Round(game.Sleep.fillAmount * 100) + "% | Store: " + (game.Store.activeSelf ? "shown" : "hidden"));
}
